/*
 * Lets the user pick production task order lines into grdMain, then turns each line's quantity or
 * box count into one barcode per unit or box. The barcodes are listed in grdSub and inserted into
 * Gy_BarCodeBill in one transaction. After Load, the enabled timer fires once and chooses show or
 * add mode from BillStatus. Sub_OperStatus then sets the toolbar and header enabled states from
 * that status and from the audit labels. oSumGrid links grdMain to the grdSum totals strip and is
 * refreshed on scroll, width, edit and fill events. Column positions come from constants for
 * grdMain and from instance fields for grdSub. initGrid must size both grids before any row is
 * written by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BLL;
using DBUtility;
using DAL;
using Pub_Class;
using grproLib;

namespace WarM
{
    public partial class K3_ICMOList : Form
    {
        //物料清单常量
        public const short HTagCol = 0;
        /// <summary>
        /// These indices are the fixed column layout of grdMain, which has 17 columns. Sub_SaveBill
        /// reads its columns through these constants.
        /// </summary>
        public const short HSnoCol = 1;
        /// <summary>
        /// A non-zero value in this column marks a row that came from a selected order line;
        /// Sub_SaveBill makes barcodes only for such rows, and initGrid hides the column.
        /// </summary>
        public const short HMainIDCol = 2;
        public const short HSubIDCol = 3;
        public const short HBillNoCol = 4;
        public const short HBillTypeCol = 5;
        public const short HMaterIDCol = 6;
        public const short HMaterNumberCol = 7;
        public const short HMaterNameCol = 8;
        public const short HMaterModelCol = 9;
        public const short HBatchNoCol = 10;
        public const short HUnitIDCol = 11;
        public const short HUnitNumberCol = 12;
        public const short HUnitNameCol = 13;
        public const short HQtyCol = 14;
        public const short HMinQtyCol = 15;
        /// <summary>
        /// RowCount fills this column as the ceiling of quantity divided by minimum pack quantity;
        /// the box barcode option in Sub_SaveBill counts barcodes from it.
        /// </summary>
        public const short HBQtyCol = 16;//箱数

        //条码清单常量
        public short HTMCol = 1;
        /// <summary>
        /// The grdSub layout runs from 0 to 14, matching grdSub.ColumnCount = 15 in initGrid. The
        /// sequence column is 0 and the barcode column is 1, so positions do not follow the order
        /// these fields are declared in.
        /// </summary>
        public short HSno2Col = 0;
        public short HMaterID2Col = 2;
        public short HMaterNumber2Col = 3;
        public short HMaterName2Col = 4;
        public short HMaterModel2Col = 5;
        public short HBatchNo2Col = 6;
        public short HUnitID2Col = 7;
        public short HUnitNumber2Col = 8;
        public short HUnitName2Col = 9;
        public short HQty2Col = 10;
        public short HSourceInterIDCol = 11;
        public short HSourceEntryIDCol = 12;
        public short HSourceBillNoCol = 13;
        public short HSourceBillTypeCol = 14;

        public bool BillChange = false;
        /// <summary>
        /// timer1_Tick reads this to choose between Sub_ShowBill and Sub_AddBill, so a caller that
        /// wants show mode must set it before the first tick. Sub_OperStatus switches on it, and
        /// FormClosing resets it to Add.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID = 0;
        /// <summary>
        /// True only in add or edit mode, as set by Sub_OperStatus. It gates the row, column and
        /// key handlers and is passed to Xt_BaseBillFun.AllowEdit by both grids' CellBeginEdit
        /// handlers.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// Sent as the bill name to the print template dialog; FillSelectData accepts only selected
        /// items whose BillType equals this same literal "85".
        /// </summary>
        public string ModName = "85";
        /// <summary>
        /// Used as the window title, the caption label text and the bill model name passed to the
        /// template dialog.
        /// </summary>
        public string ModCaption = "KD自制件条码";

        /// <summary>
        /// Bound to grdMain, grdSum and the sequence column in Load; every later SetSumGrid,
        /// AddRow, DelRow and EditStatus change goes through this object.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Holds the current text editing control so its KeyDown handler can be detached in
        /// CellEndEdit. DataGridView reuses its editing control, so without the detach each edit
        /// would add another handler.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Created fresh by Sub_SetReport for each preview; both report event handlers read this
        /// field, so it must be set before PrintPreview runs.
        /// </summary>
        GridppReport Report;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton xz;
        private ToolStripButton xg;
        private ToolStripButton sc;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton bc;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton fq;
        private ToolStripButton sh;
        private ToolStripButton qsh;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton gb;
        private ToolStripButton hf;
        private ToolStripButton zf;
        private ToolStripButton zc;
        private ToolStripButton sz;
        private ToolStripButton syz;
        private ToolStripButton xyz;
        private ToolStripButton mz;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator6;
        private Label lblCaption;
        private Label label2;
        private TextBox txtHBillNo;
        private TextBox txtHDeptID;
        private Label label4;
        private Panel P1;
        private Panel panel2;
        private Label txtHMaker;
        private Label label8;
        private Label txtHUpDateDate;
        private Label label23;
        private Label txtHUpDater;
        private Label label21;
        private Label txtHCloseDate;
        private Label label19;
        private Label txtHCloseMan;
        private Label label17;
        private Label txtHCheckDate;
        private Label label15;
        private Label txtHChecker;
        private Label label13;
        private Label txtHMakeDate;
        private Label label11;
        private Label txtHDeleteDate;
        private Label label25;
        private Label txtHDeleteMan;
        private Label label27;
        private Timer timer1;
        private ToolStripButton AddRow;
        private ToolStripButton DelRow;
        private ToolStripSeparator toolStripSeparator8;
        private DateTimePicker dtpHDate;
        private Label label9;
        private GroupBox gbUp;
        private Label label10;
        private ComboBox cmbSourceBillType;
        private TextBox txtHEmpID;
        private Label label16;
        private Button cmdSourceBillNo;
        private TextBox textBox2;
        private Label label14;
        private ToolStripButton fz;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tc;
        private TextBox txtHInnerBillNo;
        private Label label22;
        private TextBox txtHRemark;
        private Label label20;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator10;
        private PictureBox pic1;
        private Label label5;
        private TextBox txtHGroupID;
        private Button cmdHGroupID;
        private Button cmdHDeptID;
        private Button cmdHEmpID;
        private Panel panel1;
        private Panel panel3;
        private DataGridView grdMain;
        private DataGridView grdSum;
        private DataGridView grdPrint;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridView grdSub;
        private ComboBox cmbHBarCodeType;
        private Label label1;

      

        public K3_ICMOList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the header inputs inside gbUp through the shared helper and blanks every audit
        /// label except the maker, which becomes the current user. It then rebuilds both grid
        /// layouts with initGrid.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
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

        /// <summary>
        /// Stores grdMain column widths under this form's name; mrlk passes the same pair to
        /// restore defaults, and FormClosing saves again on exit.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// Does nothing outside add or edit mode. CheckGridRow returns true for every row, so after
        /// the sum grid refresh the method ends either way.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (grdStatus == false)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
                return;
            }
        }

        /// <summary>
        /// The abandon button only shows a completion message; it changes neither BillStatus, the
        /// buttons nor either grid.
        /// </summary>
        private void Sub_AbandonBill()
        {
            MessageBox.Show("条码打印完毕！");
        }

        /// <summary>
        /// Draws a one-pixel gray underline beneath each audit value label, from its left edge to
        /// its right edge at its bottom. For txtHMaker at (71,13) with size 98x15, the line runs
        /// from (71,28) to (169,28). Drawing goes through panel2.CreateGraphics, not e.Graphics, so
        /// it happens whenever the form itself repaints.
        /// </summary>
        private void K3_ICMOList_Paint(object sender, PaintEventArgs e)
        {
            Graphics g1 = panel2.CreateGraphics();
            Pen myPen1 = new Pen(Color.Gray);
            myPen1.Width = 1.0F;
            g1.DrawLine(myPen1, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g1.DrawLine(myPen1, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g1.DrawLine(myPen1, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g1.DrawLine(myPen1, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g1.DrawLine(myPen1, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g1.DrawLine(myPen1, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g1.DrawLine(myPen1, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g1.DrawLine(myPen1, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g1.DrawLine(myPen1, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g1.DrawLine(myPen1, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Binds oSumGrid to grdMain, grdSum and the sequence column. This must happen before the
        /// timer's first tick, because timer1_Tick calls SetSumGrid on it.
        /// </summary>
        private void K3_ICMOList_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = DateTime.Today;
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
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

        private void Sub_AbandonCheck()
        {
        }

        private void Sub_CloseBill()
        {
        }

        private void Sub_Cancel()
        {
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
        /// Close raises FormClosing, which saves grdMain column widths before the form goes away.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void K3_ICMOList_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables or disables the whole header group at once and switches grdMain's background to
        /// the shared edit or view color; the grid's own ReadOnly setting is not touched here.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled == true)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor =ClsPub.ViewColor;
               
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
        /// Turns itself off first so this start-up work runs once, after the form has loaded and
        /// its controls exist. It then opens the bill in show or add mode and realigns the totals
        /// strip.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Show)
            {
                Sub_ShowBill();
            }
            else
            {

                Sub_AddBill();
            } Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Puts BillStatus back to Add and persists the current grdMain column widths under this
        /// form's name, the same call the save-widths button makes.
        /// </summary>
        private void K3_ICMOList_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// The order matters: the status is set first so Sub_OperStatus enables gbUp and the row
        /// buttons. Sub_ClearBill then resets fields and grids.
        /// </summary>
        private void Sub_AddBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
        }
        /// <summary>
        /// Maps BillStatus to enabled states for every toolbar button, the header lock and
        /// grdStatus. In show mode the checker, closer and deleter labels decide which buttons are
        /// allowed and which status image appears. Add and Edit produce identical states.
        /// Image.FromFile throws if the picture file under AppPath/Pic is missing.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Show:      //显示
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    bc.Enabled = false;
                    fq.Enabled = false;
                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled = true;
                    tc.Enabled = true;
                    fz.Enabled = true;
                    // An empty checker label means the bill is unchecked, so checking, editing and
                    // deleting are allowed and no status image is shown.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if ((txtHCloseMan.Text.Trim() == "") && (txtHChecker.Text.Trim() != ""))      //已审核
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // Evaluated after the checked and closed branch, so a deleted bill overrides
                    // whatever that branch enabled and shows the deleted image instead.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else      //已作废
                    {
                        zf.Enabled = false;
                        zc.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Every show path ends with the header locked and grid editing off, whichever
                    // status branch ran above.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add mode allows row editing, generate and abandon, and disables navigation, copy
                // and all status changes until the bill leaves this mode.
                case ClsPub.Enum_BillStatus.Add:       //增加
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                // Same states as Add; only the BillStatus value differs for later callers.
                case ClsPub.Enum_BillStatus.Edit: //修改
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }
        public void Sub_ShowBill()
        {
        }

        /// <summary>
        /// Checks, in this order, that a department and a group were picked and that grdMain has at
        /// least one row with a material. It reports the first failure in a message box and returns
        /// false. The Tags start as "0" from the designer, and picker cancels or text clearing put
        /// them back there.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (txtHDeptID.Tag.ToString().Trim() == "0")
            {
                MessageBox.Show("生产车间没有选择！","提示");
                return false;
            }
            if (txtHGroupID.Tag.ToString().Trim() == "0")
            {
                MessageBox.Show("班组没有选择！", "提示");
                return false;
            }
            bool boIsFind = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    boIsFind = true;
                    break;
                }
            }
            if (boIsFind == false)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// a'b becomes a''b. A null value becomes an empty string.
        /// </summary>
        private static string SqlStr(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds grdSub from grdMain by expanding every sourced line into single-quantity
        /// barcodes numbered from a counter read through GetLSH. It then inserts every barcode row
        /// into Gy_BarCodeBill inside one transaction. It returns true after commit and false after
        /// rollback.
        /// </summary>
        bool Sub_SaveBill()
        {
            // grdSub must start empty, because its row indexes are the same values as iBarRow and
            // j below.
            grdSub.Rows.Clear();
            string sTM = "";
            string sMaterID = "";
            double dTotalQty = 0;
            double dSerialNo=0;
            string sSerialNo = "";
            string sYear = "";
            string sMonth = "";
            // iBarRow counts barcodes produced so far across all lines. It is both the start of
            // the inner loop and the grdSub row index, so numbering continues from one order line
            // to the next.
            int iBarRow = 0;
            // One connection object serves the counter query, the transaction, every insert and
            // each setLSH call.
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
          
          // Today's date is embedded as text using DateTime's default string form for the current
          // culture.
          string sql="exec GetLSH '"+DateTime.Today+"'";
          DataSet ds1;
          // The starting counter is the first column of the first row returned; a result with no
          // rows throws here, before the try block.
          ds1 = oCn.RunProcReturn(sql, "GetLSH");
          // The counter is kept as a double so it can be incremented and turned back into text
          // with dSerialNo.ToString(). Whole values print without a decimal point, which the zero
          // padding below relies on.
          dSerialNo = ClsPub.isInt(ds1.Tables[0].Rows[0][0]);
      
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                // Rows without a source task order ID are skipped.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMainIDCol].Value) != 0)
                {
                    // The material ID becomes the leading part of every barcode for this line.
                    sMaterID = grdMain.Rows[i].Cells[HMaterIDCol].Value.ToString();
                    // The box barcode type counts boxes from HBQtyCol. The material barcode type
                    // counts units from HQtyCol. Each unit or box gets exactly one barcode with
                    // quantity 1.
                    if (cmbHBarCodeType.Text == "箱号条码")
                    {
                        // dTotalQty is a running total over all lines, not a per-line count. It is
                        // compared against iBarRow, which is also cumulative. Example: line one
                        // has 2.5 and line two has 3. After line one, dTotalQty is ceil(2.5) = 3 and
                        // three barcodes are made. After line two, dTotalQty is ceil(3 + 3) = 6, and
                        // barcodes 4 to 6 are made.
                        dTotalQty = Math.Ceiling(dTotalQty + ClsPub.isDoule(grdMain.Rows[i].Cells[HBQtyCol].Value));
                    }
                    else
                        dTotalQty = Math.Ceiling(dTotalQty + ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value));
                    // When a line adds nothing after rounding up, for example a quantity of 0,
                    // dTotalQty equals iBarRow and this loop makes no barcodes for that line.
                    for (int j = iBarRow; j < dTotalQty; j++)
                    {
                        dSerialNo++;
                        sSerialNo = dSerialNo.ToString();
                        // Left-pads the counter to six digits, so 42 becomes 000042. A counter
                        // with six or more digits is kept as it is.
                        for (; sSerialNo.Length < 6; )
                        {
                            sSerialNo = "0" + sSerialNo;
                        }
                        // Keeps the last two digits of the four-digit year.
                        sYear = DateTime.Today.Year.ToString().Substring(2, 2);
                        // Forces a two-digit month: 3 gives "03" and stays "03", while 11 gives
                        // "011" and is cut to "11".
                        sMonth = "0" + DateTime.Today.Month.ToString();
                        sMonth = sMonth.Substring(sMonth.Length - 2, 2);
                        // The barcode is the material ID, two year digits, two month digits and
                        // six serial digits. For material ID "7", this is 1+2+2+6 = 11 characters,
                        // which the loop below pads to 12 with one leading zero. A longer material
                        // ID leaves the code longer than 12.
                        sTM = sMaterID + sYear + sMonth + sSerialNo;
                        for (; sTM.Length < 12; )
                        {
                            sTM = "0" + sTM;
                        }
                        // The box option prefixes the letter B, so a padded box code is 13
                        // characters long.
                        if (cmbHBarCodeType.Text == "箱号条码")
                        {
                            sTM = "B" + sTM;
                        }
                        // Grows grdSub by one row only when j points just past its end. Since j
                        // climbs one step at a time from 0 after the clear, every index written
                        // below exists.
                        if (j + 1 > grdSub.Rows.Count)
                            grdSub.RowCount = grdSub.RowCount + 1;
                        // The sequence number is j+1, so numbering runs on across order lines
                        // rather than restarting for each line.
                        grdSub.Rows[j].Cells[HSno2Col].Value =ClsPub.isStrNull(j+1);
                        grdSub.Rows[j].Cells[HTMCol].Value = sTM;
                        grdSub.Rows[j].Cells[HMaterID2Col].Value = grdMain.Rows[i].Cells[HMaterIDCol].Value;
                        grdSub.Rows[j].Cells[HMaterNumber2Col].Value = grdMain.Rows[i].Cells[HMaterNumberCol].Value;
                        grdSub.Rows[j].Cells[HMaterName2Col].Value = grdMain.Rows[i].Cells[HMaterNameCol].Value;
                        grdSub.Rows[j].Cells[HMaterModel2Col].Value = grdMain.Rows[i].Cells[HMaterModelCol].Value;
                        grdSub.Rows[j].Cells[HUnitID2Col].Value = grdMain.Rows[i].Cells[HUnitIDCol].Value;
                        grdSub.Rows[j].Cells[HUnitNumber2Col].Value = grdMain.Rows[i].Cells[HUnitNumberCol].Value;
                        grdSub.Rows[j].Cells[HUnitName2Col].Value = grdMain.Rows[i].Cells[HUnitNameCol].Value;
                        // Every barcode row carries quantity 1; the line's total is spread over
                        // the row count, not stored on any row.
                        grdSub.Rows[j].Cells[HQty2Col].Value = 1;
                        grdSub.Rows[j].Cells[HBatchNo2Col].Value = grdMain.Rows[i].Cells[HBatchNoCol].Value;
                        grdSub.Rows[j].Cells[HSourceInterIDCol].Value = grdMain.Rows[i].Cells[HMainIDCol].Value;
                        grdSub.Rows[j].Cells[HSourceBillNoCol].Value = grdMain.Rows[i].Cells[HBillNoCol].Value;
                        grdSub.Rows[j].Cells[HSourceBillTypeCol].Value = grdMain.Rows[i].Cells[HBillTypeCol].Value;
                        iBarRow++;
                      
                    }
                }
            }
              // 自动按生成的条码保存条码表--------------
            string  s_HBarCode = "";
            string  s_HBarCodeType = "";
            long s_HMaterID = 0;
            long s_HUnitID = 0;
            double  s_HQty = 0;
            string s_HBatchNo = "";
            long s_HSupID = 0;
            long s_HSourceInterID = 0;
            long s_HSourceEntryID = 0;
            long s_HPrintQty = 0;
            string s_HSourceBillNo = "";
            string s_HSourceBillType = "";
            try
            {
                oCn.BeginTran();  //插入条码		
                for (int j = 0; j < grdSub.Rows.Count; j++)
                {
                    // Rows with a zero material ID are not inserted; every generated row copies
                    // its material ID from grdMain.
                    if (ClsPub.isLong(grdSub.Rows[j].Cells[HMaterID2Col].Value) != 0)
                    {
                        s_HBarCode = grdSub.Rows[j].Cells[HTMCol].Value.ToString();
                        s_HBarCodeType = ClsPub.isStrNull(cmbHBarCodeType.Text);
                        s_HMaterID = ClsPub.isLong(grdSub.Rows[j].Cells[HMaterID2Col].Value);
                        s_HUnitID = ClsPub.isLong(grdSub.Rows[j].Cells[HUnitID2Col].Value);
                        s_HQty = ClsPub.isDoule(grdSub.Rows[j].Cells[HQty2Col].Value);
                        s_HBatchNo = grdSub.Rows[j].Cells[HBatchNo2Col].Value.ToString();
                        s_HSourceInterID = ClsPub.isLong(grdSub.Rows[j].Cells[HSourceInterIDCol].Value);
                        s_HSourceBillNo = grdSub.Rows[j].Cells[HSourceBillNoCol].Value.ToString();
                        s_HSourceBillType = grdSub.Rows[j].Cells[HSourceBillTypeCol].Value.ToString();

                        // Text values go through SqlStr and numbers are concatenated directly.
                        // HSupID, HSourceEntryID and HPrintQty come from locals that stay 0 here,
                        // and HGroupID is the literal 0, not the picked group.
                        oCn.RunProc("insert into Gy_BarCodeBill (HBarCode,HBarCodeType,HMaterID,HUnitID,HQty,HBatchNo,HSupID,HGroupID,HMaker,HMakeDate,HPrintQty,HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType ) values ('" + SqlStr(s_HBarCode) + "','" + SqlStr(s_HBarCodeType) + "'," + s_HMaterID + "," + s_HUnitID + "," + s_HQty + ",'" + SqlStr(s_HBatchNo) + "'," + s_HSupID + ",0,'" + SqlStr(ClsPub.CurUserName) + "','" + DateTime.Today + "'," + s_HPrintQty + "," + s_HSourceInterID + "," + s_HSourceEntryID + ",'" + SqlStr(s_HSourceBillNo) + "','" + SqlStr(s_HSourceBillType) + "')");
                        // Runs once after every inserted barcode, with today's date, inside the
                        // same try block, so a failure here also leads to the rollback below.
                        oCn.RunProc("exec setLSH '" + DateTime.Today + "'");
                    }
                }
                oCn.Commit();  //提交事务
                MessageBox.Show("条码生成完毕！");
                return true;
            }
            catch (System.Exception err)
            {
                // Any failure in the loop or the commit rolls back and returns false. The
                // generated codes stay visible in grdSub, but the counter read earlier is not
                // reread, so a retry starts again from a fresh GetLSH value.
                oCn.RollBack();  //不提交事务
                MessageBox.Show("条码生成失败！" + err.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets grdMain to 17 columns, matching constants 0 to 16, and grdSub to 15 columns.
        /// initGridFst runs before the header and visibility settings, and initGridLast receives
        /// the summed columns. Because the constants are shorts joined with strings, sAttriName and
        /// sTotalCaption both become "14,15,16".
        /// </summary>
        private void initGrid()
        {
            //设置物料清单表格格式
            grdMain.ColumnCount = 17;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HMainIDCol].HeaderText = "收料通知单主ID";
            grdMain.Columns[HSubIDCol].HeaderText = "收料通知单子ID";
            grdMain.Columns[HBillNoCol].HeaderText = "收料通知单号";
            grdMain.Columns[HBillTypeCol].HeaderText = "单据类型";
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HBatchNoCol].HeaderText = "批号";
            grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "单位名称";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Columns[HMinQtyCol].HeaderText = "最小包装数";
            grdMain.Columns[HBQtyCol].HeaderText = "箱数";

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HMainIDCol].Visible = false;
            grdMain.Columns[HSubIDCol].Visible = false;
            grdMain.Columns[HBillTypeCol].Visible = false;

            String sAttriName = HQtyCol + "," + HMinQtyCol + "," + HBQtyCol;
            String sTotalCaption = HQtyCol + "," + HMinQtyCol + "," + HBQtyCol;
            Xt_BaseBillFun.initGridLast(sAttriName, sTotalCaption, oSumGrid);


            //设置条码清单表格格式
            grdSub.ColumnCount =15;
            Xt_BaseBillFun.initGridFst(grdSub, this.Name);
        
             
            grdSub.Columns[HTMCol].HeaderText = "条码";
            grdSub.Columns[HSno2Col].HeaderText = "序号";
            grdSub.Columns[HMaterID2Col].HeaderText = "物料ID";
            grdSub.Columns[HMaterNumber2Col].HeaderText = "物料代码";
            grdSub.Columns[HMaterName2Col].HeaderText = "物料名称";
            grdSub.Columns[HMaterModel2Col].HeaderText = "规格型号";
            grdSub.Columns[HBatchNo2Col].HeaderText = "批号";
            grdSub.Columns[HUnitID2Col].HeaderText = "单位ID";
            grdSub.Columns[HUnitNumber2Col].HeaderText = "单位代码";
            grdSub.Columns[HUnitName2Col].HeaderText = "单位名称";
            grdSub.Columns[HQty2Col].HeaderText = "数量";
            grdSub.Columns[HSourceInterIDCol].HeaderText = "源单主ID";
            grdSub.Columns[HSourceEntryIDCol].HeaderText = "源单子ID";
            grdSub.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdSub.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdSub.Columns[HMaterID2Col].Visible = false;
            grdSub.Columns[HUnitID2Col].Visible = false;

        }
        /// <summary>
        /// Only sTag 0 does anything. The box count is the quantity divided by the minimum pack
        /// quantity, rounded up: 25 over 10 gives 2.5 and stores 3. A zero or blank minimum pack
        /// quantity stores 0 instead of dividing.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)//未计入最小包装数之前计算箱数 
            {
                double BQty = 0;
                if (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMinQtyCol].Value) == 0)
                    BQty = 0;
                else
                    BQty = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value) / ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMinQtyCol].Value);
                BQty = Math.Ceiling(BQty);
                grdMain.Rows[sRow].Cells[HBQtyCol].Value =BQty;
                
            }
           
        }

      

       
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clearing the department text resets its Tag to "0", so Sub_AllowSave sees no department;
        /// a picker cancel relies on this, because it clears the text.
        /// </summary>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Length == 0)
            {
                txtHDeptID.Tag = "0";
            }
        }
        /// <summary>
        /// Refuses edits to the material number and unit ID columns. Any other column is accepted,
        /// marks its row with "*" in the tag column and clears oSumGrid.EditStatus.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int sRow = oCell.Row;
            int sCol = oCell.Col;
            if (sCol == HMaterNumberCol)
            {
                return false;
            }
            if (sCol == HUnitIDCol)
            {
                return false;
            }
            grdMain.Rows[sRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;

            return true;
        }
        /// <summary>
        /// A row counts as empty according to its material ID column, so rows with a name but no ID
        /// are treated as empty.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }
        /// <summary>
        /// Visits every column index of the row but checks nothing, and returns true for any row.
        /// </summary>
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

        /// <summary>
        /// Does nothing unless the bill is in add or edit mode. It then flags oSumGrid as editing;
        /// F6 and F7 are recognised, but their cases take no action.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Process_View oGy_Process_View = new ClsGy_Process_View();
            ClsK3_Employee_View oK3_Employee_View = new ClsK3_Employee_View();
            ClsK3_Material_View oK3_Material_View = new ClsK3_Material_View();
            ClsK3_Unit_View oK3_Unit_View = new ClsK3_Unit_View();
            ClsGy_Source_View oGy_Source_View = new ClsGy_Source_View();
            if (grdStatus == false)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F6:
                    break;
                case (int)Keys.F7:
                    break;
            }
        }

        /// <summary>
        /// Only the production task order source type opens the selector. It is called with an
        /// empty filter, and grdMain is refilled only when the selector returns true.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (cmbSourceBillType.Text.Trim()=="生产任务单")
            {
            string sWhere = "";
             DAL.Cls_S_K3_ICMOList CFrm = new Cls_S_K3_ICMOList();
             if (CFrm.Refresh(sWhere))
                {
                        FillSelectData(CFrm.oBillSelectColl);
                    }
                }
            }
        
        /// <summary>
        /// Rebuilds the grid layout and then adds one row per selected item whose BillType is "85",
        /// filling it from h_v_K3_ICMOList by main and sub ID. Changelock is set around the fill
        /// and cleared before the final SetSumGrid.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
           
            DataSet ds1;
            SQLHelper.ClsCN ocn = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;

            //清空原始单据表格

            initGrid();

            int i = -1;
            foreach (BillSelect oBillSelect in oList)
            {
                i++;
                if (oBillSelect.BillType == "85")
                {

                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    // The IDs are concatenated straight into the query; each item's query is
                    // expected to return at least one row, because Sub_WriteInForm reads Rows[0].
                    ds1 = ocn.RunProcReturn("select * from h_v_K3_ICMOList where hmainid=" + oBillSelect.BillMainID + " and hsubid=" + oBillSelect.BillSubID, "h_v_K3_ICMOList");
                    Sub_WriteInForm(ds1.Tables[0], i);
                }
            }
            oSumGrid.Changelock = false;

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Copies the first result row into grid row i by the view's column names. Sub ID, minimum
        /// pack quantity and box count are not written here; the box count appears only after
        /// RowCount runs on a quantity or pack-size edit.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]);
            grdMain.Rows[i].Cells[HMainIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
         
            grdMain.Rows[i].Cells[HBillNoCol].Value = oTable.Rows[0]["任务单号"].ToString();
            grdMain.Rows[i].Cells[HBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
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
        /// On confirm, the group name goes to Text and its item ID goes to Tag as text; on cancel,
        /// only the Text is blanked.
        /// </summary>
        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            ClsGy_Group_View GroupID_View = new ClsGy_Group_View ();
            if (GroupID_View.RefreshView())
            {
                txtHGroupID.Text = GroupID_View.oModel.HName;
                txtHGroupID.Tag = GroupID_View.oModel.HItemID.ToString();
            }
            else
            {
                txtHGroupID.Text = "";
            }
        }

        /// <summary>
        /// On cancel the text is blanked, which fires txtHDeptID_TextChanged and resets the Tag to
        /// "0".
        /// </summary>
        private void cmdHDeptID_Click_1(object sender, EventArgs e)
        {
            ClsK3_Department_View oK3_Department_View = new ClsK3_Department_View();
            if (oK3_Department_View.RefreshView())
            {
                txtHDeptID.Text = oK3_Department_View.oModel.HName;
                txtHDeptID.Tag = oK3_Department_View.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        /// <summary>
        /// Same picker pattern for the employee: the name goes to Text and the item ID to Tag, and
        /// a cancel blanks the Text.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsK3_Employee_View oEmployee_View = new ClsK3_Employee_View();
            if (oEmployee_View.RefreshView())
            {
                txtHEmpID.Text = oEmployee_View.oModel.HName;
                txtHEmpID.Tag = oEmployee_View.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
        }

      

        /// <summary>
        /// The edit is cancelled whenever Xt_BaseBillFun.AllowEdit returns true for the current
        /// column and mode.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol) == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// An edit to quantity or minimum pack quantity recalculates that row's box count. The
        /// KeyDown hook added in EditingControlShowing is then removed so the next edit starts
        /// clean.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (e.ColumnIndex ==HMinQtyCol)
            {
                RowCount(e.RowIndex, 0);
            }
            if (e.ColumnIndex ==HQtyCol)
            {
                RowCount(e.RowIndex, 0);
            }
           
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
              
      

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (grdStatus == false)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
                return;
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Hooks KeyDown only for text box editors, so Sub_GridKey sees the keys typed while a text
        /// cell is being edited.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
            
        }

        /// <summary>
        /// Passes the raw key value with the current row and column; Sub_GridKey ignores it outside
        /// add or edit mode.
        /// </summary>
        private void EditingControl_KeyDown(Object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Keeps grdSum's columns lined up with grdMain after horizontal scrolling, then redraws
        /// the current row marker.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// Lets the user pick a print template for this bill name, and previews only when the
        /// dialog ends with OK.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oForm = new Gy_OpenTmp();
            oForm.sBillName = ModName;
            oForm.sBillModel = ModCaption;
            oForm.ShowDialog();
            if (oForm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oForm.sOpenTmp);
               Report.PrintPreview(true);
            }
        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object per preview means the two event handlers below are attached once
            // to each fresh instance.
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        #region 报表预览
        /// <summary>
        /// Fills header fields by name from the form's controls before each record is posted; the
        /// date uses DateTime's default string form.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            //通过报表的FieldByName属性找到指定的字段，并赋值
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("内部单据号").AsString = txtHInnerBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;

        }

        /// <summary>
        /// Hands grdMain, the hidden grdPrint and the material ID column to the shared utility,
        /// which supplies the report's detail records.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {

            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HMaterIDCol);
            
        }

      
        #endregion

        /// <summary>
        /// Uses grdSub's column index against oSumGrid, which Load bound to grdMain, so the same
        /// index rule is applied to the barcode grid.
        /// </summary>
        private void grdSub_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdSub.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol) == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Box count recomputation uses the same row index on grdMain, although the edit happened
        /// in grdSub; a barcode row past the order lines has no such grdMain row.
        /// </summary>
        private void grdSub_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // For example, an edit in barcode row 5 while grdMain has 2 rows skips the box count
            // recalculation.
            if (e.RowIndex < grdMain.Rows.Count)
                RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

    }
}
