/*
 * Reads a card through the mwxrf32dll reader calls, looks up the matching request IDs in
 * Kf_MateOutRequestCardNo, and lists the open material-out request lines for those IDs in grdMain,
 * with totals shown in grdSum. A click on cmbDK runs Display. Display calls readcard, which fills
 * HInterID, then queries the view, binds the grid, lays it out, and runs GraphLine and Total. The
 * return button sends the selected rows' hmainid/hsubid pairs to a Kf_MateOutBill_K3 dialog and
 * runs Display again if that bill changed. Load must attach both grids to oSumGrid before any
 * total is computed.
 */
namespace WorkM
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Pub_Class;

    public partial class IC_MateOutRequestBillList : Form
    {
        public string ViewName;
        public string tSQL;
        /// <summary>
        /// Comma-separated HInterID values from the card lookup, for example "12,15"; empty when
        /// the read fails or the card matches no row. Display splices it into the IN clause as it
        /// stands.
        /// </summary>
        public string HInterID;
        /// <summary>
        /// Handle returned by rf_init; a negative value means the connection failed, and it is
        /// reset to 0 after a successful rf_exit.
        /// </summary>
        public int icdev;
        /// <summary>
        /// Status of the last reader call; every check in this form treats 0 as success.
        /// </summary>
        public short st;
        public string sBillName = "";
        public string sPrimaryCol;
        /// <summary>
        /// Totals helper that writes sums for grdMain into grdSum; it has no grids until the form's
        /// Load handler assigns them.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// Set to Cancel by the exit button and to OK by the return path, so the caller can read it
        /// after the form is hidden.
        /// </summary>
        public ClsPub.Enum_OKTag OKTag;

        public IC_MateOutRequestBillList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each click does a fresh card read and a full reload of the list.
        /// </summary>
        private void cmbDK_Click(object sender, EventArgs e)
        {
            this.Display();
        }

        private void cx_Click(object sender, EventArgs e)
        {
        }

        private void Display()
        {

            // readcard resets HInterID only after a successful card read, so it is cleared here
            // first and an early return on a device error leaves it empty.
            this.HInterID = "";
            this.readcard();
            if (ClsPub.isStrNull(this.HInterID) == "")
            {
                MessageBox.Show("请检查是否放入卡片或者卡片是否没有登记！");
                return; 
            }
            System.Data.DataSet oDS;   
            string sSQL = "";
            SQLHelper.ClsCN DbRef = new SQLHelper.ClsCN();
            // Keeps only lines whose 作废人 is empty and whose linked quantity (null counts as 0) is
            // below the requested quantity: requested 10 with linked null is listed, and linked 10
            // is not.
            sSQL = "select * from h_v_Kf_MateOutRequestBillList where hmainid in (" + this.HInterID + ")  and 作废人='' and isnull(关联数量,0)<申请数量";
            oDS = DbRef.RunProcReturn(sSQL, "h_v_Kf_MateOutRequestBillList", ref ClsPub.sExeReturnInfo);
            if (oDS == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are cleared before rebinding so that DisplayGrid can apply the layout
            // again to the new columns.
            DBUtility.Xt_BaseBillFun.CancelFrozenCol(this.grdMain);
            this.grdMain.DataSource = oDS.Tables[0].DefaultView;
            string SumColStr = "";
            // GetTotalCols gives a comma-separated list of column names to sum; it is split and
            // handed to oSumGrid before Total runs.
            SumColStr = DBUtility.Gy_BaseFun.GetTotalCols(oDS);
            string[] VarTotalStr = SumColStr.Split(new char[] { Convert.ToChar(",") });
            this.oSumGrid.BuildTotalCols(VarTotalStr);   

            int iFrozenCol = 0;
            string isGraphLine = "是";
            DBUtility.Xt_BaseBillFun.DisplayGrid(this.grdMain, this.Name, isGraphLine, iFrozenCol);

            this.GraphLine();
            this.Total();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            // The form is only hidden, not closed, so it stays alive for the caller to read OKTag.
            this.OKTag = Pub_Class.ClsPub.Enum_OKTag.Cancel;
            base.Visible = false;
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // Refresh does not query again; it re-arms timer1, which reinitialises the grid layout
            // on its next tick.
            this.timer1.Enabled = true;
        }

        private void IC_MateOutRequestBillList_Load(object sender, EventArgs e)
        {
            // These must be set before the grids raise ColumnWidthChanged or CellMouseUp, because
            // both handlers call Total.
            this.oSumGrid.ogrdMain = grdMain;
            this.oSumGrid.oGridsum = grdSum;
            this.initGrid();
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            ClsPub.SaveGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(this.grdMain);
        }

        private void GraphLine()
        {
            int BillInterIDCol = Fun_GetCol("hmainid");
            int BillEntryIDCol = Fun_GetCol("hsubid");
            string isGraphLine = "是";
            long BillCount = 0;
            // GraphLine uses the hmainid and hsubid column positions and returns the number of
            // distinct bills through BillCount, which feeds the label below.
            DBUtility.Xt_BaseBillFun.GraphLine(this.grdMain, BillInterIDCol, BillEntryIDCol, isGraphLine, ref BillCount);

            this.lbldj.Text = "查询出 " + BillCount.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }

        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(this.grdMain, this.Name);
        }

        /// <summary>
        /// Returns true when sPrimaryCol is blank or Fun_GetCol gives 0; otherwise the first
        /// non-empty key among the selected rows is kept, and any later row with another value
        /// gives false, so keys A, A, B give false.
        /// </summary>
        private bool AllowBack()
        {
            string FKey;
            FKey = "";
            if (this.sPrimaryCol.Trim() != "")
            {
                int i;
                i = Fun_GetCol(this.sPrimaryCol);
                if (i == 0)
                {
                    return true;
                }
                for (int iRow = 0; iRow < this.grdMain.SelectedRows.Count; iRow++)
                {
                    if (FKey == "")
                    {
                        FKey = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.SelectedRows[iRow].Index].Cells[i].Value);
                    }
                    if (FKey != ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.SelectedRows[iRow].Index].Cells[i].Value))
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

        private void Total()
        {
            

                // Totals are skipped on an empty or unbound grid.
                if ((this.grdMain.Rows.Count > 0) && (this.grdMain.ColumnCount > 0))
                {
            this.oSumGrid.SetGridsum();
            this.oSumGrid.Total();
                }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.Total();
        }

        private void Sub_DataBack()
        {
            // OK is set before the dialog opens, whatever happens in it.
            this.OKTag = Pub_Class.ClsPub.Enum_OKTag.OK;
            

            WarM.Kf_MateOutBill_K3 oFrm = new WarM.Kf_MateOutBill_K3();
            int BillInterIDCol = Fun_GetCol("hmainid");
            int BillEntryIDCol = Fun_GetCol("hsubid");

            // One BillSelect per selected row, each carrying that row's main and entry IDs, is
            // queued in the dialog's list.
            for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
            {
                DBUtility.BillSelect BillSelectRS = new DBUtility.BillSelect();
                BillSelectRS.BillMainID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.SelectedRows[i].Index].Cells[BillInterIDCol].Value);
                BillSelectRS.BillSubID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.SelectedRows[i].Index].Cells[BillEntryIDCol].Value);
                oFrm.list.Add(BillSelectRS);
            }
            // Status and ROB are set before Sub_OperStatus so the dialog opens in reference mode.
            // After it closes, Display reads the card again, so a card must still be on the
            // reader.
            oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Reference;
            oFrm.ROB = true;
            oFrm.Sub_OperStatus();
            oFrm.ShowDialog();
            if (oFrm.BillChange)
            {
                this.Display();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.initGrid();
        }

        /// <summary>
        /// timer2 starts enabled at design time, fires once, and passes control to timer1. As a
        /// result, initGrid runs once more after the call in Load.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            this.timer2.Enabled = false;
            this.timer1.Enabled = true;
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            this.GraphicsGrid();
        }

        private void fh_Click(object sender, EventArgs e)
        {
            this.Sub_DataBack();
        }

        private void readcard()
        {

             icdev = DBUtility.mwxrf32dll.rf_init(0, 115200);
            if (icdev < 0)
            {
                MessageBox.Show("连接失败!");
                return;
            }
            byte[] snr = new byte[20];
            byte[] given = new byte[1000];
            byte[] keybuffer = new byte[10];
            // Every failure after a successful rf_init calls rf_exis before returning, so the
            // device is released.
            st = DBUtility.mwxrf32dll.rf_request(icdev, 1, given); //调用读卡片类型号函数
            if (st != 0)
            {
                MessageBox.Show("请检查是否放入卡片!");
                this.rf_exis();
                return;
            }
            keybuffer[0] = 0xff;
            keybuffer[1] = 0xff;
            keybuffer[2] = 0xff;
            keybuffer[3] = 0xff;
            keybuffer[4] = 0xff;
            keybuffer[5] = 0xff;
            st = DBUtility.mwxrf32dll.rf_authentication_key(icdev, 0, 1, keybuffer);
            if (st != 0)
            {
                MessageBox.Show("M1卡密码认证失败!");
                this.rf_exis();
                return;
            }
            st = DBUtility.mwxrf32dll.rf_read(icdev, 1, snr);
            if (st != 0)
            {
                MessageBox.Show("M1卡读数据失败!");
                this.rf_exis();
                return;
            }
            // The buffer is decoded as ASCII and cut at the first NUL, leaving only the card
            // number text.
            string sCardNo = System.Text.Encoding.ASCII.GetString(snr);
            this.rf_exis();
            sCardNo=sCardNo.Substring(0, sCardNo.IndexOf('\0'));
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // Apostrophes in the card number are doubled, and only rows with hstopflag=0 count.
            System.Data.DataSet dss = oCn.RunProcReturn("select * from Kf_MateOutRequestCardNo where hstopflag=0 and hcardno='" + sCardNo.Replace("'", "''") + "'", "Kf_MateOutRequestCardNo");
            if (dss != null && dss.Tables[0].Rows.Count > 0)
            {
                HInterID = "";
                for (int i = 0; i < dss.Tables[0].Rows.Count; i++)
                {
                    // Rows 12 and 15 build "12,15,"; the trailing comma is then removed to give
                    // "12,15".
                    HInterID += dss.Tables[0].Rows[i]["HInterID"].ToString() + ",";
                }
                HInterID = HInterID.Remove(HInterID.LastIndexOf(","), 1);
            }
            else
            {
                HInterID = "";
            }
     
        }


        #region 断开连接
        /// <summary>
        /// Closes the reader; icdev is reset to 0 only when rf_exit returns 0.
        /// </summary>
        private void rf_exis()
        {
            this.st = DBUtility.mwxrf32dll.rf_exit(this.icdev);
            if (st != 0)
            {
                MessageBox.Show("断开连接失败!");
                return;
            }
            this.icdev = 0;
        }
        #endregion

        /// <summary>
        /// Returns the index of the named column in grdMain, found through the shared helper that
        /// Display, GraphLine, AllowBack and Sub_DataBack all use.
        /// </summary>
        public int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

    }
}
