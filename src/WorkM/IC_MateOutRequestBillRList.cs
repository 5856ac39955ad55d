/*
 * Reads a card number from an IC card reader and uses it to list the bills linked to that card in
 * a grid, with a totals grid below. Pressing 读卡 runs Display, which calls readcard. Readcard turns
 * the card number into a comma-separated list of HInterID values. Display then queries the bill
 * view with that list, binds the rows, and redraws the row markers, the counts and the totals.
 * Grid layout is set up by initGrid, both on load and through a two-timer chain. The 返回 button
 * passes the selected rows' main and sub ids to a new Kf_MateOutBill_K3 form opened in add-new
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;


namespace WorkM
{
    public partial class IC_MateOutRequestBillRList : Form
    {
        public string ViewName;
        public string tSQL;
        /// <summary>
        /// Comma-separated list built by readcard from every active row matching the card, such as
        /// "12,15". It is empty whenever reading or lookup fails.
        /// </summary>
        public string HInterID;
        public int HEmpID;
        public int icdev;
        public short st;
        public string sPrimaryCol;
        /// <summary>
        /// Set to Cancel by the 退出 button and to Ok by Sub_DataBack. Both of these leave the form
        /// alive, so its public fields can still be read afterwards.
        /// </summary>
        public Pub_Class.ClsPub.Enum_OKTag OKTag;

        public IC_MateOutRequestBillRList()
        {
            InitializeComponent();
        }
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }
        //获取某列列下标
        public int Fun_GetCol(String sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol,grdMain);
        }
        /// <summary>
        /// Reloads the grid from the card now on the reader. Each call reads the card again, so a
        /// missing or unregistered card stops here with a message, and the previous rows stay in
        /// the grid.
        /// </summary>
        private void Display()
        {
             SQLHelper.ClsCN clsDB = new SQLHelper.ClsCN();
             DataSet oDataSet;
             string sSQL = "";
             readcard();
             // HInterID stays empty if the reader fails to connect, if any card step fails, or if
             // the card has no rows with hstopflag 0.
             if (Pub_Class.ClsPub.isStrNull(HInterID)=="")
             {
                 MessageBox.Show("请检查是否放入卡片或者卡片是否没有登记！");
                 return;
             }
             // The id list goes straight into the in (...) clause. Rows are kept only when 作废人 is
             // empty and 关联数量 is above zero, with null treated as 0.
             sSQL = "select * from h_v_Kf_MateOutRequestBillList where hmainid in (" + this.HInterID + ")   and  作废人=''  and isnull(关联数量,0)>0";
             
             oDataSet = clsDB.RunProcReturn(sSQL,"h_v_Kf_MateOutRequestBillList", ref Pub_Class.ClsPub.sExeReturnInfo);
             if (oDataSet == null)
             {
                 MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                 return;

             }
             // Frozen columns are released before the new source is bound, so DisplayGrid can
             // reapply its own layout to the fresh columns.
             DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdMain);

            
             this.grdMain.DataSource = oDataSet.Tables[0].DefaultView;

             string TotalCols = "";
            
             TotalCols = DBUtility.Gy_BaseFun.GetTotalCols(oDataSet);
             // GetTotalCols returns column names joined by commas. Splitting them gives the names
             // that the totals grid sums.
             string[] sTotalArray = TotalCols.Split(System.Convert.ToChar(","));
  
            oSumGrid.BuildTotalCols( sTotalArray);
            int iFrozenCol = 0;
            string sComplete = "是";
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sComplete, iFrozenCol);
            GraphLine();
            Total();
        }
        //控制初始化
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            OKTag = Pub_Class.ClsPub.Enum_OKTag.Cancel;
            this.Visible = false;
        }
        /// <summary>
        /// Refresh only re-runs grid initialisation on the next tick. It does not read the card or
        /// query again.
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }
        /// <summary>
        /// Must be wired to both grids, as the Load handler does, before Total can work.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        //页面载入
        private void IC_MateOutRequestBillList_Load(object sender, EventArgs e)
        {
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
        }
        //查询按钮处理
        private void cx_Click(object sender, EventArgs e)
        {
          
        }
        //保存列宽处理
        private void bclk_Click(object sender, EventArgs e)
        {
            Pub_Class.ClsPub.SaveGridView(grdMain,this.Name,Pub_Class.ClsPub.AppPath);
        }
        //默认列宽处理
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        //重绘表格显示
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        //交通灯显示
        private void GraphLine()
        {
            int iMainIDCol = Fun_GetCol("hmainid");
            int iSubIDCol = Fun_GetCol("hsubid");
            string sComplete = "是";
            long iBillCount = 0;
            // GraphLine counts the distinct bills through iBillCount. The record label shows the
            // total row count, so 3 rows across 2 bills reads 2 单据 and 3 记录.
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain, iMainIDCol, iSubIDCol, sComplete, ref iBillCount);
            this.lbldj.Text = "查询出 " + iBillCount.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }
        //返回值是否符合要求
        private bool AllowBack()
        {
            string sKey = "";
            
            if (sPrimaryCol.Trim() != "")
            {
                int iPrimaryCol = Fun_GetCol(sPrimaryCol);
                if (iPrimaryCol == 0) { return true; }
                for (int i = 0; i < this.grdMain.SelectedRows.Count; i++)
                {
                    if (sKey == "") { sKey = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.SelectedRows[i].Index].Cells[iPrimaryCol].Value); }
                    if (sKey != Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.SelectedRows[i].Index].Cells[iPrimaryCol].Value))
                    {
                        return false;
                    }
                }
            }
            else
            {
                return true;
            }
            return true;
        }
        //合计
        private void Total()
        {
            // Skipped on an empty grid or a grid with no columns, so resizing or clicking before
            // any data has loaded does nothing.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }
        public string sBillName="";
        /// <summary>
        /// Builds one BillSelect for each selected row from its hmainid and hsubid cells. It then
        /// opens the bill form in add-new mode. Show returns without waiting, so BillChange is read
        /// straight after the form opens, and Display reruns only if the flag is already set by
        /// then.
        /// </summary>
        private void Sub_DataBack()
        {
            OKTag = Pub_Class.ClsPub.Enum_OKTag.Ok;
            WarM.Kf_MateOutBill_K3  oFrm = new WarM.Kf_MateOutBill_K3();
            int iMainIDCol = Fun_GetCol("hmainid");
            int iSubIDCol = Fun_GetCol("hsubid");
            for (int i = 0; i < this.grdMain.SelectedRows.Count; i++)
            {
                DBUtility.BillSelect oBillSelect = new DBUtility.BillSelect();
                oBillSelect.BillMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.SelectedRows[i].Index].Cells[iMainIDCol].Value);
                oBillSelect.BillSubID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.SelectedRows[i].Index].Cells[iSubIDCol].Value);
                
                oFrm.list.Add(oBillSelect);
            }
            oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BillStatus_AddNew;
            oFrm.ROB = false;
            oFrm.Sub_OperStatus();
            oFrm.Show();
            if (oFrm.BillChange)
            {
                Display();
            }
           
        }
        /// <summary>
        /// Enabled at design time, so it fires once shortly after startup. It hands over to timer1,
        /// which runs initGrid again after the Load handler has already run it.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            timer1.Enabled = true;
        }
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
        private void fh_Click(object sender, EventArgs e)
        {
            Sub_DataBack();
        }
        //刷IC卡数据
        private void cmbDK_Click(object sender, EventArgs e)
        {
            Display();
        }
        /// <summary>
        /// Steps in order: connect, request the card, authenticate with the six-byte key, read
        /// block 1. Every failure after connecting calls rf_exis, so the reader is released, and
        /// HInterID keeps the empty value set at the start.
        /// </summary>
        private void readcard()
        {
            HInterID = "";
            icdev = DBUtility.mwxrf32dll.rf_init(0, 115200); //-----连接读写器
            if (icdev < 0)
            {
                MessageBox.Show("连接失败!");
                return;
            }
            byte[] TagRA = new byte[20]; //---用于存放返回卡序列号
            byte[] CardA = new byte[1000];//卡类型号
            byte[] passWordA = new byte[10];//卡校验密码
            st = DBUtility.mwxrf32dll.rf_request(icdev, 1, CardA);//---寻卡              
            if (st != 0)
            {
                MessageBox.Show("M1卡寻卡失败!");
                rf_exis();
                return;
            }

            //---密码装载              
            passWordA[0] = 0xff;
            passWordA[1] = 0xff;
            passWordA[2] = 0xff;
            passWordA[3] = 0xff;
            passWordA[4] = 0xff;
            passWordA[5] = 0xff;
            st = DBUtility.mwxrf32dll.rf_authentication_key(icdev, 0, 1, passWordA);//---认证密码
            if (st != 0)
            {
                MessageBox.Show("M1卡密码认证失败!");
                rf_exis();
                return;
            }
            st = DBUtility.mwxrf32dll.rf_read(icdev, 1, TagRA);//读取数据

            if (st != 0)
            {
                MessageBox.Show("M1卡读数据失败!");
                rf_exis();
                return;
            }

            string cno;
            // The block bytes are decoded as ASCII, and only the text before the first NUL is kept
            // as the card number.
            String m_SHText = System.Text.Encoding.ASCII.GetString(TagRA);
            rf_exis();
            cno = m_SHText.Substring(0, m_SHText.IndexOf('\0'));
            // Single quotes are doubled because the number is placed inside quoted SQL literals.
            string sCardNo = cno.Replace("'", "''");
            SQLHelper.ClsCN clsDB = new SQLHelper.ClsCN();
            DataSet clsDs = clsDB.RunProcReturn(" select * from Gy_ICCard where hcardno='" + sCardNo + "'", "Gy_ICCard");
            if (clsDs.Tables[0].Rows.Count > 0)
            {
                // HEmpID changes only when the card is found in Gy_ICCard. Otherwise it keeps its
                // earlier value.
                HEmpID = Pub_Class.ClsPub.isInt(clsDs.Tables[0].Rows[0]["HEmpID"]);
            }
            clsDs = clsDB.RunProcReturn("select * from Kf_MateOutRequestCardNo where hstopflag=0 and hcardno='" + sCardNo + "'", "Kf_MateOutRequestCardNo");
            if (clsDs.Tables[0].Rows.Count > 0)
            {
                HInterID = "";
                for (int i = 0; i <clsDs.Tables[0].Rows.Count; i++)
                {
                    HInterID += clsDs.Tables[0].Rows[i]["HInterID"].ToString() + ",";
                }
                // Drops the trailing comma. For example, rows 12 and 15 build "12,15," and this
                // becomes "12,15".
                HInterID = HInterID.Remove(HInterID.LastIndexOf(","), 1);
            }
        }
        /// <summary>
        /// Closes the reader handle. icdev is reset to 0 only when rf_exit reports success; on
        /// failure the handle value is left as it was.
        /// </summary>
        private void rf_exis()
        {
            st = DBUtility.mwxrf32dll.rf_exit(icdev);//---退出读写器              
            if (st != 0)
            {
                MessageBox.Show("断开连接失败!");
                return;
            }
            icdev = 0;
        }
    }
}
