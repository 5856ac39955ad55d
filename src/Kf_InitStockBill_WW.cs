/*
 * Edits the opening stock balances for one supplier at a time. On load the form fills the tree
 * with supplier nodes, then styles the grid. Clicking a node first offers to save the grid of the
 * previous node, then loads the new node's rows through a stored procedure. Saving deletes every
 * Kf_InitStockBill row for the current supplier and inserts one row per grid line with a non-zero
 * quantity. Price, quantity and amount are kept consistent both when rows are shown and when a
 * cell is edited, and the column layout is saved when the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using Pub_Class;
using SQLHelper;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
namespace WarM
{
    public partial class Kf_InitStockBill_WW : Form
    {
        private int HItemIDCol = 0;
        private int HNumberCol = 0;
        /// <summary>
        /// Not assigned anywhere in this class; its current value goes into HWHID of every row that
        /// save inserts.
        /// </summary>
        public long HWHID = 0;
        /// <summary>
        /// Id of the selected tree node, parsed from its name. While it is 0, the timer and
        /// xs_Click skip Display. save deletes and inserts rows under this id.
        /// </summary>
        public long HSupID = 0;
        public frm_B_BillQueryCondition_New frmCondition;
        /// <summary>
        /// Table name given to RunProcReturn for the result set that Display binds.
        /// </summary>
        private const string ViewName = "h_v_Kf_InitStockBill_WW";
        /// <summary>
        /// Passed to Gy_BaseFun.FindRow together with the node text.
        /// </summary>
        private const string ModName = "物料";
        public long HItemID;
        /// <summary>
        /// Filled by reference in FindRow.
        /// </summary>
        public string sCondition;

        /// <summary>
        /// Shared helper used by LoadAllNodes and save. Display creates its own local instance
        /// instead.
        /// </summary>
        ClsSqlHelper oCn = new SQLHelper.ClsCN();
        DataSet Ds = new DataSet();
        
        /// <summary>
        /// Read by RefreshTool and set to Browse on load.
        /// </summary>
        public ClsPub.Enum_InputMode InputMode;

        /// <summary>
        /// Starts as an empty node with empty Text, so the first click in the tree skips the save
        /// prompt.
        /// </summary>
        TreeNode CurNode = new TreeNode();

        public Kf_InitStockBill_WW()
        {    
            InitializeComponent();
        }
        private void Kf_InitStockBill_WW_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the column layout under the form's Name, the same way the save-column-width
            // button does.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);

        }
        private void Kf_InitStockBill_WW_Load(object sender, EventArgs e)
        {
            frmCondition = new frm_B_BillQueryCondition_New();
            

            // LoadTree runs before initGrid. InputMode must be set before RefreshTool, because
            // RefreshTool reads it.
            LoadTree();
            initGrid();
            InputMode = ClsPub.Enum_InputMode.Browse;
            RefreshTool();
        }


        /// <summary>
        /// Node names are "T" followed by an id, so Substring(1) strips the letter: "T25" becomes
        /// 25. A name of any other shape makes the conversion throw, and the catch reports that.
        /// </summary>
        private void LoadAllNodes(TreeNode sNode)
        {

            if (sNode != null)
            {
                try
                {

                    long PItemID = System.Convert.ToInt64(sNode.Name.Substring(1, sNode.Name.Length - 1));

                    // Existing children are cleared before the query runs, so a repeated load does
                    // not add duplicates.
                    sNode.Nodes.Clear();
                    DataSet rSelect = oCn.RunProcReturn("select hitemid,hnumber,hname from h_v_K3_Supplier where HParentID='" + PItemID.ToString() + "'", "h_v_K3_Supplier");

                    for (int i = 0; i < rSelect.Tables[0].Rows.Count; i++)
                    {
                       // Each child gets key "T" plus its HItemID and text "HNumber-HName". Image
                       // 0 is shown normally and image 1 when selected.
                       TreeNode tnode= sNode.Nodes.Add("T" + rSelect.Tables[0].Rows[i]["HItemID"].ToString(), rSelect.Tables[0].Rows[i]["HNumber"].ToString() + "-" + rSelect.Tables[0].Rows[i]["HName"].ToString(), 0, 1);
                    }
                    //展开所有
                    sNode.Expand();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("加载子项目失败！" + ex.Message, "提示");
                }
            }

        }




        /// <summary>
        /// 加载树型
        /// </summary>
        private void LoadTree()
        {
            try
            {
                tv.Nodes.Clear();
                tv.ImageList = imageList1;

                // The root has key "T0", so LoadAllNodes fetches the suppliers whose HParentID is
                // 0. This replaces the designer's placeholder node.
                TreeNode nroot = tv.Nodes.Add("T0", this.Text, 0, 1);
                LoadAllNodes(nroot);
            }
            catch (Exception ex)
            {

                MessageBox.Show("加载树型失败！" + ex.Message, "提示");
            }
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        private void xs_Click(object sender, EventArgs e)
        {
            if (HSupID != 0)
            {
                Display();
            }
        }

        /// <summary>
        /// Looks up a grid column index by its header text. Display, save and the cell-edit handler
        /// locate every column through this method.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Gy_BaseFun.Fun_GetCol(sCol, grdMain);
            
        }


        /// <summary>
        /// Browse mode enables the grid and preview. Any other mode disables both. Exit stays
        /// enabled in both branches.
        /// </summary>
        private void RefreshTool()
        {

            if (InputMode == ClsPub.Enum_InputMode.Browse)      //查询状态
            {
                grdMain.Enabled = true;
                tc.Enabled = true;
                yl.Enabled = true;




            }
            else //新增或是修改
            {
                grdMain.Enabled = false;
                tc.Enabled = true;
                yl.Enabled = false;


            }
        }




        private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // CurNode still holds the node clicked last, so the prompt saves that node's grid
            // before the view switches. A node whose text is "期初录入" is skipped.
            if (CurNode.Text != "" && CurNode.Text !="期初录入")
            {
                if (MessageBox.Show("是否要保存记录？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    save();
                }
            }
            CurNode = e.Node;
            if (CurNode != null)
            {
                // Children are queried only when the node has none yet. A node with no children in
                // the database is queried again on every click.
                if (CurNode.Nodes.Count == 0) LoadAllNodes(CurNode);
                // The root "T0" yields HSupID 0.
                HSupID = System.Convert.ToInt64(CurNode.Name.Substring(1, CurNode.Name.Length - 1));
                FindRow(CurNode.Text);
            }
        }


        private void FindRow(string sCode)
        {

            // Passes the node text and ModName, then Display reloads the grid for HSupID.
            Gy_BaseFun.FindRow(sCode, ModName, ref sCondition);

            Display();

        }
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// The designer enables this timer and leaves the interval at its default. The first tick
        /// disables the timer, so this handler runs only once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (HSupID != 0)
            {
                Display();
            }

        }
        /// <summary>
        /// Clearing ColumnCount and RowCount empties the grid before any data is bound. Setting
        /// ReadOnly to false overrides the designer's true so cells can be edited; Display then
        /// locks only the descriptive columns. GetGridView applies the stored layout from AppPath.
        /// </summary>
        private void initGrid()
        {
           
            grdMain.RowTemplate.Height = 18;
            grdMain.RowTemplate.MinimumHeight = 18;

            grdMain.ColumnHeadersHeight = 40;
            grdMain.RowHeadersVisible = false;
            grdMain.ColumnHeadersVisible = true;

            grdMain.ColumnCount = 0;
            grdMain.RowCount = 0;

          

            grdMain.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            grdMain.RowsDefaultCellStyle.SelectionBackColor = Color.DarkCyan;
            grdMain.DefaultCellStyle.SelectionBackColor = Color.DarkCyan;
            grdMain.DefaultCellStyle.SelectionForeColor = Color.White;

            grdMain.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMain.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            grdMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            grdMain.ReadOnly = false;
            grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdMain.EnableHeadersVisualStyles = false;
            grdMain.AllowUserToAddRows = false;
            grdMain.AllowUserToDeleteRows = false;
            grdMain.AllowUserToResizeColumns = true;
            grdMain.AllowUserToResizeRows = false;
            grdMain.AllowUserToOrderColumns = true;
            grdMain.BackgroundColor = Color.White;
            grdMain.GridColor = Color.LightGray;
            grdMain.ShowCellToolTips = true;
            grdMain.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            ClsPub.GetGridView(grdMain, this.Name, ClsPub.AppPath);

        }
        private void Display()
        {



            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet rSelect;
            string sSql = "";

           // HSupID is the procedure's only argument, for example "exec h_p_Kf_InitStockBill_WW
           // 25".
           sSql = "exec h_p_Kf_InitStockBill_WW " + HSupID.ToString();
           rSelect = oCn.RunProcReturn(sSql, ViewName);



           // Unfreezes every current column before the grid is rebound to the new result.
           for (int i = 0; i < grdMain.ColumnCount; i++)
           {
               grdMain.Columns[i].Frozen = false;
           }

            // Binding the DefaultView of the first table creates the grid columns from the
            // procedure's result.
            grdMain.DataSource = rSelect.Tables[0].DefaultView;

            //1.找到 编码，名称，规格型号，单位列
            int iHNumber, iHName, iHShortNumber, HUnitName;
            iHNumber = Fun_GetCol("物料代码");
            iHName = Fun_GetCol("物料名称");

            iHShortNumber = Fun_GetCol("规格型号");

            HUnitName = Fun_GetCol("单位");


            // Code, name, specification and unit are locked. Quantity, amount, price, batch and
            // remark stay editable.
            grdMain.Columns[iHNumber].ReadOnly = true;
            grdMain.Columns[iHName].ReadOnly = true;
            grdMain.Columns[iHShortNumber].ReadOnly = true;
            grdMain.Columns[HUnitName].ReadOnly = true;

            int iPrice, iQty, iBal;
            iPrice = Fun_GetCol("单价");
          
            iQty = Fun_GetCol("数量");
            iBal = Fun_GetCol("金额");


            double dQty = 0;
            double dBal = 0;
            double dPrice = 0;
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                dQty = ClsPub.isDoule(grdMain.Rows[i].Cells[iQty].Value);
                dBal = ClsPub.isDoule(grdMain.Rows[i].Cells[iBal].Value);
                dPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[iPrice].Value);

                // Price is always derived from amount divided by quantity. For example, amount 150
                // and quantity 12 give a price of 12.5. When the quantity is 0, the price is set
                // to 0 so the division never happens.
                if (dQty == 0)
                {
                    grdMain.Rows[i].Cells[iPrice].Value = 0;
                }
                else
                {
                    dPrice = dBal / dQty;
                    grdMain.Rows[i].Cells[iPrice].Value = dPrice;
                }

                // Amount and quantity are written back as the numbers isDoule returned.
                grdMain.Rows[i].Cells[iBal].Value = dBal;
                grdMain.Rows[i].Cells[iQty].Value = dQty;
            }

            // Applies the grid layout after the values have been filled in.
            Gy_BaseFun.DisplayGrid(grdMain, this.Name);

        }
        private void bc_Click(object sender, EventArgs e)
        {
            save();
                  
        }

        /// <summary>
        /// Price is not stored. Display rebuilds it from amount and quantity the next time the rows
        /// are shown.
        /// </summary>
        private void save()
        {
            int iMaterID, iUnitID, iBatch, iQty, iBal, iRemark;


            iMaterID = Fun_GetCol("hmaterid");
            iUnitID = Fun_GetCol("hunitid");
            iBatch = Fun_GetCol("批次");
            iQty = Fun_GetCol("数量");
            iBal = Fun_GetCol("金额");
            iRemark = Fun_GetCol("备注");

            int iMaterID1 = 0;
            int iUnitID1 = 0;
            string sBatch = "";
            double dQty = 0;
            double dBal = 0;
            string sRemark = "";

            double dReceiveQty = 0;
            double dReceiveBal = 0;
            double dSendQty = 0;
            double dSendBal = 0;
            double dEndQty = 0;
            double dEndBal = 0;

            int iYear = 0;
            int iPeriod = 0;

            // Year and period come from the server date. After that, every existing row for HSupID
            // is deleted, and the grid is written back in its place.
            ClsPub.Sub_GetPeriodByDate(ClsPub.isDate(ClsPub.GetServerDate(-1),0),ref iYear,ref iPeriod);

            //删除 重新录入
            oCn.RunProc("delete Kf_InitStockBill where hspid=" + HSupID.ToString());

            //载入数据

            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {


                // Only rows with a non-zero quantity are inserted.
                if (ClsPub.isDoule(grdMain.Rows[i].Cells[iQty].Value)!=0)
                {
                    iMaterID1 = ClsPub.isInt(grdMain.Rows[i].Cells[iMaterID].Value);
                    iUnitID1 = ClsPub.isInt(grdMain.Rows[i].Cells[iUnitID].Value);
                    // Rows whose quantity is 0 are not written, so after the delete above they
                    // are gone from the table.
                    dQty = ClsPub.isDoule(grdMain.Rows[i].Cells[iQty].Value);
                   
                    dBal = ClsPub.isDoule(grdMain.Rows[i].Cells[iBal].Value);
                    sBatch = ClsPub.isStrNull(grdMain.Rows[i].Cells[iBatch].Value);
                    sRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[iRemark].Value);
                    dReceiveQty = 0;
                    dReceiveBal = 0;
                    dSendQty = 0;
                    dSendBal = 0;
                    dEndQty = 0;
                    dEndBal = 0;
                    // Receive, send and end quantities and amounts are all inserted as 0.
                    // HBillType is '120001', and both HDate and HMakeDate take the server date.
                    // Single quotes in the user name, remark and batch are doubled.
                    oCn.RunProc("Insert into Kf_InitStockBill  (HYear,HPeriod,HBillType,HDate,HMaterID,HUnitID,HWHID,HBeginQty,HBeginBal,HMaker,HMakeDate,HSpID,HReceiveQty,HSendQty,HEndQty,HReceiveBal,HSendBal,HEndBal,HRemark,HBatchNo) values(" + iYear.ToString() + "," + iPeriod.ToString() + ",'120001','" + ClsPub.GetServerDate(-1) + "'," + iMaterID1.ToString() + "," + iUnitID1.ToString() + "," + HWHID.ToString() + "," + dQty.ToString() + "," + dBal.ToString() + ",'" + ClsPub.isStrNull(ClsPub.CurUserName).Replace("'", "''") + "','" + ClsPub.GetServerDate(-1) + "'," + HSupID.ToString() + "," + dReceiveQty.ToString() + "," + dReceiveBal.ToString() + "," + dSendQty.ToString() + "," + dSendBal.ToString() + "," + dEndQty.ToString() + "," + dEndBal.ToString() + ",'" + sRemark.Replace("'", "''") + "','" + sBatch.Replace("'", "''") + "') ");

                }
            }


        }

        /// <summary>
        /// Keeps amount equal to price times quantity on the edited row. Editing quantity changes
        /// neither of the other two values.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int iPrice, iQty, iBal;
            iPrice = Fun_GetCol("单价");
            iQty = Fun_GetCol("数量");
            iBal = Fun_GetCol("金额");


            double dQty = 0;
            double dBal = 0;
            double dPrice = 0;
          
                dPrice = ClsPub.isDoule(grdMain.Rows[e.RowIndex].Cells[iPrice].Value);
                dQty = ClsPub.isDoule(grdMain.Rows[e.RowIndex].Cells[iQty].Value);
                dBal = ClsPub.isDoule(grdMain.Rows[e.RowIndex].Cells[iBal].Value);

            if (e.ColumnIndex == iPrice)
            {
                // For example, price 12.5 and quantity 12 give an amount of 150, which is written
                // back as a string.
                dBal = dPrice * dQty;
                grdMain.Rows[e.RowIndex].Cells[iBal].Value = dBal.ToString();
            }
            else if (e.ColumnIndex == iBal)
            {
                // When the quantity is 0, the price is set to 0 so the division never happens.
                // Otherwise price becomes amount divided by quantity.
                if (dQty == 0)
                {
                    grdMain.Rows[e.RowIndex].Cells[iPrice].Value = 0;
                }
                else
                {
                    dPrice = dBal / dQty;
                    grdMain.Rows[e.RowIndex].Cells[iPrice].Value = dPrice.ToString();
                }
            }

        }
    }
}
