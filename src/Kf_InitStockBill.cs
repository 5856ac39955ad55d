/*
 * Lets the user enter opening stock per warehouse: picking a warehouse in the tree runs the stored
 * procedure for that warehouse and shows its items in an editable grid. Tree node names hold the
 * warehouse id after a one-letter prefix, and the id parsed from the clicked node is kept in
 * HWHID, which Display and save both read. When the user leaves a non-root node for another, they
 * are asked whether to save it first. Saving rewrites every stored row for that warehouse from the
 * grid. Price and amount stay consistent: Display derives price from amount and quantity, and cell
 * edits recompute one from the other.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SQLHelper;
using Pub_Class;
using System.Drawing;
using System.Data.OleDb;

namespace WarM
{
    public partial class Kf_InitStockBill : Form
    {
        /// <summary>
        /// Warehouse id of the selected tree node; 0 before any selection and for the root node
        /// "T0".
        /// </summary>
        int HWHID;
        int HItemIDCol = 0;
        int HNumberCol = 0;
        public DBUtility.frm_B_BillQueryCondition_New frmCondition;
        ClsCN oCn = new ClsCN();
        DataSet Ds = new DataSet();
        private const string ViewName = "h_v_Kf_InitStockBill";
        private const string ModName = "物料";
        public ClsPub.Enum_InputMode InputMode;
        public long HItemID;
        public string sCondition;
        /// <summary>
        /// Starts with empty text, so the first tree click never offers to save.
        /// </summary>
        TreeNode CurNode = new TreeNode();
        public Kf_InitStockBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the grid's column layout under this form's name when the form closes.
        /// </summary>
        private void Kf_InitStockBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// The tree is built before the grid is formatted, and the input mode is set before
        /// RefreshTool reads it.
        /// </summary>
        private void Kf_InitStockBill_Load(object sender, EventArgs e)
        {
            frmCondition = new DBUtility.frm_B_BillQueryCondition_New();
            LoadTree();
            initGrid();
            InputMode = ClsPub.Enum_InputMode.cen_Mod;
            RefreshTool();
        }

        #region tree
        /// <summary>
        /// Takes the node id from the node name after its first character ("T15" gives 15) and
        /// replaces the node's children with warehouses whose HParentID matches it. Each child is
        /// named "T" + HItemID and labelled "HNumber-HName", using image 0 and selected image 1.
        /// </summary>
        private void LoadAllNodes(TreeNode sNode)
        {
            if (sNode != null)
            {
                try
                {
                    long HParentID = Convert.ToInt64(sNode.Name.Substring(1, sNode.Name.Length - 1));//此节点的ID
                    sNode.Nodes.Clear();
                    DataSet ds = oCn.RunProcReturn("select hitemid,hnumber,hname from Gy_Warehouse where HParentID='" + HParentID.ToString() + "'", "Gy_Warehouse");
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        TreeNode node = sNode.Nodes.Add("T" + ds.Tables[0].Rows[i]["HItemID"].ToString(), ds.Tables[0].Rows[i]["HNumber"].ToString() + "-" + ds.Tables[0].Rows[i]["HName"].ToString(), 0, 1);
                    }
                    sNode.Expand();
                }
                catch (Exception e)
                {
                    MessageBox.Show("加载子项目失败！" + e.Message, "提示");
                }
            }

        }
        /// <summary>
        /// 加载树TVdl
        /// </summary>
        private void LoadTree()
        {
            try
            {
                tv.Nodes.Clear();
                tv.ImageList = imageList1;
                // The root is named "T0", so its children are the warehouses with parent 0; its
                // text is the form caption, which tv_NodeMouseClick uses to skip the save prompt
                // on the root.
                TreeNode root = tv.Nodes.Add("T0", this.Text, 0, 1);
                LoadAllNodes(root);
            }
            catch (Exception e)
            {
                MessageBox.Show("加载树型失败！" + e.Message, "提示");
            }

        }
        #endregion

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows data only once a warehouse other than the root has been chosen.
        /// </summary>
        private void xs_Click(object sender, EventArgs e)
        {
            if (HWHID != 0)
            {
                Display();
            }
        }

        private int Fun_GetCol(string sCol)
        {
            return (DBUtility.Gy_BaseFun.Fun_GetCol(sCol, grdMain));
        }

        #region  工具条按钮控制
        /// <summary>
        /// Exit stays enabled in both modes; the grid and preview are enabled only in cen_Mod,
        /// which is the mode Load sets.
        /// </summary>
        private void RefreshTool()
        {
            if (InputMode == ClsPub.Enum_InputMode.cen_Mod)
            {
                grdMain.Enabled = true;
                tc.Enabled = true;
                yl.Enabled = true;
            }
            else
            {
                grdMain.Enabled = false;
                tc.Enabled = true;
                yl.Enabled = false;
            }
        }
        #endregion

        private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Offers to save the node being left, unless nothing was selected yet or it was the
            // root; this runs before CurNode moves to the clicked node.
            if (CurNode.Text != "" && CurNode.Text != "期初录入")
            {
                if (MessageBox.Show("是否要保存记录？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    save();
                }
            }
            CurNode = e.Node;
            if (CurNode != null)
            {
                // Children are loaded on the first click; a node with no children in the table is
                // queried again on each click.
                if (CurNode.Nodes.Count == 0) LoadAllNodes(CurNode);
                // Same name parsing as LoadAllNodes; clicking the root sets HWHID to 0, and
                // FindRow still calls Display with it.
                HWHID = System.Convert.ToInt32(CurNode.Name.Substring(1, CurNode.Name.Length - 1));
                FindRow(CurNode.Text);
            }
        }

        /// <summary>
        /// 浏览数据到数据栅格
        /// </summary>
        /// <param name="sCode">节点文本</param>
        private void FindRow(string sCode)
        {
            // Updates sCondition through FindRow from the node text and module name, then reloads
            // the grid.
            DBUtility.Gy_BaseFun.FindRow(sCode, ModName, ref sCondition);
            Display();
        }

        #region grid数据栅格操作
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// Runs once after start-up, because the tick turns the timer off; it reloads only if a
        /// warehouse is already selected.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (HWHID != 0)
            {
                Display();
            }
        }

        /// <summary>
        /// 初始化grid格式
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
            //选择色
            this.grdMain.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.grdMain.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkCyan;
            this.grdMain.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkCyan;
            this.grdMain.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            grdMain.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMain.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Overrides the designer's ReadOnly setting so quantity, amount and the other columns
            // can be edited; Display then locks the code, name, spec and unit columns.
            grdMain.ReadOnly = false;
            grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdMain.EnableHeadersVisualStyles = false;
            grdMain.AllowUserToAddRows = false;
            grdMain.AllowUserToDeleteRows = false;
            grdMain.AllowUserToResizeColumns = true;
            grdMain.AllowUserToResizeRows = false;
            grdMain.AllowUserToOrderColumns = true;
            grdMain.BackgroundColor = System.Drawing.Color.White;
            grdMain.GridColor = System.Drawing.Color.LightGray;
            grdMain.ShowCellToolTips = true;//若你设置为True,那么当单元格内容显示不下的的时候会显示一个小黄框显示其内容  
            grdMain.CellBorderStyle = DataGridViewCellBorderStyle.Raised;//设置单元格边框的类型
            // Applies the column layout saved for this form from the application path.
            ClsPub.GetGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void Display()
        {
            ClsCN Pub_CN = new ClsCN();
            DataSet ds;
            string sql = "";
            // The warehouse id is appended to the procedure call as its only argument.
            sql = "exec h_p_Kf_InitStockBill " + HWHID.ToString();
            ds = Pub_CN.RunProcReturn(sql, ViewName);
            //解冻所有冻结列
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                grdMain.Columns[i].Frozen = false;
            }
            grdMain.DataSource = ds.Tables[0].DefaultView;
            int col物料代码 = 0, col物料名称 = 0, col规格型号=0,col单位=0,col单价 = 0, col数量 = 0, col金额 = 0;
            col物料代码 = Fun_GetCol("物料代码");
            col物料名称 = Fun_GetCol("物料名称");
            col规格型号 = Fun_GetCol("规格型号");
            col单位 = Fun_GetCol("单位");
            col单价 = Fun_GetCol("单价");
            col数量 = Fun_GetCol("数量");
            col金额 = Fun_GetCol("金额");

            grdMain.Columns[col物料代码].ReadOnly=true;
            grdMain.Columns[col物料名称].ReadOnly=true;
            grdMain.Columns[col规格型号].ReadOnly = true;
            grdMain.Columns[col单位].ReadOnly = true;
            double dcnt = 0;
            double dsamt = 0;
            double dprice = 0;
            // Recomputes each row's price from amount and quantity: amount 100 and quantity 4 give
            // price 25; a quantity of 0 sets the price to 0. Amount and quantity are written back
            // as parsed numbers.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                dcnt = ClsPub.isDoule(grdMain.Rows[i].Cells[col数量].Value);
                dsamt = ClsPub.isDoule(grdMain.Rows[i].Cells[col金额].Value);
                dprice = ClsPub.isDoule(grdMain.Rows[i].Cells[col单价].Value);
                if (dcnt == 0)
                {
                    grdMain.Rows[i].Cells[col单价].Value = 0;
                }
                else
                {
                    dprice = dsamt / dcnt;
                    grdMain.Rows[i].Cells[col单价].Value = dprice;
                }

                grdMain.Rows[i].Cells[col金额].Value = dsamt;
                grdMain.Rows[i].Cells[col数量].Value = dcnt;
            }
            DBUtility.Gy_BaseFun.DisplayGrid(grdMain, this.Name);
        }
        #endregion
        private void bc_Click(object sender, EventArgs e)
        {
            save();

        }

        /// <summary>
        /// Deletes every stored row for the current warehouse and inserts one row for each grid row
        /// that has a quantity, so rows cleared in the grid disappear from the table. Columns are
        /// found by header text, including the hidden id columns hmaterid and hunitid.
        /// </summary>
        private void save()
        {
            int col物料 = Fun_GetCol("hmaterid");
            int col单位 = Fun_GetCol("hunitid");
            int col批次号 = Fun_GetCol("批次");
            int col数量 = Fun_GetCol("数量");
            int col金额 = Fun_GetCol("金额");//前台单价替换为金额
            int col备注 = Fun_GetCol("备注");
            int HMaterID = 0;
            int hunitid = 0;
            string sBatchNo = "";
            double dcnt = 0; double dprice = 0; double dsamt = 0;
            string hremark = "";
            int HReceiveSendFlag =0;
            double damt = 0, dNum6 = 0, dbal = 0, dNum7 = 0, dNum9 = 0, dNum11 = 0;
            int year = 0, month = 0;
            // Year and period come from the server date, which is also used as the bill date and
            // make date of each inserted row.
            Pub_Class.ClsPub.Sub_GetPeriodByDate(Pub_Class.ClsPub.isDate(Pub_Class.ClsPub.GetServerDate(-1), 0), ref year, ref month);
            // The delete runs before any insert and with no transaction, so an insert that fails
            // leaves the warehouse with only the rows inserted so far.
            oCn.RunProc("delete Kf_InitStockBill where hwhid=" + HWHID.ToString());
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                // Only rows with a nonzero quantity are written. Rows with a zero or blank
                // quantity are dropped.
                if (Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[col数量].Value) != 0)
                {
                    HMaterID = Pub_Class.ClsPub.isInt(grdMain.Rows[i].Cells[col物料].Value);
                    hunitid = Pub_Class.ClsPub.isInt(grdMain.Rows[i].Cells[col单位].Value);
                    dcnt = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[col数量].Value);
                    dsamt = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[col金额].Value);//前台单价替换为金额
                    // Single quotes are doubled so the batch and remark text stay inside their SQL
                    // string literals.
                    sBatchNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[col批次号].Value).Replace("'", "''");
                    hremark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[col备注].Value).Replace("'", "''");
                    HReceiveSendFlag = 0;
                    // Receive, send and ending quantities and balances are all inserted as 0; only
                    // opening quantity and opening balance come from the grid.
                    damt = 0; dNum6 = 0; dbal = 0; dNum7 = 0; dNum9 = 0; dNum11 = 0;
                    oCn.RunProc("Insert into Kf_InitStockBill  (HYear,HPeriod,HBillType,HDate,HMaterID,HUnitID,HWHID,HBeginQty,HBeginBal,HMaker,HMakeDate,HSpID,HReceiveQty,HSendQty,HEndQty,HReceiveBal,HSendBal,HEndBal,HRemark,HBatchNo) values(" + year.ToString() + "," + month.ToString() + ",'1299','" + Pub_Class.ClsPub.GetServerDate(-1) + "'," + HMaterID.ToString() + "," + hunitid.ToString() + "," + HWHID.ToString() + "," + dcnt.ToString() + "," + dsamt.ToString() + ",'" + Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.CurUserName).Replace("'", "''") + "','" + Pub_Class.ClsPub.GetServerDate(-1) + "'," + HReceiveSendFlag.ToString() + "," + damt.ToString() + "," + dNum6.ToString() + "," + dbal.ToString() + "," + dNum7.ToString() + "," + dNum9.ToString() + "," + dNum11.ToString() + ",'" + hremark + "','"+sBatchNo+"') ");
                }
            }
        }


        /// <summary>
        /// 重算金额
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int col单价 = Fun_GetCol("单价");
            int col数量 = Fun_GetCol("数量");
            int col金额 = Fun_GetCol("金额");
            double dprice = Pub_Class.ClsPub.isDoule(grdMain.Rows[e.RowIndex].Cells[col单价].Value);
            double dcnt = Pub_Class.ClsPub.isDoule(grdMain.Rows[e.RowIndex].Cells[col数量].Value);
            double damt= Pub_Class.ClsPub.isDoule(grdMain.Rows[e.RowIndex].Cells[col金额].Value);
            if (e.ColumnIndex == col单价)
            {
                damt = dprice * dcnt;
                grdMain.Rows[e.RowIndex].Cells[col金额].Value = damt.ToString();
            }
            else if (e.ColumnIndex == col金额)
            {
                if (dcnt == 0)
                {
                    grdMain.Rows[e.RowIndex].Cells[col单价].Value = 0;
                }
                else
                {
                    dprice = damt/dcnt;
                    grdMain.Rows[e.RowIndex].Cells[col单价].Value = dprice.ToString();
                }
            }

        }

    }
}
