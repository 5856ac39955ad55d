/*
 * Lets a user pull receiving-notice lines into grdMain, then turns each line's quantity into one
 * barcode per unit in grdSub and inserts each barcode as a row of Gy_BarCodeBill. The form starts
 * through a one-shot timer that picks view or add mode from BillStatus, and Sub_OperStatus then
 * enables toolbar buttons and sets grdStatus, which the grid edit handlers check before acting.
 * Lines arrive through cmdSourceBillNo_Click, FillSelectData and Sub_WriteInForm, which query one
 * view row per selected line. The generate button runs Sub_SaveBill, which takes its starting
 * serial from the GetLSH procedure. oSumGrid links grdMain to the grdSum totals row and is
 * refreshed after most grid events, and preview feeds a report template from grdMain and grdSub.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using Pub_Class;
using DBUtility;
using grproLib;
using SQLHelper;
using DAL;
using BLL;


namespace WarM
{
    public partial class K3_PoinStockList : Form
    {
        /// <summary>
        /// Column indexes for grdMain. Each constant is the position of that column in the
        /// 18-column grid that initGrid builds, so each index must stay below 18.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HMainIDCol = 2;
        public const short HSubIDCol = 3;
        public const short HBillNoCol = 4;
        public const short HBillTypeCol = 5;
        public const short HSupIDCol = 6;
        public const short HSupNumberCol = 7;
        public const short HSupNameCol = 8;
        public const short HMaterIDCol = 9;
        public const short HMaterNumberCol = 10;
        public const short HMaterNameCol = 11;
        public const short HMaterModelCol = 12;
        public const short HBatchNoCol = 13;
        public const short HUnitIDCol = 14;
        public const short HUnitNumberCol = 15;
        public const short HUnitNameCol = 16;
        public const short HQtyCol = 17;

        /// <summary>
        /// Column indexes for grdSub, the barcode grid. They are kept apart from the grdMain
        /// constants because the same value means a different column in each grid. For example, 1
        /// is the barcode here but the sequence number in grdMain.
        /// </summary>
        public short HSno2Col = 0;
        public short HTMCol = 1;
        public short HSupID2Col = 2;
        public short HSupNumber2Col = 3;
        public short HSupName2Col = 4;

        public short HMaterID2Col = 5;
        public short HMaterNumber2Col = 6;
        public short HMaterName2Col = 7;
        public short HMaterModel2Col = 8;
        public short HBatchNo2Col = 9;
        public short HUnitID2Col = 10;
        public short HUnitNumber2Col = 11;
        public short HUnitName2Col = 12;
        public short HQty2Col = 13;

        /// <summary>
        /// These four columns record which receiving-notice line each barcode came from.
        /// Sub_SaveBill copies them from grdMain's HMainIDCol, HSubIDCol, HBillNoCol and
        /// HBillTypeCol.
        /// </summary>
        public short HSourceInterIDCol = 14;
        public short HSourceEntryIDCol = 15;
        public short HSourceBillNoCol = 16;
        public short HSourceBillTypeCol = 17;

        /// <summary>
        /// Serves as the key for looking up the report template in Sub_SetReport. FillSelectData
        /// compares BillType against the same literal "72".
        /// </summary>
        public string ModName = "72";
        public string ModCaption = "KD外购件条码";

        public bool BillChange = false;
        /// <summary>
        /// Read by timer1_Tick to choose between showing a bill and starting a new one. FormClosing
        /// and Sub_AddBill set it to 增加.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID = 0;

        /// <summary>
        /// True only in the add and modify states set by Sub_OperStatus. Sub_GridKey,
        /// grdMain_CellLeave and the CellBeginEdit checks read it before acting.
        /// </summary>
        public bool grdStatus = false;

        /// <summary>
        /// Holds the text editor currently shown in a grdMain cell. It is set in
        /// grdMain_EditingControlShowing and released in the CellEndEdit handlers, which also
        /// unhook its KeyDown handler.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Built anew by Sub_SetReport on each preview. Its FetchRecord and BeforePostRecord events
        /// are wired to this form's report handlers.
        /// </summary>
        private GridppReport Report;

        /// <summary>
        /// Grid helper shared by nearly every grid handler. grdMain and grdSum are attached to it
        /// in K3_PoinStockList_Load, so it has no grids before the form loads.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();

        public K3_PoinStockList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Resets the header group box through the shared helper. The maker label is set to the
        /// current user, and the other audit labels are blanked. initGrid then rebuilds both grids
        /// with no rows.
        /// </summary>
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            
            initGrid();
        }

        private void Sub_EditBill()
        {
        }

        private void Sub_DeleteBill()
        {
        }
        #region 保存列宽

        /// <summary>
        /// Stores grdMain's column widths under this form's Name. mrlk_Click and initGridFst use
        /// the same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        #endregion

        #region 增加行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Adds and removes rows through oSumGrid rather than grdMain directly, so the totals
            // row stays in step with the main grid.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }
        #endregion
        #region 删除行
        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }
        #endregion

        #region 默认列宽
        /// <summary>
        /// Puts grdMain's columns back to their default widths for the key this.Name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain,this.Name);
        }
        #endregion

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus )
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row ))
            {
                return;
            }
        }
        private void Sub_AbandonBill()
        {
            MessageBox.Show("条码打印完毕！");
        }

        /// <summary>
        /// Draws a gray 1-pixel line under each audit label in panel2, so the labels look like
        /// underlined fields. For example, txtHMaker at (71,13) with size 98x15 gets a line from
        /// (71,28) to (169,28). The lines are drawn straight onto panel2 each time the form
        /// repaints.
        /// </summary>
        private void K3_PoinStockList_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1f;
            g.DrawLine(p, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g.DrawLine(p, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g.DrawLine(p, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g.DrawLine(p, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g.DrawLine(p, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            g.DrawLine(p, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g.DrawLine(p, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g.DrawLine(p, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g.DrawLine(p, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g.DrawLine(p, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
       }

        private void Sub_ControlLocation()
        {
        }

        private void K3_PoinStockList_Load(object sender, EventArgs e)
        {
            // The date defaults to today. NoCol tells the sum grid which grdMain column holds the
            // sequence number.
            this.dtpHDate.Value = System.DateTime.Today;
            this.oSumGrid.NoCol = HSnoCol;

            // These two assignments must come before the first SetSumGrid call, which is made when
            // timer1 first ticks.
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;

            // The window title and the caption label both show ModCaption, replacing the designer
            // text.
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }

        private void Sub_First()
        {
        }

        private void Sub_Prev()
        {
        }

        private void Sub_Next()
        {
        }

        private void Sub_Last()
        {
        }

        private void Sub_CheckBill()
        {
        }

        #region //反审
        private void Sub_AbandonCheck()
        {
        }
        #endregion

        private void Sub_CloseBill()
        {
        }
        private void Sub_Cancel()
        {
            ///--恢复
        }

        private void Sub_Cancelltion()
        {
        }

        private void Sub_AbandonCancelltion()
        {
        }

        private void xz_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }

        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }

        /// <summary>
        /// Closing the form runs K3_PoinStockList_FormClosing, which saves the column widths.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void K3_PoinStockList_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables or disables the whole header group box in one step. grdMain's background shows
        /// the mode: EditColor when editable, ViewColor when read-only.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        private void Sub_CopyBill()
        {
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }


        /// <summary>
        /// timer1 is enabled in the designer, and the first Tick disables it at once. The body
        /// therefore runs a single time, after the form is shown and after any caller has set
        /// BillStatus. Any status other than 查看 starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();

            if (BillStatus == ClsPub.Enum_BillStatus.查看)
            {
                Sub_ShowBill();

            }
            else
            {
                Sub_AddBill();
            }
            // The totals row is laid out again after the grids have been rebuilt.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void K3_PoinStockList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // BillStatus is reset to the add state, and grdMain's current column widths are saved
            // under the form's Name.
            BillStatus = ClsPub.Enum_BillStatus.增加;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);          	
        }

        /// <summary>
        /// Sets the add status and applies it to the toolbar before clearing. Clearing ends in
        /// initGrid, so grdMain always starts empty with 18 columns.
        /// </summary>
        private void Sub_AddBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.增加;
            Sub_OperStatus();
            Sub_ClearBill();
        }

        /// <summary>
        /// Maps BillStatus to toolbar button states, header editability, grdStatus and the status
        /// picture. Add and modify produce identical settings. 复制 changes nothing.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.查看:
                    this.yl.Enabled = true;
                    this.xz.Enabled = true;
                    this.xg.Enabled = true;
                    this.sc.Enabled = true;

                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;
                    this.bc.Enabled = false;
                    this.fq.Enabled = false;

                    this.sz.Enabled = true;
                    this.syz.Enabled = true;
                    this.xyz.Enabled = true;
                    this.mz.Enabled = true;
                    this.tc.Enabled = true;
                    this.fz.Enabled = true;

                    // In view mode the audit labels decide the state. A blank checker means
                    // unchecked. A checker with no close man means checked. Anything else counts
                    // as closed.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;

                        this.gb.Enabled = false;
                        this.hf.Enabled = false;

                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image= null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;

                        this.gb.Enabled = true;
                        this.hf.Enabled = false;

                        this.xg.Enabled = false;
                        this.sc.Enabled = false; 
                        pic1.Visible = true;
                        // The status pictures are loaded from the Pic folder under ClsPub.AppPath.
                        // If the file cannot be found, Image.FromFile throws.
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");  
                    }
                    else
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;

                        this.gb.Enabled = false;
                        this.hf.Enabled = true;

                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");  
                    }

                    // A non-blank delete man overrides the checked or closed branches above. It
                    // disables editing, check and close buttons again and shows the deleted
                    // picture.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        this.zf.Enabled = true;
                        this.zc.Enabled = false;
                    }
                    else
                    {
                        this.zf.Enabled = false;
                        this.zc.Enabled = true;
                                           
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;

                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;

                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;

                        this.gb.Enabled = false;
                        this.hf.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");  
                    }

                    // View mode locks the header and turns off grid key handling.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                break;
                case ClsPub.Enum_BillStatus.增加:
                    this.yl.Enabled = true; 	 
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;

                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;

                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;

                    this.gb.Enabled = false;
                    this.hf.Enabled = false;

                    this.zf.Enabled = false;
                    this.zc.Enabled = false;

                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true; 
                    this.fz.Enabled = false;
                    // Add mode unlocks the header and sets grdStatus, which lets grid key and
                    // cell-leave handling run.
                    Sub_LrtextStatus(true);

                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image= null;
                break;
                case ClsPub.Enum_BillStatus.复制:
                    break;
                case ClsPub.Enum_BillStatus.修改:
                    this.yl.Enabled = true;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;

                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;

                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;

                    this.gb.Enabled = false;
                    this.hf.Enabled = false;

                    this.zf.Enabled = false;
                    this.zc.Enabled = false;

                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    this.fz.Enabled = false;
                    Sub_LrtextStatus(true);

                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;  
                    break;
            }
        }

        public void Sub_ShowBill()
        {
        }

        /// <summary>
        /// A Tag of "0" means no pick has been made. txtHDeptID_TextChanged puts it back to "0"
        /// when the department text is cleared. A bill passes only when at least one grdMain row
        /// has a material ID.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (txtHDeptID.Tag.ToString().Trim() == "0")
            {
                System.Windows.Forms.MessageBox.Show("生产车间没有选择！", "提示");
                return false;
            }
            if (txtHGroupID.Tag.ToString().Trim() == "0")
            {
                System.Windows.Forms.MessageBox.Show("班组没有选择！", "提示");
                return false;
            }
            bool bFlag = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    bFlag = true;
                    break;
                }
            }
            /////行数不为0
            if (!bFlag)
            {
                System.Windows.Forms.MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. A null
        /// value is returned as null. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Expands grdMain into one grdSub row per unit of quantity, giving each row a barcode made
        /// of the material number and a running serial. Every grdSub row with a material ID is then
        /// inserted into Gy_BarCodeBill. Returns true once all inserts have run.
        /// </summary>
        private bool Sub_SaveBill()
        {
            string sBarCode = "";
            string sMaterNumber = "";
            double dTotalQty = 0;
            int iLSH = 0;
            string sLSH = "";
            int iBarRow = 0;
            DataSet oDataSet;
            ClsCN oClsCn = new ClsCN();
            // GetLSH is called with today's date, and the first cell of its first table is the
            // last serial used. The loop below pre-increments it, so the first barcode uses that
            // value plus one.
            oDataSet = oClsCn.RunProcReturn("exec GetLSH '" + System.DateTime.Today + "'", "GetLSH");
            iLSH = ClsPub.isInt(oDataSet.Tables[0].Rows[0][0]);

            // 按数量为每个物料生成单件条码
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                // Only rows with a non-zero receiving-notice main ID produce barcodes.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMainIDCol].Value) != 0)
                {
                    sMaterNumber = grdMain.Rows[i].Cells[HMaterNumberCol].Value.ToString();
                    // Dots are removed from the material number, so 1.02.003 becomes 102003 in the
                    // barcode.
                    sMaterNumber = sMaterNumber.Replace(".", "");
                    dTotalQty += ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // dTotalQty keeps growing across rows and iBarRow keeps counting across rows,
                    // so each row fills the grdSub rows after the previous one. For example, with
                    // quantities 3 then 2 and a start serial of 41, the first row fills grdSub
                    // rows 0 to 2 with serials 0042 to 0044. The second row fills rows 3 and 4
                    // with 0045 and 0046. A fractional total such as 2.5 yields 3 rows, because
                    // the loop runs while n is less than the total.
                    for (int n = iBarRow; n < dTotalQty; n++)
                    {
                        iLSH++;
                        sLSH = iLSH.ToString();
                        // Left-pads the serial with zeros to at least 4 digits, so 42 becomes
                        // 0042. A serial of 5 or more digits is kept as is.
                        while (sLSH.Length < 4)
                        {
                            sLSH = "0" + sLSH;
                        }
                        sBarCode = sMaterNumber + sLSH;
                        // grdSub grows one row at a time, only when n reaches its current row
                        // count. Rows that already exist are overwritten from index 0.
                        if (n + 1 > grdSub.Rows.Count)
                        {
                            grdSub.RowCount = grdSub.RowCount + 1;
                        }
                        grdSub.Rows[n].Cells[HSno2Col].Value = ClsPub.isStrNull(n + 1);
                        grdSub.Rows[n].Cells[HTMCol].Value = sBarCode;
                        grdSub.Rows[n].Cells[HSupID2Col].Value = grdMain.Rows[i].Cells[HSupIDCol].Value;
                        grdSub.Rows[n].Cells[HSupNumber2Col].Value = grdMain.Rows[i].Cells[HSupNumberCol].Value;
                        grdSub.Rows[n].Cells[HSupName2Col].Value = grdMain.Rows[i].Cells[HSupNameCol].Value;
                        grdSub.Rows[n].Cells[HMaterID2Col].Value = grdMain.Rows[i].Cells[HMaterIDCol].Value;
                        grdSub.Rows[n].Cells[HMaterNumber2Col].Value = grdMain.Rows[i].Cells[HMaterNumberCol].Value;
                        grdSub.Rows[n].Cells[HMaterName2Col].Value = grdMain.Rows[i].Cells[HMaterNameCol].Value;
                        grdSub.Rows[n].Cells[HMaterModel2Col].Value = grdMain.Rows[i].Cells[HMaterModelCol].Value;
                        grdSub.Rows[n].Cells[HUnitID2Col].Value = grdMain.Rows[i].Cells[HUnitIDCol].Value;
                        grdSub.Rows[n].Cells[HUnitNumber2Col].Value = grdMain.Rows[i].Cells[HUnitNumberCol].Value;
                        grdSub.Rows[n].Cells[HUnitName2Col].Value = grdMain.Rows[i].Cells[HUnitNameCol].Value;
                        // Each barcode stands for one unit, so its quantity is always 1.
                        grdSub.Rows[n].Cells[HQty2Col].Value = 1;
                        grdSub.Rows[n].Cells[HBatchNo2Col].Value = grdMain.Rows[i].Cells[HBatchNoCol].Value;
                        grdSub.Rows[n].Cells[HSourceInterIDCol].Value = grdMain.Rows[i].Cells[HMainIDCol].Value;
                        grdSub.Rows[n].Cells[HSourceEntryIDCol].Value = grdMain.Rows[i].Cells[HSubIDCol].Value;
                        grdSub.Rows[n].Cells[HSourceBillNoCol].Value = grdMain.Rows[i].Cells[HBillNoCol].Value;
                        grdSub.Rows[n].Cells[HSourceBillTypeCol].Value = grdMain.Rows[i].Cells[HBillTypeCol].Value;
                        iBarRow++;
                    }
                }
            }

            string sHBarCode = "";
            long lHMaterID = 0;
            long lHUnitID = 0;
            double dHQty = 0;
            string sHBatchNo = "";
            long lHSupID = 0;
            long lHGroupID = 0;
            int iHPrintQty = 0;
            long lHSourceInterID = 0;
            long lHSourceEntryID = 0;
            string sHSourceBillNo = "";
            string sHSourceBillType = "";
            for (int i = 0; i < grdSub.Rows.Count; i++)
            {
                // Rows without a material ID are not inserted.
                if (ClsPub.isLong(grdSub.Rows[i].Cells[HMaterID2Col].Value) != 0)
                {
                    sHBarCode = grdSub.Rows[i].Cells[HTMCol].Value.ToString();
                    lHMaterID = ClsPub.isLong(grdSub.Rows[i].Cells[HMaterID2Col].Value);
                    lHUnitID = ClsPub.isLong(grdSub.Rows[i].Cells[HUnitID2Col].Value);
                    dHQty = ClsPub.isDoule(grdSub.Rows[i].Cells[HQty2Col].Value);
                    sHBatchNo = grdSub.Rows[i].Cells[HBatchNo2Col].Value.ToString();
                    lHSupID = ClsPub.isLong(grdSub.Rows[i].Cells[HSupID2Col].Value);
                    lHSourceInterID = ClsPub.isLong(grdSub.Rows[i].Cells[HSourceInterIDCol].Value);
                    lHSourceEntryID = ClsPub.isLong(grdSub.Rows[i].Cells[HSourceEntryIDCol].Value);
                    sHSourceBillNo = grdSub.Rows[i].Cells[HSourceBillNoCol].Value.ToString();
                    sHSourceBillType = grdSub.Rows[i].Cells[HSourceBillTypeCol].Value.ToString();

                    // The insert is built as text. String values pass through SqlText, and numbers
                    // and dates are put in unquoted or as their ToString form.
                    oClsCn.RunProc("insert into Gy_BarCodeBill (HBarCode,HMaterID,HUnitID,HQty,HBatchNo,HSupID,HGroupID,HMaker,HMakeDate,HPrintQty,HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType ) values ('"
                        + SqlText(sHBarCode) + "'," + lHMaterID + "," + lHUnitID + "," + dHQty + ",'" + SqlText(sHBatchNo) + "'," + lHSupID + "," + lHGroupID + ",'"
                        + SqlText(ClsPub.CurUserName) + "','" + System.DateTime.Today + "'," + iHPrintQty + "," + lHSourceInterID + "," + lHSourceEntryID + ",'"
                        + SqlText(sHSourceBillNo) + "','" + SqlText(sHSourceBillType) + "')");
                    // setLSH runs once for each inserted barcode, with today's date.
                    oClsCn.RunProc("exec setLSH '" + System.DateTime.Today + "'");
                }
            }
            MessageBox.Show("条码生成完毕！");
            return true;

        }

        /// <summary>
        /// Sets 18 columns on each grid. grdMain uses the H...Col constants, and grdSub uses the
        /// H...2Col fields.
        /// </summary>
        private void initGrid()
        {
            this.grdMain.ColumnCount = 18;
            DBUtility.Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
            this.grdMain.Columns[HMainIDCol].HeaderText = "收料通知单主ID";
            this.grdMain.Columns[HSubIDCol].HeaderText = "收料通知单子ID";
            this.grdMain.Columns[HBillNoCol].HeaderText = "收料通知单号";
            this.grdMain.Columns[HBillTypeCol].HeaderText = "单据类型";
            this.grdMain.Columns[HSupIDCol].HeaderText = "供应商ID";
            this.grdMain.Columns[HSupNumberCol].HeaderText = "供应商代码";
            this.grdMain.Columns[HSupNameCol].HeaderText = "供应商名称";
            this.grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            this.grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            this.grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            this.grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            this.grdMain.Columns[HBatchNoCol].HeaderText = "批号";
            this.grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
            this.grdMain.Columns[HUnitNumberCol].HeaderText = "单位代码";
            this.grdMain.Columns[HUnitNameCol].HeaderText = "单位名称";
            this.grdMain.Columns[HQtyCol].HeaderText = "数量";
            this.grdMain.Columns[HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[HTagCol].Visible = false;
            this.grdMain.Columns[HMaterIDCol].Visible = false;
            this.grdMain.Columns[HUnitIDCol].Visible = false;
            this.grdMain.Columns[HSupIDCol].Visible = false;

            this.grdMain.Columns[HMainIDCol].Visible = false;
            this.grdMain.Columns[HSubIDCol].Visible = false;
            this.grdMain.Columns[HBillTypeCol].Visible = false;

            // The quantity column index is passed as text for both the total column and the
            // quantity column of the sum grid.
            string sTotalNoCol, sQtyCol;
            sTotalNoCol = HQtyCol.ToString();
            sQtyCol = HQtyCol.ToString();

            DBUtility.Xt_BaseBillFun.initGridLast(sTotalNoCol, sQtyCol,  oSumGrid);

            // grdSub is given the same column count as grdMain. Its headers are set through the
            // H...2Col fields, so grdSub gets no hidden columns here.
            grdSub.ColumnCount = 18;
            DBUtility.Xt_BaseBillFun.initGridFst(this.grdSub, this.Name);

            this.grdSub.Columns[HTMCol].HeaderText = "条码";
            this.grdSub.Columns[HSno2Col].HeaderText = "序号";
            this.grdSub.Columns[HSupID2Col].HeaderText = "供应商ID";
            this.grdSub.Columns[HSupNumber2Col].HeaderText = "供应商代码";
            this.grdSub.Columns[HSupName2Col].HeaderText = "供应商名称";

            this.grdSub.Columns[HMaterID2Col].HeaderText = "物料ID";
            this.grdSub.Columns[HMaterNumber2Col].HeaderText = "物料代码";
            this.grdSub.Columns[HMaterName2Col].HeaderText = "物料名称";
            this.grdSub.Columns[HMaterModel2Col].HeaderText = "规格型号";
            this.grdSub.Columns[HBatchNo2Col].HeaderText = "批号";
            this.grdSub.Columns[HUnitID2Col].HeaderText = "单位ID";
            this.grdSub.Columns[HUnitNumber2Col].HeaderText = "单位代码";
            this.grdSub.Columns[HUnitName2Col].HeaderText = "单位名称";
            this.grdSub.Columns[HQty2Col].HeaderText = "数量";
            this.grdSub.Columns[HSourceInterIDCol].HeaderText = "源单主ID";
            this.grdSub.Columns[HSourceEntryIDCol].HeaderText = "源单子ID";
            this.grdSub.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            this.grdSub.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
        }
        private void RowCount(int sRow,int sTag)
        {

        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Clearing the department text marks the department as not chosen, which Sub_AllowSave
        /// then reports.
        /// </summary>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Length == 0)
            {
                txtHDeptID.Tag = "0";
            }
        }

        /// <summary>
        /// The material number and unit ID columns are refused. Any other cell marks its
        /// row with "*" and ends the sum grid's edit state.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            if (iCol == HMaterNumberCol)
            {
                return false;
            }
            if (iCol == HUnitIDCol)
            {
                return false;
            }

            // The "*" in the tag column marks the row as touched, the same mark FillSelectData and
            // Sub_WriteInForm put on loaded rows.
            grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// A row counts as empty by the material ID column.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row,HMaterIDCol,grdMain);
        }
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            int i = 0;
            for (i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }

        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Process_View VProcess = new ClsGy_Process_View();
            ClsK3_Employee_View oView = new ClsK3_Employee_View();
            ClsK3_Material_View oMaterView = new ClsK3_Material_View();
            ClsK3_Unit_View oUnitView = new ClsK3_Unit_View();
            ClsGy_Source_View oSourView = new ClsGy_Source_View();
            // Key handling runs only while grdStatus is true, that is, in the add or modify state.
            if (!grdStatus)
            {
                return;
            }
            // EditStatus is set before the key switch, so the sum grid counts as being edited even
            // for keys the switch ignores.
            oSumGrid.EditStatus= true; 
            switch (sKeyCode)
            {
                case (int)Keys.F6:
                    break;
                case (int)Keys.F7:
                    break;
            }
        }

        /// <summary>
        /// Only the 收料通知单 choice opens a selection list. The 手工录入 choice does nothing here.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (cmbSourceBillType.Text.Trim() == "收料通知单")
            {
                string sWhere = "";
                Cls_S_K3_PoinStockList oSelect = new Cls_S_K3_PoinStockList();
                // Refresh is given an empty filter. The grid is filled only when it returns true.
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }
        }

        /// <summary>
        /// initGrid empties grdMain first, so each selection replaces the earlier rows instead of
        /// adding to them. Changelock is held on while rows are written and released before the
        /// totals are refreshed.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet oDataSet;
            ClsCN oClsCn = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int iRow = -1;
            foreach (BillSelect oSelect in oList)
            {
                iRow++;
                // Only entries whose BillType is "72" are loaded. For each one,
                // h_v_K3_PoinStockList is queried by its main and sub ID.
                if (oSelect.BillType == "72")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
                    oDataSet = oClsCn.RunProcReturn("select * from h_v_K3_PoinStockList where hmainid=" + oSelect.BillMainID + " and hsubid=" + oSelect.BillSubID, "h_v_K3_PoinStockList");
                    Sub_WriteInForm(oDataSet.Tables[0], iRow);
                }
            }
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Copies the first row of the view result into grid row i. If the query returns no rows,
        /// oTable.Rows[0] throws. Quantity is converted to a double, while the IDs and text are
        /// stored as strings, which Sub_SaveBill reads back through ClsPub.isLong.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]);
            grdMain.Rows[i].Cells[HMainIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSubIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HSupIDCol].Value = oTable.Rows[0]["hsupid"].ToString();
            grdMain.Rows[i].Cells[HSupNumberCol].Value = oTable.Rows[0]["供应商代码"].ToString();
            grdMain.Rows[i].Cells[HSupNameCol].Value = oTable.Rows[0]["供应商"].ToString();
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
        }

        /// <summary>
        /// Opens the work-group picker. A confirmed pick fills the name into Text and the item ID
        /// into Tag. Cancelling clears the text.
        /// </summary>
        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            ClsGy_Group_View oView = new ClsGy_Group_View();

            if (oView.RefreshView())
            {
                txtHGroupID.Text = oView.oModel.HName;
                txtHGroupID.Tag = oView.oModel.HItemID.ToString();
            }
            else 
            {
                txtHGroupID.Text = "";
            }

        }


        /// <summary>
        /// On cancel the department text is cleared, which fires txtHDeptID_TextChanged and sets
        /// Tag back to "0".
        /// </summary>
        private void cmdHDeptID_Click_1(object sender, EventArgs e)
        {
            ClsK3_Department_View oView = new ClsK3_Department_View();

            if (oView.RefreshView())
            {
                txtHDeptID.Text = oView.oModel.HName;
                txtHDeptID.Tag = oView.oModel.HItemID.ToString();

            }
            else
            {
                txtHDeptID.Text = "";
            }
         
        }

        /// <summary>
        /// A confirmed pick stores the employee's name in Text and the item ID in Tag.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsK3_Employee_View oView = new ClsK3_Employee_View();

            if (oView.RefreshView())
            {
                txtHEmpID.Text = oView.oModel.HName;
                txtHEmpID.Tag = oView.oModel.HItemID.ToString();

            }
            else
            {
                txtHEmpID.Text = "";
            }
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdMain.CurrentCell.ColumnIndex;
            // The edit is cancelled whenever AllowEdit returns true. AllowEdit is given grdStatus,
            // the sum grid and the column being entered.
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid,  iCol))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // Unhooks the KeyDown handler added in grdMain_EditingControlShowing. This keeps
            // handlers from stacking on the editor control each time a cell is edited.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }

        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus )
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors are tracked. Each one gets EditingControl_KeyDown, which
            // forwards the key, current row and current column to Sub_GridKey.
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }


        /// <summary>
        /// After a scroll the sum grid's layout is refreshed and its current-row display is brought
        /// back into line.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// Builds the report from this module's registered template, then opens a modal print
        /// preview.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Sub_SetReport("");
            Report.PrintPreview(true);
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            //没有指定模板：取本模块登记的模板（Xt_PrintTmp）
            if (sOpenTmp == "")
            {
                string sReturnInfo = "";
                // Looks up the template registered under ModName. If no row comes back, sOpenTmp
                // stays empty when it reaches LoadFromFile.
                DataSet ds = Gy_OpenTmp.Fun_GetTmp(ModName, ref sReturnInfo);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    sOpenTmp = Gy_OpenTmp.Fun_TmpPath(ds.Tables[0].Rows[0]);
                }
            }
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            // Sets the report's 条码 field from the barcode cell of whichever grdSub row is
            // currently selected.
            this.Report.FieldByName("条码").AsString = grdSub.Rows[grdSub.CurrentRow.Index].Cells[HTMCol].Value.ToString();     
        }


        private void ReportFetchRecordByDataTable()
        {
            // Fills the report's records from grdMain, using grdPrint as the working grid and
            // HMaterIDCol as the column checked for each row.
            BLL.Utility.FillRecordToReport(this.Report, grdMain, grdPrint, HMaterIDCol);
        }

        private void grdSub_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdSub.CurrentCell.ColumnIndex;
            // Uses the same AllowEdit rule as grdMain. The column index passed is grdSub's, and
            // oSumGrid is the one bound to grdMain.
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }

        private void grdSub_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // Releases the shared EditingControl field the same way grdMain_CellEndEdit does.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }

        }
    } 
}
