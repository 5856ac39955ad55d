/*
 * Edits one sales outbound bill at a time. Toolbar clicks go to Sub_* methods that load, add,
 * edit, save, check, close, void and delete the bill through two DAL.ClsKf_SellOutBill_K3 objects:
 * BillOld for the bill on screen and BillNew for the one being written. BillStatus (Browse, Add,
 * SaveEdit) is the shared state that Sub_OperStatus reads to enable buttons and lock or unlock the
 * header and grid, and actions that change it call Sub_OperStatus directly or through
 * Sub_ShowBill. Header pickers keep each chosen ID in a text box Tag and its name in Text. The
 * grid keeps IDs in hidden columns addressed by the *Col constants, and saving reads both back
 * into the model.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


using grproLib;
using Pub_Class;
using DBUtility;
using Model;
using DAL;
using BLL;
using SQLHelper;
using Pub_Control;


namespace WarM
{
public partial class Kf_SellOutBill_K3 : System.Windows.Forms.Form
{
    #region  窗体组件
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolStrip Tool;
    private System.Windows.Forms.ToolStripButton yl;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton xz;
    private System.Windows.Forms.ToolStripButton xg;
    private System.Windows.Forms.ToolStripButton sc;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripButton bc;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton fq;
    private System.Windows.Forms.ToolStripButton sh;
    private System.Windows.Forms.ToolStripButton qsh;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripButton gb;
    private System.Windows.Forms.ToolStripButton hf;
    private System.Windows.Forms.ToolStripButton zf;
    private System.Windows.Forms.ToolStripButton zc;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.TextBox txtFDeptID;
    private System.Windows.Forms.Label label4;
    private Panel P1;
    private Panel panel2;
    private Label txtFMaker;
    private Label label8;
    private Label txtFUpDateDate;
    private Label label23;
    private Label txtFUpDater;
    private Label label21;
    private Label txtFCloseDate;
    private Label label19;
    private Label txtFCloseMan;
    private Label label17;
    private Label txtFCheckDate;
    private Label label15;
    private Label txtFChecker;
    private Label label13;
    private Label txtFMakeDate;
    private Label label11;
    private Label txtFDeleteDate;
    private Label label25;
    private Label txtFDeleteMan;
    private Label label27;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.ToolStripButton AddRow;
    private System.Windows.Forms.ToolStripButton DelRow;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private DateTimePicker dtpFDate;
    private Label label9;
    private GroupBox gbUp;
    private ToolStripButton fz;
    private ToolStripSeparator toolStripSeparator9;
    private ToolStripButton tc;
    private TextBox txtFNote;
    private Label label20;
    private ToolStripSeparator toolStripSeparator12;
    private ToolStripButton mrlk;
    private ToolStripSeparator toolStripSeparator11;
    private ToolStripButton bclk;
    private ToolStripSeparator toolStripSeparator10;
    private Button cmdFDeptID;
    private Label label6;
    private TextBox txtFExplanation;
    private Panel p3;
    private DataGridView grdMain;
    private Label label2;
    private TextBox txtFBillNo;
    private Button cmdFSupplyID;
    private Label label1;
    private TextBox txtFSupplyID;
    private Button cmdFDCStockID;
    private Label label7;
    private TextBox txtFDCStockID;
    private Button cmdFFManagerID;
    private Label label10;
    private TextBox txtFFManagerID;
    private Button cmdFSManagerID;
    private Label label5;
    private TextBox txtFSManagerID;
    private Button cmdSourceBillNo;
    private TextBox txtSourceBillNo;
    private Label label14;
    private ComboBox cmbSourceBillType;
    private Label label12;
    private ToolStripButton dy;
    private DataGridView grdPrint;
    private Button cmdFManagerID;
    private Label label16;
    private TextBox txtFManagerID;
    private Button cmdFEmpID;
    private Label label3;
    private TextBox txtFEmpID;
    private Label label18;
    private TextBox txtFFetchAdd;
    private Panel panel3;
    private PictureBox pic1;
    private Label lblCaption;
    private Panel panel5;
    private Panel panel4;
    private DataGridView grdSum;
    private ToolStripButton file;
    private ToolStripButton tm;
    private ToolStripSeparator toolStripSeparator13;
    #endregion

    #region 属强定义

        /// <summary>
        /// Set to true after each check, close, void, delete or save attempt that reaches the DAL,
        /// including a failed delete; nothing in this form sets it back to false.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Number of the warehouse last chosen with the header warehouse picker; the cancel path
        /// empties it.
        /// </summary>
        public string FDCStockNumber;
        /// <summary>
        /// Column indexes into grdMain. initGrid sets ColumnCount to 34, so 0 to 33 are valid, and
        /// nearly every cell access in this form goes through these names rather than raw numbers.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short FItemIDCol = 2;
        public const short FItemNumberCol = 3;
        public const short FItemNameCol = 4;
        public const short FItemModelCol = 5;
        public const short FUnitIDCol = 6;
        public const short FUnitNumberCol = 7;
        public const short FUnitNameCol = 8;
        public const short FSecUnitIDCol = 9;
        public const short FSecUnitNumberCol = 10;
        public const short FSecUnitNameCol = 11;
        public const short FSecCoefficientCol = 12;
        public const short FBatchNoCol = 13;
        public const short FQtyCol = 14;
        public const short FQtyMustCol = 15;
        public const short FAuxQtyCol = 16;
        public const short FAuxQtyMustCol = 17;
        public const short FSecQtyCol = 18;
        public const short FAuxPriceCol = 19;
        public const short FAuxPlanPriceCol = 20;
        public const short FAmountCol = 21;
        public const short FPlanAmountCol = 22;
        public const short FDCStockIDCol = 23;
        public const short FDCStockNumberCol = 24;
        public const short FDCStockNameCol = 25;
        public const short FDCSPIDCol = 26;
        public const short FDCSPNumberCol = 27;
        public const short FDCSPNameCol = 28;
        public const short FNoteCol = 29;
        public const short FSourceInterIDCol = 30;
        public const short FSourceEntryIDCol = 31;
        public const short FSourceBillNoCol = 32;
        public const short FSourceTranTypeCol = 33;
        /// <summary>
        /// Rebuilt from the screen on each save, so it only carries data between the start and end
        /// of one Sub_SaveBill call.
        /// </summary>
        public DAL.ClsKf_SellOutBill_K3 BillNew = new DAL.ClsKf_SellOutBill_K3();
        /// <summary>
        /// The bill being shown. Its omodel.HInterID is the key that every check, close, void,
        /// delete and reload call passes to the DAL.
        /// </summary>
        public DAL.ClsKf_SellOutBill_K3 BillOld = new DAL.ClsKf_SellOutBill_K3();

    /// <summary>
    /// Read by Sub_OperStatus, Sub_SaveBill, Sub_AbandonBill and the startup timer; Browse means
    /// read-only, while Add and SaveEdit unlock editing.
    /// </summary>
    public Pub_Class.ClsPub.Enum_BillStatus  BillStatus;
    public long KeyID;
    /// <summary>
    /// True only in Add and SaveEdit. It gates cell editing, key handling and cell-leave totals in
    /// the grid.
    /// </summary>
    public bool grdStatus;
    /// <summary>
    /// Replaced by Sub_SetReport before each preview or print.
    /// </summary>
    private grproLib.GridppReport Report;

    /// <summary>
    /// Shared grid helper that links grdMain to its footer grid grdSum. Load assigns both grids
    /// before the timer first builds the grid.
    /// </summary>
    ClsGridViewSum oSumGrid = new ClsGridViewSum();
  
    #endregion

    #region 单据打印变量
    /// <summary>
    /// Base file name of the report template that Sub_SetReport loads from the Tmp folder under the
    /// application path.
    /// </summary>
    public const string ModName = "21";
    public const string ModCaption = "销售出库单";
    #endregion

    #region 窗体代码
    public Kf_SellOutBill_K3()
    {
        InitializeComponent();
    }

    private void Total()
    {
        // Recomputes the footer totals through the shared grid helper.
        oSumGrid.Total();
    }
    #endregion

    #region 单据功能代码
    /// <summary>
    /// This clears only the direct children of gbUp. Controls in other panels, such as the
    /// source-type combo, are untouched. Text box Tags are reset to "0" together with their text,
    /// so no picker keeps an old ID.
    /// </summary>
    public void Sub_ClearBill()
    {

        foreach (Control oControl in gbUp.Controls)
        {
            switch (oControl.GetType().Name)
            {
                case "ListBox":
                    ((System.Windows.Forms.ListBox)oControl).Items.Clear();
                    break;
                case "CheckBox":
                    ((System.Windows.Forms.CheckBox)oControl).Checked = false;
                    break;
                case "RadioButton":
                    break;
                case "ComboBox":
                    ((ComboBox)oControl).SelectedIndex = 0;
                    break;
                case "TextBox":
                    ((TextBox)oControl).Text = "";
                    ((TextBox)oControl).Tag = "0";
                    break;
                case "DateTimePicker":
                    ((DateTimePicker)oControl).Value = System.DateTime.Today;
                    break;
                default:
                    break;
            }
        }
        // The other audit labels are blanked so that Sub_OperStatus, which reads their text,
        // treats the cleared form as an unchecked, open, non-voided bill.
        txtFMaker.Text = Pub_Class.ClsPub.CurUserName;
        txtFMakeDate.Text = "";

        txtFChecker.Text = "";
        txtFCheckDate.Text = "";

        txtFCloseMan.Text = "";
        txtFCloseDate.Text = "";

        txtFDeleteMan.Text = "";
        txtFDeleteDate.Text = "";

        txtFUpDater.Text = "";
        txtFUpDateDate.Text = "";

        // Rebuilding the grid empties all detail rows and reapplies headers and column lists.
        initGrid();
    }

    /// <summary>
    /// Refuses to edit a checked bill. The check uses a fresh reload by internal ID rather than the
    /// screen's checker label, but the reload is not redisplayed.
    /// </summary>
    private void Sub_EditBill()
    {
        string Err = "";
        if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Err))
        {
            MessageBox.Show("此单据有错误！", "提示");
            return;
        }
        if (BillOld.omodel.HChecker != "")
        {
            MessageBox.Show("此单据已经被审核，不允许修改", "提示");
            return;
        }

        // SaveEdit unlocks the header and grid through Sub_OperStatus; the updater label shows the
        // current user until the save.
        BillStatus = ClsPub.Enum_BillStatus.SaveEdit;
        Sub_OperStatus();
        txtFUpDater.Text = Pub_Class.ClsPub.CurUserName;
        // The bill number stays fixed while editing, so a save keeps the number the record already
        // has.
        txtFBillNo.Enabled = false;

    }
    /// <summary>
    /// Allows deletion only for an unchecked bill whose maker name equals the current user name,
    /// after the user confirms.
    /// </summary>
    private void Sub_DeleteBill()
    {

        if (BillOld.omodel.HChecker != "")
        {
            MessageBox.Show("此单据已经被审核，不允许删除", "提示");
            return;
        }
        if (BillOld.omodel.HMaker != Pub_Class.ClsPub.CurUserName)
        {
            MessageBox.Show("只能删除自己的单据", "提示");
            return;
        }
        if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
        {
            if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                // BillChange is raised even when the DAL reports failure, and the form stays on
                // the same bill.
                BillChange = true;
                MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }

            BillChange = true;
            MessageBox.Show("删除成功", "提示");
            // After deletion the form moves to a neighbour. Sub_Next and Sub_Prev search relative
            // to the number still shown in txtFBillNo, and the HInterID tests treat 0 as "nothing
            // loaded". If neither direction finds a bill, the form is cleared and left in Browse.
            BillOld = new DAL.ClsKf_SellOutBill_K3();
            Sub_Next();
            if (BillOld.omodel.HInterID == 0)
            {
                Sub_Prev();
            }
            if (BillOld.omodel.HInterID == 0)
            {
                Sub_ClearBill();
            }
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            Sub_OperStatus();
        }
    }

    private void bclk_Click(object sender, EventArgs e)
    {
        // Stores the current grdMain column layout under this form's name; mrlk restores the
        // default layout.
        Xt_BaseBillFun.SaveGrid(grdMain,this.Name);
    }

    private void AddRow_Click(object sender, EventArgs e)
    {
        oSumGrid.Sub_AddRow();
    }
    private void DelRow_Click(object sender, EventArgs e)
    {
        oSumGrid.Sub_DelRow();
    }

    private void mrlk_Click(object sender, EventArgs e)
    {
        Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);
    }
    private void grdMain_LeaveCell(object sender, EventArgs e)
    {
        oSumGrid.LeaveCell();
    }
    /// <summary>
    /// Acts only in Add or SaveEdit. After confirmation it discards the screen by jumping to the
    /// first bill, or to a new bill when none exist, not back to the bill that was being edited.
    /// </summary>
    private void Sub_AbandonBill()
    {
        if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.SaveEdit)
        {
            if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                Sub_First();
            }
        }
    }

    /// <summary>
    /// Underlines each audit label with a one-pixel gray line in panel2's coordinates, since the
    /// labels are panel2 children. For txtFMaker at Left 71, Top 13, Width 98, Height 15, the line
    /// runs from (71,28) to (169,28).
    /// </summary>
    private void Kf_SellOutBill_K3_Paint(object sender, PaintEventArgs e)
    {
        System.Drawing.Graphics grfx = panel2.CreateGraphics();
        Pen p = new Pen(System.Drawing.Color.Gray);
        p.Width = (float)1.0;
        //制单人
        grfx.DrawLine(p, new Point(txtFMaker.Left, txtFMaker.Top + txtFMaker.Height), new Point(txtFMaker.Left + txtFMaker.Width, txtFMaker.Top + txtFMaker.Height));
        //制单日期
        grfx.DrawLine(p, new Point(txtFMakeDate.Left, txtFMakeDate.Top + txtFMakeDate.Height), new Point(txtFMakeDate.Left + txtFMakeDate.Width, txtFMakeDate.Top + txtFMakeDate.Height));
        //审核人
        grfx.DrawLine(p, new Point(txtFChecker.Left, txtFChecker.Top + txtFChecker.Height), new Point(txtFChecker.Left + txtFChecker.Width, txtFChecker.Top + txtFChecker.Height));
        //审核日期
        grfx.DrawLine(p, new Point(txtFCheckDate.Left, txtFCheckDate.Top + txtFCheckDate.Height), new Point(txtFCheckDate.Left + txtFCheckDate.Width, txtFCheckDate.Top + txtFCheckDate.Height));
        //关闭人
        grfx.DrawLine(p, new Point(txtFCloseMan.Left, txtFCloseMan.Top + txtFCloseMan.Height), new Point(txtFCloseMan.Left + txtFCloseMan.Width, txtFCloseMan.Top + txtFCloseMan.Height));
        //关闭日期
        grfx.DrawLine(p, new Point(txtFCloseDate.Left, txtFCloseDate.Top + txtFCloseDate.Height), new Point(txtFCloseDate.Left + txtFCloseDate.Width, txtFCloseDate.Top + txtFCloseDate.Height));
        //作废人
        grfx.DrawLine(p, new Point(txtFDeleteMan.Left, txtFDeleteMan.Top + txtFDeleteMan.Height), new Point(txtFDeleteMan.Left + txtFDeleteMan.Width, txtFDeleteMan.Top + txtFDeleteMan.Height));
        //作废日期
        grfx.DrawLine(p, new Point(txtFDeleteDate.Left, txtFDeleteDate.Top + txtFDeleteDate.Height), new Point(txtFDeleteDate.Left + txtFDeleteDate.Width, txtFDeleteDate.Top + txtFDeleteDate.Height));
        //修改人
        grfx.DrawLine(p, new Point(txtFUpDater.Left, txtFUpDater.Top + txtFUpDater.Height), new Point(txtFUpDater.Left + txtFUpDater.Width, txtFUpDater.Top + txtFUpDater.Height));
        //修改日期
        grfx.DrawLine(p, new Point(txtFUpDateDate.Left, txtFUpDateDate.Top + txtFUpDateDate.Height), new Point(txtFUpDateDate.Left + txtFUpDateDate.Width, txtFUpDateDate.Top + txtFUpDateDate.Height));
    }

    private void Sub_ControlLocation()
    {
    }
    /// <summary>
    /// The grid helper must know both grids and the serial-number column before the timer tick
    /// calls initGrid and Total. timer1 is enabled in the designer, so its first tick follows this
    /// Load.
    /// </summary>
    private void Kf_SellOutBill_K3_Load(object sender, EventArgs e)
    {
        dtpFDate.Value = System.DateTime.Today;

        oSumGrid.NoCol = HSnoCol;
        oSumGrid.ogrdMain = this.grdMain;
        oSumGrid.oGridsum = this.grdSum;

        this.Text = ModCaption;
        lblCaption.Text = ModCaption;
    }

    /// <summary>
    /// Starts from a fresh BillOld. If no bill can be found, the form opens in Add mode with a new
    /// bill number.
    /// </summary>
    private void Sub_First()
    {
        BillStatus = ClsPub.Enum_BillStatus.Browse;
        BillOld = new DAL.ClsKf_SellOutBill_K3();
        if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
        {
            Sub_ShowBill();
        }
        else
        {
            Sub_AddBill();
        }
    }

    /// <summary>
    /// Searches relative to the bill number on screen. When there is no earlier bill, the screen is
    /// left as is, although BillStatus is still set to Browse.
    /// </summary>
    private void Sub_Prev()
    {
        BillStatus = ClsPub.Enum_BillStatus.Browse;
        if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtFBillNo.Text))
        {
            Sub_ShowBill();
        }
    }

    private void Sub_Next()
    {
        BillStatus = ClsPub.Enum_BillStatus.Browse;
        if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtFBillNo.Text))
        {
            Sub_ShowBill();
        }
    }

    /// <summary>
    /// Unlike Sub_Prev and Sub_Next, this resets BillOld first. When no bill exists, nothing is
    /// redisplayed.
    /// </summary>
    private void Sub_Last()
    {
        BillStatus = ClsPub.Enum_BillStatus.Browse;
        BillOld = new DAL.ClsKf_SellOutBill_K3();
        if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
        {
            Sub_ShowBill();
        }
    }

    /// <summary>
    /// On success, the checker label is filled before Sub_OperStatus runs, because that method
    /// decides button state from the label text. The date comes from whatever BillOld.omodel holds
    /// after CheckBill.
    /// </summary>
    private void Sub_CheckBill()
    {
        if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
        {
            BillChange = true;
            txtFChecker.Text = Pub_Class.ClsPub.CurUserName;
            txtFCheckDate.Text = BillOld.omodel.HCheckDate;
            Sub_OperStatus();
        }
        else
        {
            MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
    }

    /// <summary>
    /// Clearing the checker label moves Sub_OperStatus back to the unchecked button set.
    /// </summary>
    private void Sub_AbandonCheck()
    {
        if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
        {
            BillChange = true;
            txtFChecker.Text = "";
            txtFCheckDate.Text = "";
            Sub_OperStatus();
        }
        else
        {
            MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
    }

    /// <summary>
    /// A non-empty close label puts Sub_OperStatus into its closed branch, which shows the closed
    /// stamp and enables only restore.
    /// </summary>
    private void Sub_CloseBill()
    {
        if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
        {
            BillChange = true;
            txtFCloseMan.Text = Pub_Class.ClsPub.CurUserName;
            txtFCloseDate.Text = BillOld.omodel.HCloseDate;
            Sub_OperStatus();
        }
        else
        {
            MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
    }

    /// <summary>
    /// Clears the close labels, so Sub_OperStatus falls back to the checked-but-open state.
    /// </summary>
    private void Sub_Cancel()
    {
        if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
        {
            BillChange = true;
            txtFCloseMan.Text = "";
            txtFCloseDate.Text = "";
            Sub_OperStatus();
        }
        else
        {
            MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
    }

    /// <summary>
    /// Filling the delete labels makes Sub_OperStatus disable editing, checking and closing and
    /// show the voided stamp.
    /// </summary>
    private void Sub_Cancelltion()
    {
        if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
        {
            BillChange = true;
            txtFDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
            txtFDeleteDate.Text = BillOld.omodel.HDeleteDate;
            Sub_OperStatus();
        }
        else
        {
            MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
    }

    /// <summary>
    /// Clears the void labels so that void becomes available again and restore becomes unavailable.
    /// </summary>
    private void Sub_AbandonCancelltion()
    {
        if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
        {
            BillChange = true;
            txtFDeleteMan.Text = "";
            txtFDeleteDate.Text = "";
            Sub_OperStatus();
        }
        else
        {
            MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
    }

    private void xz_Click(object sender, System.EventArgs e)
    {
        Sub_AddBill();
    }

    private void xg_Click(object sender, System.EventArgs e)
    {
        Sub_EditBill();
    }

    private void sc_Click(object sender, System.EventArgs e)
    {
        Sub_DeleteBill();
    }

    private void bc_Click(object sender, System.EventArgs e)
    {
        Sub_SaveBill();
    }

    private void fq_Click(object sender, System.EventArgs e)
    {
        Sub_AbandonBill();
    }

    private void sh_Click(object sender, System.EventArgs e)
    {
        Sub_CheckBill();
    }

    private void qsh_Click(object sender, System.EventArgs e)
    {
        Sub_AbandonCheck();
    }

    private void gb_Click(object sender, System.EventArgs e)
    {
        Sub_CloseBill();
    }

    private void hf_Click(object sender, System.EventArgs e)
    {
        Sub_Cancel();
    }

    private void zf_Click(object sender, System.EventArgs e)
    {
        Sub_Cancelltion();
    }

    private void zc_Click(object sender, System.EventArgs e)
    {
        Sub_AbandonCancelltion();
    }

    private void sz_Click(object sender, System.EventArgs e)
    {
        Sub_First();
    }

    private void syz_Click(object sender, System.EventArgs e)
    {
        Sub_Prev();
    }

    private void xyz_Click(object sender, System.EventArgs e)
    {
        Sub_Next();
    }

    private void mz_Click(object sender, System.EventArgs e)
    {
        Sub_Last();
    }

    private void tc_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    private void Kf_SellOutBill_K3_Resize(object sender, System.EventArgs e)
    {
        Sub_ControlLocation();
    }

    /// <summary>
    /// Enabling or disabling gbUp switches every header control at once. Grid editing is gated
    /// separately by grdStatus, so only the grid colour changes here.
    /// </summary>
    private void Sub_LrtextStatus(bool TextEnabled)
    {

        switch (TextEnabled)
        {
            case true:
                gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor;
                break;
            case false:
                gbUp.Enabled = false;
                grdMain.BackColor = ClsPub.ViewColor;
                break;
        }
    }

    /// <summary>
    /// Keeps the header and rows on screen but switches to Add with a fresh bill number, new maker
    /// and server make date. Because the status is Add, the next save calls AddBill and creates a
    /// separate record.
    /// </summary>
    private void Sub_CopyBill()
    {
        BillStatus = ClsPub.Enum_BillStatus.Add;
        Sub_OperStatus();
        ClsCNK3 cn = new ClsCNK3();
        // Takes the next bill number for this bill type from the K3 connection.
        txtFBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType,cn);
        txtFBillNo.Enabled = true;
        txtFBillNo.Focus();

        txtFMaker.Text = Pub_Class.ClsPub.CurUserName;
        txtFMakeDate.Text = Pub_Class.ClsPub.GetServerDate();

        txtFChecker.Text = "";
        txtFCloseDate.Text = "";

        txtFCloseMan.Text = "";
        txtFCloseDate.Text = "";

        txtFDeleteMan.Text = "";
        txtFDeleteDate.Text = "";

        txtFUpDater.Text = "";
        txtFUpDateDate.Text = "";

    }
    private void fz_Click(object sender, EventArgs e)
    {
        Sub_CopyBill();
    }

    /// <summary>
    /// Disables itself first so it runs once after Load. In Browse it shows the bill BillOld points
    /// at; any other status starts a new bill. The sum grid is set up only after the grid has been
    /// built by one of those paths.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
        timer1.Enabled = false;
        Sub_ControlLocation();
        if (BillStatus == ClsPub.Enum_BillStatus.Browse)
        {
            Sub_ShowBill();
        }
        else
        {
            Sub_AddBill();
        }
        Xt_BaseBillFun.SetSumGrid( oSumGrid);

    }

    private void Kf_SellOutBill_K3_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Saves the column layout on every close, so widths set by the user persist without
        // pressing bclk.
        BillStatus = ClsPub.Enum_BillStatus.Add;
        Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
    }

    #endregion

    #region 公共函数
    /// <summary>
    /// Both bill objects are replaced so that no earlier HInterID reaches the save. Sub_OperStatus
    /// runs before the clear, so the header is already enabled when text boxes and the grid are
    /// reset.
    /// </summary>
    private void Sub_AddBill()
    {

        BillNew = new DAL.ClsKf_SellOutBill_K3();
        BillOld = new DAL.ClsKf_SellOutBill_K3();


        BillStatus = ClsPub.Enum_BillStatus.Add;
        Sub_OperStatus();
        Sub_ClearBill();
        ClsCNK3 cn = new ClsCNK3();
        txtFBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType,cn); 
        txtFBillNo.Enabled = true;
        txtFBillNo.Focus();
    }

    /// <summary>
    /// Maps BillStatus to toolbar, header and grid state. In Browse the decision rests on the audit
    /// labels, not on BillOld. For example, checker "A" with an empty closer gives the checked
    /// branch: un-check and close enabled, edit and delete disabled, and the Checked stamp shown.
    /// </summary>
    public void Sub_OperStatus()
    {
        switch (BillStatus)
        {
            case ClsPub.Enum_BillStatus.Browse:
                yl.Enabled = true;
                xz.Enabled = true;
                xg.Enabled = true;
                sc.Enabled = true;

                AddRow.Enabled = false;
                DelRow.Enabled = false;
                bc.Enabled = false;
                fq.Enabled = false;

                tc.Enabled = true;

                fz.Enabled = true;

                // An empty checker label is the unchecked case, whatever the close label says.
                if (txtFChecker.Text.Trim() == "")
                {
                    //未审核
                    sh.Enabled = true;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = false;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;

                }
                else if (txtFCloseMan.Text.Trim() == "" && txtFChecker.Text.Trim() != "")
                {
                    //审核未关闭
                    sh.Enabled = false;
                    qsh.Enabled = true;
                    gb.Enabled = true;
                    hf.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    pic1.Visible = true;
                    // Image.FromFile throws FileNotFoundException when the stamp image is absent
                    // under the Pic folder.
                    pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath+"/Pic/Checked.jpg");
                
                }
                else
                {
                    //关闭
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = true;
                    xg.Enabled = false;
                    sc.Enabled = false;

                    pic1.Visible = true;
                    pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                }

                // The void test runs after the check/close branch and overrides it, so a voided
                // bill has only restore-from-void enabled among the state buttons.
                if (txtFDeleteMan.Text.Trim() == "")
                {
                    zf.Enabled = true;
                    zc.Enabled = false;
                }
                else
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
                    pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                }
                // Browse locks the header and paints the grid in the view colour; grdStatus false
                // also blocks cell edits.
                Sub_LrtextStatus(false);

                grdStatus = false;
                break;
            // Add and SaveEdit set the same state. sh, qsh, gb, hf, zf, zc and fz are hidden in
            // the designer, so enabling or disabling them has no visible effect while they stay
            // hidden.
            case ClsPub.Enum_BillStatus.Add:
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
                tc.Enabled = true;
                Sub_LrtextStatus(true);

                grdStatus = true;
                fz.Enabled = false;
                pic1.Visible = false;
                pic1.Image = null;
                break;
            case ClsPub.Enum_BillStatus.SaveEdit:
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
                tc.Enabled = true;
                Sub_LrtextStatus(true);

                grdStatus = true;
                fz.Enabled = false;
                pic1.Visible = false;
                pic1.Image = null;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Replaces the detail rows with one row per barcode record from the dataset's first table. It
    /// looks up material, unit and warehouse names by ID, copies HQty into both quantity columns,
    /// and zeroes price and amount. BillStatus is left unchanged.
    /// </summary>
    public void Sub_ShowBarCode(System.Data.DataSet ds)
    {
        DAL.ClsK3_Employee_View eEmployee_View = new DAL.ClsK3_Employee_View();
        DAL.ClsK3_Department_View eDepartment_View = new DAL.ClsK3_Department_View();
        DAL.ClsK3_Supplier_View eSupplier_View = new DAL.ClsK3_Supplier_View();
        DAL.ClsK3_Warehouse_View eWarehouse_View = new DAL.ClsK3_Warehouse_View();
        DAL.ClsK3_Material_View eMaterial_View = new DAL.ClsK3_Material_View();
        DAL.ClsK3_Unit_View eUnit_View0 = new DAL.ClsK3_Unit_View();
        DAL.ClsK3_Unit_View eUnit_View1 = new DAL.ClsK3_Unit_View();
        DAL.ClsGy_Property_View eProperty_View = new DAL.ClsGy_Property_View();
        int i = 0;
        initGrid();
        for (i = 0; i < ds.Tables[0].Rows.Count; i++)
        {
            // Adds a row when the index reaches the last existing row. With three rows present
            // after initGrid, indexes 0 and 1 use existing rows and at index 2 the test 2 >= 2
            // adds a fourth, so a spare row stays below the data.
            if (i >= grdMain.RowCount - 1)
            {
                grdMain.Rows.Add();
            }

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[FItemIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HMaterID"]);
            if (eMaterial_View.GetInfoByID(ClsPub.isLong(ds.Tables[0].Rows[i]["HMaterID"])))
            {
                grdMain.Rows[i].Cells[FItemNumberCol].Value = eMaterial_View.omodel.HNumber;
                grdMain.Rows[i].Cells[FItemNameCol].Value = eMaterial_View.omodel.HName;
                grdMain.Rows[i].Cells[FItemModelCol].Value = eMaterial_View.omodel.HModel;
                // The unit ID is written only when the material is found. Otherwise the unit
                // lookup that follows reads the cell as it stands and falls into the blank branch.
                grdMain.Rows[i].Cells[FUnitIDCol].Value = eMaterial_View.omodel.HUnitID;
            }
            else
            {
                grdMain.Rows[i].Cells[FItemNumberCol].Value = "";
                grdMain.Rows[i].Cells[FItemNameCol].Value = "";
                grdMain.Rows[i].Cells[FItemModelCol].Value = "";
            }

            // Unit names come from the unit ID just taken from the material record, not from the
            // barcode data.
            if (eUnit_View0.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[FUnitIDCol].Value)))
            {
                grdMain.Rows[i].Cells[FUnitNumberCol].Value = eUnit_View0.omodel.HNumber;
                grdMain.Rows[i].Cells[FUnitNameCol].Value = eUnit_View0.omodel.HName;
            }
            else
            {
                grdMain.Rows[i].Cells[FUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[FUnitNameCol].Value = "";
            }

            grdMain.Rows[i].Cells[FDCStockIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HWHID"]);
            if (eWarehouse_View.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[FDCStockIDCol].Value)))
            {
                grdMain.Rows[i].Cells[FDCStockNumberCol].Value = eWarehouse_View.omodel.HNumber;
                grdMain.Rows[i].Cells[FDCStockNameCol].Value = eWarehouse_View.omodel.HName;
            }
            else
            {
                grdMain.Rows[i].Cells[FDCStockNumberCol].Value = "";
                grdMain.Rows[i].Cells[FDCStockNameCol].Value = "";
            }


            grdMain.Rows[i].Cells[FBatchNoCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HBatchNo"]);

            grdMain.Rows[i].Cells[FNoteCol].Value = "";

            // Barcode rows carry no price, so the price and amount cells start at 0 until edited;
            // editing a cell then recomputes the amount from quantity times price.
            grdMain.Rows[i].Cells[FAuxPriceCol].Value = 0;
            grdMain.Rows[i].Cells[FQtyCol].Value = ClsPub.isSingle(ds.Tables[0].Rows[i]["HQty"]);
            grdMain.Rows[i].Cells[FAuxQtyCol].Value = ClsPub.isSingle(ds.Tables[0].Rows[i]["HQty"]);
            grdMain.Rows[i].Cells[FAmountCol].Value = 0;

            grdMain.Rows[i].Cells[FSourceBillNoCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HSourceBillNo"]);
            grdMain.Rows[i].Cells[FSourceInterIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceInterID"]);
            grdMain.Rows[i].Cells[FSourceEntryIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceEntryID"]);
            grdMain.Rows[i].Cells[FSourceTranTypeCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceBillType"]);
        }
        Sub_OperStatus();
    }
    /// <summary>
    /// Reloads BillOld from storage by internal ID, clears the form, then fills the header and rows
    /// from the stored values. Sub_OperStatus runs last so that button state follows the audit
    /// labels just written.
    /// </summary>
    public void Sub_ShowBill()
    {

        DAL.ClsK3_Customer_View eCustomer_View = new DAL.ClsK3_Customer_View();
        DAL.ClsK3_Department_View eDepartment_View = new DAL.ClsK3_Department_View();
        DAL.ClsK3_Employee_View eEmployee_View = new DAL.ClsK3_Employee_View();
        DAL.ClsK3_Warehouse_View eWarehouse_View = new DAL.ClsK3_Warehouse_View();
        DAL.ClsK3_Material_View eMaterial_View = new DAL.ClsK3_Material_View();
        DAL.ClsK3_Unit_View eUnit_View = new DAL.ClsK3_Unit_View();

        if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
        {
            MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
            return;
        }
        Sub_ClearBill();

        if (eDepartment_View.GetInfoByID(BillOld.omodel.HDeptID))
        {
            // The Tag holds the ID that save reads back, and Text holds the display name. When a
            // lookup misses, only Text is cleared here; the Tag was already reset by Sub_ClearBill.
            txtFDeptID.Tag = eDepartment_View.omodel.HItemID.ToString().Trim();
            txtFDeptID.Text = eDepartment_View.omodel.HName;
        }
        else
        {
            txtFDeptID.Text = "";
        }



        if (eCustomer_View.GetInfoByID(BillOld.omodel.HSupID))
        {
            txtFSupplyID.Tag = eCustomer_View.omodel.HItemID.ToString().Trim();
            txtFSupplyID.Text = eCustomer_View.omodel.HName;
        }
        else
        {
            txtFSupplyID.Text = "";
        }

        // One employee view serves five fields. Each GetInfoByID call overwrites its omodel, so
        // every read has to come straight after its own lookup.
        if (eEmployee_View.GetInfoByID(BillOld.omodel.HKeeperID))
        {
            txtFSManagerID.Tag = eEmployee_View.omodel.HItemID.ToString().Trim();
            txtFSManagerID.Text = eEmployee_View.omodel.HName;
        }
        else
        {
            txtFSManagerID.Text = "";
        }

        if (eEmployee_View.GetInfoByID(BillOld.omodel.HSecManagerID))
        {
            txtFFManagerID.Tag = eEmployee_View.omodel.HItemID.ToString().Trim();
            txtFFManagerID.Text = eEmployee_View.omodel.HName;
        }
        else
        {
            txtFFManagerID.Text = "";
        }

        if (eWarehouse_View.GetInfoByID(BillOld.omodel.HWHID))
        {
            this.txtFDCStockID.Tag = eWarehouse_View.omodel.HItemID.ToString().Trim();
            this.txtFDCStockID.Text = eWarehouse_View.omodel.HName;
        }
        else
        {
            this.txtFDCStockID.Text = "";
        }

        if (eEmployee_View.GetInfoByID(BillOld.omodel.HManagerID))
        {
            txtFManagerID.Tag = eEmployee_View.omodel.HItemID.ToString().Trim();
            txtFManagerID.Text = eEmployee_View.omodel.HName;
        }
        else
        {
            txtFManagerID.Text = "";
        }
        if (eEmployee_View.GetInfoByID(BillOld.omodel.HEmpID))
        {
            txtFEmpID.Tag = eEmployee_View.omodel.HItemID.ToString().Trim();
            txtFEmpID.Text = eEmployee_View.omodel.HName;
        }
        else
        {
            txtFEmpID.Text = "";
        }


        // The audit labels are filled from the stored bill here, and Sub_OperStatus reads them at
        // the end to choose the check/close/void state.
        dtpFDate.Value = BillOld.omodel.HDate;
        txtFBillNo.Text = BillOld.omodel.HBillNo;
        txtFNote.Text = BillOld.omodel.HRemark;
        txtFFetchAdd.Text = BillOld.omodel.HAddress;
        txtFExplanation.Text = BillOld.omodel.HExplanation;

        txtFMaker.Text = BillOld.omodel.HMaker;
        txtFMakeDate.Text = BillOld.omodel.HMakeDate;

        txtFChecker.Text = BillOld.omodel.HChecker;
        txtFCheckDate.Text = BillOld.omodel.HCheckDate;

        this.txtFCloseMan.Text = BillOld.omodel.HCloseMan;
        this.txtFCloseDate.Text = BillOld.omodel.HCloseDate;

        this.txtFDeleteMan.Text = BillOld.omodel.HDeleteMan;
        this.txtFDeleteDate.Text = BillOld.omodel.HDeleteDate;

        this.txtFUpDater.Text = BillOld.omodel.HUpDater;
        this.txtFUpDateDate.Text = BillOld.omodel.HUpDateDate;

        int i = 0;
        foreach (Model.ClsKf_SellOutBillSub_K3 oModel in BillOld.DetailColl)
        {
            // Same row-growth rule as the barcode fill: a row is added when the index reaches the
            // last existing row.
            if (i >= grdMain.RowCount - 1)
            {
                grdMain.Rows.Add();
            }

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[FItemIDCol].Value = oModel.HMaterID.ToString();
            if (eMaterial_View.GetInfoByID(oModel.HMaterID))
            {
                grdMain.Rows[i].Cells[FItemNumberCol].Value = eMaterial_View.omodel.HNumber;
                grdMain.Rows[i].Cells[FItemNameCol].Value = eMaterial_View.omodel.HName;
                grdMain.Rows[i].Cells[FItemModelCol].Value = eMaterial_View.omodel.HModel;
            }
            else
            {
                grdMain.Rows[i].Cells[FItemNumberCol].Value = "";
                grdMain.Rows[i].Cells[FItemNameCol].Value = "";
                grdMain.Rows[i].Cells[FItemModelCol].Value = "";
            }

            grdMain.Rows[i].Cells[FUnitIDCol].Value = oModel.HUnitID.ToString();
            if (eUnit_View.GetInfoByID(oModel.HUnitID))
            {
                grdMain.Rows[i].Cells[FUnitNumberCol].Value = eUnit_View.omodel.HNumber;
                grdMain.Rows[i].Cells[FUnitNameCol].Value = eUnit_View.omodel.HName;
            }
            else
            {
                grdMain.Rows[i].Cells[FUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[FUnitNameCol].Value = "";
            }

            grdMain.Rows[i].Cells[FSecUnitIDCol].Value = oModel.HSecUnitID.ToString();
            // The unit view is reused for the second unit, so the first unit's names have already
            // been copied out before this lookup replaces omodel.
            if (eUnit_View.GetInfoByID(oModel.HSecUnitID))
            {
                grdMain.Rows[i].Cells[FSecUnitNumberCol].Value = eUnit_View.omodel.HNumber;
                grdMain.Rows[i].Cells[FSecUnitNameCol].Value = eUnit_View.omodel.HName;
            }
            else
            {
                grdMain.Rows[i].Cells[FSecUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[FSecUnitNameCol].Value = "";
            }

            grdMain.Rows[i].Cells[FDCStockIDCol].Value = oModel.HWhID.ToString();
            if (eWarehouse_View.GetInfoByID(oModel.HWhID))
            {
                grdMain.Rows[i].Cells[FDCStockNumberCol].Value = eWarehouse_View.omodel.HNumber;
                grdMain.Rows[i].Cells[FDCStockNameCol].Value = eWarehouse_View.omodel.HName;
            }
            else
            {
                grdMain.Rows[i].Cells[FDCStockNumberCol].Value = "";
                grdMain.Rows[i].Cells[FDCStockNameCol].Value = "";
            }


            grdMain.Rows[i].Cells[FDCSPIDCol].Value = oModel.HSPID.ToString();
            // The storage-place ID is resolved through the warehouse view, the same source the
            // grid key handler uses for storage-place picks.
            if (eWarehouse_View.GetInfoByID(oModel.HSPID))
            {
                grdMain.Rows[i].Cells[FDCSPNumberCol].Value = eWarehouse_View.omodel.HNumber;
                grdMain.Rows[i].Cells[FDCSPNameCol].Value = eWarehouse_View.omodel.HName;
            }
            else
            {
                grdMain.Rows[i].Cells[FDCSPNumberCol].Value = "";
                grdMain.Rows[i].Cells[FDCSPNameCol].Value = "";
            }

            grdMain.Rows[i].Cells[FSecCoefficientCol].Value = oModel.HSecCoefficient.ToString().Trim();
            grdMain.Rows[i].Cells[FBatchNoCol].Value = oModel.HBatchNo.ToString().Trim();
            grdMain.Rows[i].Cells[FQtyCol].Value = oModel.HQty.ToString().Trim();
            grdMain.Rows[i].Cells[FQtyMustCol].Value = oModel.HQtyMust.ToString().Trim();
            grdMain.Rows[i].Cells[FAuxQtyCol].Value = oModel.HAuxQty.ToString().Trim();
            grdMain.Rows[i].Cells[FAuxQtyMustCol].Value = oModel.HAuxQtyMust.ToString().Trim();
            grdMain.Rows[i].Cells[FSecQtyCol].Value = oModel.HSecQty.ToString().Trim();
            grdMain.Rows[i].Cells[FAuxPriceCol].Value = oModel.HAuxPrice.ToString().Trim();
            grdMain.Rows[i].Cells[FAuxPlanPriceCol].Value = oModel.HAuxPlanPrice.ToString().Trim();
            grdMain.Rows[i].Cells[FAmountCol].Value = oModel.HAmount.ToString().Trim();
            grdMain.Rows[i].Cells[FPlanAmountCol].Value = oModel.HPlanAmount.ToString().Trim();

            grdMain.Rows[i].Cells[FNoteCol].Value = oModel.HRemark.ToString().Trim();
            grdMain.Rows[i].Cells[FSourceBillNoCol].Value = oModel.HSourceBillNo.ToString().Trim();
            grdMain.Rows[i].Cells[FSourceInterIDCol].Value = oModel.HSourceInterID.ToString();
            grdMain.Rows[i].Cells[FSourceEntryIDCol].Value = oModel.HSourceEntryID.ToString();
            grdMain.Rows[i].Cells[FSourceTranTypeCol].Value = oModel.HSourceTranType.ToString().Trim();
            i++;
        }

        // Totals are computed once all rows are in, then the button state is refreshed.
        Total();
        Sub_OperStatus();
    }
    /// <summary>
    /// Checks, in order: department, customer, keeper and shipper must each have a nonzero ID in
    /// their Tag; the bill number must not already exist; and at least one row must have a nonzero
    /// item ID. The first failure shows a message and returns false. Warehouse, salesperson and
    /// manager are not required here.
    /// </summary>
    private bool Sub_AllowSave()
    {
        if (ClsPub.isLong(txtFDeptID.Tag) == 0)
        {
            System.Windows.Forms.MessageBox.Show("部门没有选择！", "提示");
            return false;
        }
        if (ClsPub.isLong(txtFSupplyID.Tag) == 0)
        {
            System.Windows.Forms.MessageBox.Show("客户没有选择！", "提示");
            return false;
        }
        if (ClsPub.isLong(this.txtFSManagerID.Tag) == 0)
        {
            System.Windows.Forms.MessageBox.Show("保管员没有选择！", "提示");
            return false;
        }
        if (ClsPub.isLong(txtFFManagerID.Tag) == 0)
        {
            System.Windows.Forms.MessageBox.Show("发货员没有选择！", "提示");
            return false;
        }
        // Passes the status and the current internal ID along with the number, so the DAL can
        // handle an edit of an existing bill differently from a new one.
        if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtFBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
        {
            System.Windows.Forms.MessageBox.Show("单据号重复！", "提示");
            return false;
        }
        //判断是否有分录
        bool bHasRow = false;

        for (int k = 0; k < grdMain.RowCount; k++)
        {
            if (!IsNullRow(k))
            {
                bHasRow = true;
                break;
            }
        }

        //判断分录是否为空
        if (bHasRow == false)
        {
            MessageBox.Show("明细行不存在！", "提示");
            return false;
        }
        return true;
    }

    private bool Sub_SaveBill()
    {
        Model.ClsKf_SellOutBillSub_K3 oModel = new Model.ClsKf_SellOutBillSub_K3();
        // Recreated before validation, so the duplicate-number check and the save both run on a
        // fresh object.
        BillNew = new DAL.ClsKf_SellOutBill_K3();
        if (!Sub_AllowSave())
        {
            return false;
        }
        // Only an edit carries the existing internal ID. For Add, the ID is left for AddBill, and
        // the Add branch after saving copies it back into BillOld.
        if (BillStatus == ClsPub.Enum_BillStatus.SaveEdit)
        {
            BillNew.omodel.HInterID = BillOld.omodel.HInterID;
        }

        BillNew.omodel.HBillNo = txtFBillNo.Text.Trim();
        BillNew.omodel.HDate = dtpFDate.Value;
        BillNew.omodel.HDeptID = ClsPub.isLong(txtFDeptID.Tag);
        BillNew.omodel.HSupID = ClsPub.isLong(txtFSupplyID.Tag);
        BillNew.omodel.HEmpID = ClsPub.isLong(txtFEmpID.Tag);
        BillNew.omodel.HKeeperID = ClsPub.isLong(txtFSManagerID.Tag);
        BillNew.omodel.HSecManagerID = ClsPub.isLong(txtFFManagerID.Tag);
        BillNew.omodel.HManagerID = ClsPub.isLong(txtFManagerID.Tag);
        BillNew.omodel.HWHID = ClsPub.isLong(txtFDCStockID.Tag);
        BillNew.omodel.HExplanation = txtFExplanation.Text.Trim();
        BillNew.omodel.HRemark = txtFNote.Text.Trim();
        BillNew.omodel.HAddress = txtFFetchAdd.Text.Trim();

        BillNew.DetailColl = new System.Collections.Generic.List<Model.ClsKf_SellOutBillSub_K3>();
        for (int i = 0; i <= this.grdMain.RowCount - 1; i++)
        {
            // Rows whose item ID reads as 0 are skipped, so blank rows between filled ones are not
            // saved.
            if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[FItemIDCol].Value) != 0)
            {
                    oModel = new Model.ClsKf_SellOutBillSub_K3();
                    // The entry ID is the grid position plus one, not a running count. Items in
                    // rows 0 and 2 with row 1 blank are saved as entries 1 and 3.
                    oModel.HEntryID = i + 1;
                    oModel.HMaterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[FItemIDCol].Value);
                    oModel.HUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[FUnitIDCol].Value);
                    oModel.HSecUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[FSecUnitIDCol].Value);
                    oModel.HWhID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[FDCStockIDCol].Value);

                    oModel.HSecCoefficient = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[FSecCoefficientCol].Value);

                    oModel.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[FQtyCol].Value);
                    oModel.HQtyMust = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[FQtyMustCol].Value);
                    oModel.HAuxQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[FAuxQtyCol].Value);
                    oModel.HAuxQtyMust = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[FAuxQtyMustCol].Value);
                    oModel.HSecQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[FSecQtyCol].Value);
                    oModel.HAuxPrice = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[FAuxPriceCol].Value);
                    oModel.HAuxPlanPrice = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[FAuxPlanPriceCol].Value);
                    oModel.HAmount = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[FAmountCol].Value);
                    oModel.HPlanAmount = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[FPlanAmountCol].Value);
                    oModel.HEntrySupply = 0;

                    oModel.HBatchNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[FBatchNoCol].Value);
                    oModel.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[FNoteCol].Value);

                    oModel.HSourceInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[FSourceInterIDCol].Value);
                    oModel.HSourceEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[FSourceEntryIDCol].Value);
                    oModel.HSourceTranType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[FSourceTranTypeCol].Value);
                    oModel.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[FSourceBillNoCol].Value);

                    oModel.HOrderInterID = 0;
                    oModel.HOrderEntryID = 0;
                    oModel.HOrderBillNo = "";
                    oModel.HSEOutInterID = 0;
                    oModel.HSEOutEntryID = 0;
                    oModel.HSEOutBillNo = "";

                    // Overwritten for each kept row, so the header ends with the source type of
                    // the last saved row.
                    BillNew.omodel.HSourceTranType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[FSourceTranTypeCol].Value);

                    // Column 16 is FAuxQtyCol. Row checks run as each row is built, and the first
                    // row that fails quantity, unit or warehouse aborts the whole save before
                    // anything is written.
                    if (!BLL.ClsCheckGridView.Fun_CheckQty(grdMain ,16,i))
                    {
                        MessageBox.Show("第"+Convert.ToString(i + 1)+"行,数量小于等于0！不允许保存");
                        return false;
                    }

                    if (!BLL.ClsCheckGridView.Fun_CheckUnit(grdMain, FUnitIDCol, i))
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行,计量单位为空！不允许保存");
                        return false;
                    }
                    if (!BLL.ClsCheckGridView.Fun_CheckWareHouse(grdMain, FDCStockIDCol, i))
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行,仓库为空！不允许保存");
                        return false;
                    }
                    BillNew.DetailColl.Add(oModel);
            }
        }
        bool isOk;
        if (BillStatus == ClsPub.Enum_BillStatus.Add)
        {
            isOk = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
        }
        else
        {
            isOk = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
        }

        if (isOk == true)
        {
            BillChange = true;
            MessageBox.Show("单据存盘完毕!单据号:" + txtFBillNo.Text.Trim(), "提示");
            // After a new bill is added, the form points BillOld at the new ID and reloads it, so
            // the screen shows what was stored. After an edit it only returns to Browse and keeps
            // the entered values on screen.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                BillStatus = ClsPub.Enum_BillStatus.Browse;
                BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                Sub_ShowBill();
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.SaveEdit)
            {
                BillStatus = ClsPub.Enum_BillStatus.Browse;
            }
            Sub_OperStatus();
            return true;
        }
        else
        {
            MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            return false;
        }
    }

    private void initGrid()
    {
        // RowCount 0 drops every row. ColumnCount 34 matches the constants 0 to 33, so adding a
        // column needs both a new constant and a larger count.
        grdMain.RowCount = 0;
        grdMain.ColumnCount = 34;
        Xt_BaseBillFun.initGridFst(this.grdMain,this.Name);

        grdMain.Columns[FItemIDCol].HeaderText = "物料ID";
        grdMain.Columns[FItemNumberCol].HeaderText = "物料代码";
        grdMain.Columns[FItemNameCol].HeaderText = "物料名称";
        grdMain.Columns[FItemModelCol].HeaderText = "规格型号";
        grdMain.Columns[FUnitNumberCol].HeaderText = "计量单位代码";
        grdMain.Columns[FUnitNameCol].HeaderText = "计量单位名称";
        grdMain.Columns[FSecUnitNumberCol].HeaderText = "辅助计量单位代码";
        grdMain.Columns[FSecUnitNameCol].HeaderText = "辅助计量单位名称";
        grdMain.Columns[FSecCoefficientCol].HeaderText = "换算率";
        grdMain.Columns[FBatchNoCol].HeaderText = "批号";
        grdMain.Columns[FQtyCol].HeaderText = "基本单位实发数量";
        grdMain.Columns[FQtyMustCol].HeaderText = "基本单位应发数量";
        grdMain.Columns[FAuxQtyCol].HeaderText = "实发数量";
        grdMain.Columns[FAuxQtyMustCol].HeaderText = "应发数量";
        grdMain.Columns[FSecQtyCol].HeaderText = "辅助数量";
        grdMain.Columns[FAuxPriceCol].HeaderText = "单价";
        grdMain.Columns[FAuxPlanPriceCol].HeaderText = "计划单价";
        grdMain.Columns[FAmountCol].HeaderText = "金额";
        grdMain.Columns[FPlanAmountCol].HeaderText = "计划价金额";
        grdMain.Columns[FDCStockNumberCol].HeaderText = "发货仓库代码";
        grdMain.Columns[FDCStockNameCol].HeaderText = "发货仓库名称";
        grdMain.Columns[FDCSPNumberCol].HeaderText = "仓位代码";
        grdMain.Columns[FDCSPNameCol].HeaderText = "仓位名称";
        grdMain.Columns[HSnoCol].HeaderText = "序号";
        grdMain.Columns[FNoteCol].HeaderText = "备注";
        grdMain.Columns[FSourceInterIDCol].HeaderText = "源单主内码";
        grdMain.Columns[FSourceBillNoCol].HeaderText = "源单单号";
        grdMain.Columns[FSourceEntryIDCol].HeaderText = "源单子内码";
        grdMain.Columns[FSourceTranTypeCol].HeaderText = "源单类型";

        grdMain.Columns[HTagCol].Visible = false;
        grdMain.Columns[FItemIDCol].Visible = false;
        grdMain.Columns[FUnitIDCol].Visible = false;
        grdMain.Columns[FSecUnitIDCol].Visible = false;
        grdMain.Columns[FSecUnitNumberCol].Visible = false;
        grdMain.Columns[FSecUnitNameCol].Visible = false;
        grdMain.Columns[FDCStockIDCol].Visible = false;
        grdMain.Columns[FDCSPIDCol].Visible = false;
        grdMain.Columns[FQtyCol].Visible = false;
        grdMain.Columns[FQtyMustCol].Visible = false;
        grdMain.Columns[FAuxPlanPriceCol].Visible = false;
        grdMain.Columns[FPlanAmountCol].Visible = false;
        grdMain.Columns[FSecQtyCol].Visible = false;
        grdMain.Columns[FSecCoefficientCol].Visible = false;
        grdMain.Columns[FDCSPNumberCol].Visible = false;
        grdMain.Columns[FDCSPNameCol].Visible = false;

        // Comma-separated list of column indexes passed as the first argument to initGridLast. It
        // starts "3,7,10,12", following the constants in the order written.
        String TempCol1 = FItemNumberCol.ToString() + "," +
                          FUnitNumberCol.ToString() + "," +
                          FSecUnitNumberCol.ToString() + "," +
                          FSecCoefficientCol.ToString() + "," +
                          FBatchNoCol.ToString() + "," +
                          FDCStockNumberCol.ToString() + "," +
                          FDCSPNumberCol.ToString() + "," +
                          FAuxPriceCol.ToString() + "," +
                          FAuxPlanPriceCol.ToString() + "," +
                          FAuxQtyCol.ToString() + "," +
                          FAmountCol.ToString() + "," +
                          FPlanAmountCol.ToString() + "," +
                          FQtyCol.ToString() + "," +
                          FSecQtyCol.ToString() + "," +
                          FNoteCol.ToString();
        // Second list for initGridLast: amount, auxiliary quantity and base quantity, which gives
        // "21,16,14".
        String TempCol2 = FAmountCol.ToString() + "," +
                          FAuxQtyCol.ToString() + "," +
                          FQtyCol.ToString();
        Xt_BaseBillFun.initGridLast(TempCol1, TempCol2, oSumGrid);
    }
    /// <summary>
    /// With sTag 0, the row amount becomes auxiliary quantity times price and is stored as text. A
    /// quantity of 4 and a price of 2.5 give "10". Any other sTag leaves the row untouched.
    /// </summary>
    private void RowCount(int sRow, int sTag)
    {
        if (sTag == 0)
        {
            //行计算
            double dAmount = 0;
            dAmount = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[FAuxQtyCol].Value) * Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[FAuxPriceCol].Value);
            grdMain.Rows[sRow].Cells[FAmountCol].Value = dAmount.ToString();
        }
    }

    private void cmdHDeptID_Click(object sender, System.EventArgs e)
    {
        BLL.ClsBaseSelect_K3.SetTextByDept_K3(txtFDeptID, false);
    }

    /// <summary>
    /// Emptying the department text resets its Tag to "0", so Sub_AllowSave then rejects the bill
    /// as having no department. Only the department box has this handler.
    /// </summary>
    private void txtHDeptID_TextChanged(object sender, System.EventArgs e)
    {
        if ((txtFDeptID.Text.Length == 0))
        {
            txtFDeptID.Tag = "0";
        }
    }

    public bool CheckGridCell(Pub_Class.Cell oCell)
    {
        int sRow = oCell.Row;

        int sCol = oCell.Col;
        switch (sCol)
        {
            case FItemNumberCol:
                break;
            default:
                break;
        }
        lblCaption.Text = lblCaption.Text + "1";
        // Marks the row as touched in the hidden tag column and turns off the helper's edit flag;
        // the method returns true for every cell.
        grdMain.Rows[sRow].Cells[HTagCol].Value = "*";
        oSumGrid.EditStatus = false;
        return true;
    }
    /// <summary>
    /// A row counts as empty when its item ID reads as 0. Both the save and the has-rows check use
    /// this test.
    /// </summary>
    private bool IsNullRow(int Row)
    {
        //该行的ID为空,则跳过
        if (Pub_Class.ClsPub.isLong(grdMain.Rows[Row].Cells[FItemIDCol].Value) == 0)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Returns true for every row, so the cell-leave caller never takes its failure branch.
    /// </summary>
    private bool CheckGridRow(int Row)
    {
        Pub_Class.Cell oCell = new Pub_Class.Cell();
        for (int i = 0; i < grdMain.ColumnCount; i++)
        {
            oCell.Row = Row;
            oCell.Col = i;
        }
        return true;
    }
    private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
    {
        DAL.ClsK3_Material_View eMaterial_View = new DAL.ClsK3_Material_View();
        DAL.ClsK3_Unit_View eUnit_View = new DAL.ClsK3_Unit_View();
        DAL.ClsK3_Warehouse_View eWarehouse_View = new DAL.ClsK3_Warehouse_View();
        // Picker keys are ignored outside Add and SaveEdit.
        if (!grdStatus)
        {
            return;
        }

        // Any key pressed while editing sets the helper's edit flag, not only picker keys.
        oSumGrid.EditStatus = true;
        switch (sKeyCode)
        {
            // Key value 118 opens a picker that matches the column being edited; other keys and
            // columns fall through.
            case 118:
                switch (sCol)
                {
                    case FItemNumberCol:
                        BLL.ClsBaseSelect_K3.SetGridByMater_K3(grdMain, sRow,
                            FItemIDCol,
                            FItemNumberCol,
                            FItemNameCol,
                            FItemModelCol,
                            FUnitIDCol,
                            FUnitNumberCol,
                            FUnitNameCol
                            );

                        // The picked number is copied into the open editor because the
                        // DataGridView writes the editor's text back to the cell when the edit
                        // ends. Without this copy, typed text would replace the picked value.
                        oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[FItemNumberCol].Value);
                        break;
                    case FUnitNumberCol:
                        BLL.ClsBaseSelect_K3.SetGridByUnit_K3(grdMain, sRow,
                            FUnitIDCol,
                            FUnitNumberCol,
                            FUnitNameCol);
                        oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[FUnitNumberCol].Value);
                        break;

                    case FSecUnitNumberCol:
                        BLL.ClsBaseSelect_K3.SetGridByUnit_K3(grdMain, sRow,
                            FSecUnitIDCol,
                            FSecUnitNumberCol,
                            FSecUnitNameCol);
                        oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[FSecUnitNumberCol].Value);
                        break;
                    case FDCStockNumberCol:
                        BLL.ClsBaseSelect_K3.SetGridByWareHouse_K3(grdMain, sRow,
                            FDCStockIDCol,
                            FDCStockNumberCol,
                            FDCStockNameCol);
                        oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[FDCStockNumberCol].Value);
                        break;
                    case FDCSPNumberCol:
                        // Storage places are chosen from the warehouse view with an empty filter.
                        // A cancelled pick sets the ID to 0 and blanks the number, name and editor
                        // text.
                        eWarehouse_View.WherePart = "";
                        if (eWarehouse_View.RefreshView())
                        {
                            grdMain.Rows[sRow].Cells[FDCSPIDCol].Value = eWarehouse_View.oModel.HItemID.ToString();
                            grdMain.Rows[sRow].Cells[FDCSPNumberCol].Value = eWarehouse_View.oModel.HNumber;
                            grdMain.Rows[sRow].Cells[FDCSPNameCol].Value = eWarehouse_View.oModel.HName;
                            oEdit.Text = eWarehouse_View.oModel.HNumber;
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[FDCSPIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[FDCSPNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[FDCSPNameCol].Value = "";
                            oEdit.Text = "";
                        }
                        break;

                    default:
                        break;
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Replaces all rows with lines taken from selected source bills. The helper's Changelock stays
    /// true while rows are written and is released before a single Total at the end.
    /// </summary>
    private void FillSelectData(System.Collections.Generic.List<BillSelect> oList)
    {
        System.Data.DataSet dsGather;
        SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
        oSumGrid.Changelock = true;
        this.initGrid();
        int i = -1;
        // A row is added only for "3003", and i advances only then, so it is the index of the row
        // just added.
        foreach (BillSelect oSelect in oList)
        {
            switch (oSelect.BillType)
            {
                case "3003":
                    i++;
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";

                    // IDs are passed through isLong before being concatenated, so only numbers
                    // enter the query. Lines whose close column holds a value are filtered out.
                    dsGather = cn.RunProcReturn("select * from h_v_Sec_ServiceSendWorkBillList where hmainid=" + ClsPub.isLong(oSelect.BillMainID) + " and hsubid=" + ClsPub.isLong(oSelect.BillSubID) + " and isnull(领用行关闭,'')=''", "h_v_Sec_ServiceSendWorkBillList");
                    Sub_WriteInForm(dsGather.Tables[0], i);
                    break;
                default:
                    break;
            }
        }
        oSumGrid.Changelock = false;
        oSumGrid.Total();
    }

    /// <summary>
    /// Fills row i from the first returned row and also overwrites the header customer, department,
    /// keeper, warehouse and note. After several lines, the header shows the values from the last
    /// one.
    /// </summary>
    private void Sub_WriteInForm(System.Data.DataTable oTable, int i)
    {
        this.txtFSupplyID.Tag = oTable.Rows[0]["HCusID"].ToString();
        this.txtFSupplyID.Text = oTable.Rows[0]["客户名称"].ToString();

        this.txtFDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
        this.txtFDeptID.Text = oTable.Rows[0]["部门"].ToString();

        // The keeper box takes the source line's HEmpID and its service-staff name.
        this.txtFSManagerID.Tag = oTable.Rows[0]["HEmpID"].ToString();
        this.txtFSManagerID.Text = oTable.Rows[0]["服务人员"].ToString();


        this.txtFDCStockID.Tag = oTable.Rows[0]["HWHID"].ToString();
        this.txtFDCStockID.Text = oTable.Rows[0]["仓库名称"].ToString();


        this.txtFNote.Text = oTable.Rows[0]["表头备注"].ToString();

        this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
        this.grdMain.Rows[i].Cells[FItemIDCol].Value = oTable.Rows[0]["HMaterID1"].ToString();
        this.grdMain.Rows[i].Cells[FItemNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
        this.grdMain.Rows[i].Cells[FItemNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
        this.grdMain.Rows[i].Cells[FItemModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
        this.grdMain.Rows[i].Cells[FUnitIDCol].Value = oTable.Rows[0]["HUnitID1"].ToString();
        this.grdMain.Rows[i].Cells[FUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
        this.grdMain.Rows[i].Cells[FUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();


        this.grdMain.Rows[i].Cells[FBatchNoCol].Value = oTable.Rows[0]["批号"].ToString();

        // The quantity still to issue is the line quantity minus the quantity already linked. A
        // line of 10 with 4 already linked gives 6.
        this.grdMain.Rows[i].Cells[FAuxQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["数量"].ToString()) - Pub_Class.ClsPub.isDoule(oTable.Rows[0]["领用关联数量"].ToString());

        this.grdMain.Rows[i].Cells[FAuxPriceCol].Value = oTable.Rows[0]["单价"].ToString();//单价

        this.grdMain.Rows[i].Cells[FAmountCol].Value = oTable.Rows[0]["金额"].ToString();//金额


        // The row warehouse uses the same HWHID as the header warehouse set above.
        this.grdMain.Rows[i].Cells[FDCStockIDCol].Value = oTable.Rows[0]["HWHID"].ToString();
        this.grdMain.Rows[i].Cells[FDCStockNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
        this.grdMain.Rows[i].Cells[FDCStockNameCol].Value = oTable.Rows[0]["仓库名称"].ToString();

        this.grdMain.Rows[i].Cells[FNoteCol].Value = oTable.Rows[0]["备注"].ToString();						//备注
        this.grdMain.Rows[i].Cells[FSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();					//源单主内码
        this.grdMain.Rows[i].Cells[FSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();					//源单子内码
        this.grdMain.Rows[i].Cells[FSourceTranTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();				//源单类型
        this.grdMain.Rows[i].Cells[FSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();				//源单单号

    }
    private void cmdFDeptID_Click_1(object sender, EventArgs e)
    {
        BLL.ClsBaseSelect_K3.SetTextByDept_K3(txtFDeptID, false);
    }

    /// <summary>
    /// Either check cancels the edit: the grid is not in an editing state, or the helper does not
    /// list the current column as editable.
    /// </summary>
    private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        if (!grdStatus)
        {
            e.Cancel = true;
        }
        if (!oSumGrid.FindAllowEditCol(grdMain.CurrentCell.ColumnIndex))
        {
            e.Cancel = true;
        }
    }

    private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        // Footer totals are refreshed before the row amount is recomputed from quantity times
        // price.
        oSumGrid.SetGridsum();
        oSumGrid.Total();

        RowCount(e.RowIndex, 0);
        // DataGridView reuses its editing control between edits. The key handler is removed here
        // so the next EditingControlShowing does not attach it a second time and fire Sub_GridKey
        // twice per key.
        if (EditingControl != null)
        {
            EditingControl.KeyDown -= EditingControl_KeyDown;
            EditingControl = null;
        }
    }

    private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
    {
        // In Browse, leaving a cell does not recompute totals.
        if (!grdStatus)
        {
            return;
        }
        oSumGrid.SetGridsum();
        oSumGrid.Total();
        if (!CheckGridRow(oSumGrid.OldCell.Row))
        {
        }
    }

    private void grdMain_Scroll(object sender, ScrollEventArgs e)
    {
        // Keeps the footer grid's display in line with the main grid as it scrolls.
        oSumGrid.DisplayCurRow();
    }

    private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
    {
        oSumGrid.SetGridsum();
        oSumGrid.Total();
    }

    private void grdMain_KeyDown(object sender, KeyEventArgs e)
    {

    }

    /// <summary>
    /// Text editor of the cell being edited. It is set with the key handler attached when editing
    /// starts, and detached and nulled when the edit ends.
    /// </summary>
    private DataGridViewTextBoxEditingControl EditingControl;
    private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        // Only text-box editors are hooked, so picker keys work only in text columns.
        if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
        {
            EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
            EditingControl.KeyDown += EditingControl_KeyDown;
        }
    }

    private void EditingControl_KeyDown(object sender, KeyEventArgs e)
    {
        // Forwards the raw key value and current cell position to Sub_GridKey, which writes picked
        // values into the grid and into this editor.
        Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
    }

    private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
        // A column width change realigns the footer columns without recomputing totals.
        oSumGrid.SetGridsum();
    }


    private void cmbFPurposeID_Click(object sender, EventArgs e)
    {

    }

    private void cmbFSManagerID_Click(object sender, EventArgs e)
    {
        // The keeper box uses the employee picker, which sets its Text and Tag.
        BLL.ClsBaseSelect_K3.SetTextByEmp_K3(txtFSManagerID);
    }

    private void cmdFSupplyID_Click(object sender, EventArgs e)
    {
        BLL.ClsBaseSelect_K3.SetTextByCus_K3(txtFSupplyID);
    }

    private void cmbFFManagerID_Click(object sender, EventArgs e)
    {
        BLL.ClsBaseSelect_K3.SetTextByEmp_K3(txtFFManagerID);
    }

    private void cmdFDCStockID_Click(object sender, EventArgs e)
    {
        // Opens the warehouse view with no filter set here. A confirmed pick fills the header and
        // also overwrites the warehouse on every row that has an item; rows without an item keep
        // their cells.
        DAL.ClsK3_Warehouse_View eWarehouse_View = new DAL.ClsK3_Warehouse_View();
        if (eWarehouse_View.RefreshView())
        {
            txtFDCStockID.Text = eWarehouse_View.oModel.HName;
            txtFDCStockID.Tag = eWarehouse_View.oModel.HItemID.ToString();
            FDCStockNumber = eWarehouse_View.oModel.HNumber;
            for (int i = 0; i < this.grdMain.Rows.Count; i++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[FItemIDCol].Value) != 0)
                {
                    grdMain.Rows[i].Cells[FDCStockIDCol].Value = eWarehouse_View.oModel.HItemID.ToString();
                    grdMain.Rows[i].Cells[FDCStockNumberCol].Value = eWarehouse_View.oModel.HNumber;
                    grdMain.Rows[i].Cells[FDCStockNameCol].Value = eWarehouse_View.oModel.HName;
                }
            }

            return;
        }
        else
        {
            // A cancelled pick clears the name, the stored number and the warehouse ID in the Tag.
            txtFDCStockID.Text = "";
            txtFDCStockID.Tag = "0";
            FDCStockNumber = "";
        }
    }
    private void cmdSourceBillNo_Click(object sender, EventArgs e)
    {
        
    }
    #endregion

    #region 打印
    private void yl_Click(object sender, System.EventArgs e)
    {
        Sub_SetReport();
        this.Report.PrintPreview(true);
    }

    private void dy_Click(object sender, System.EventArgs e)
    {
        Sub_SetReport();
        this.Report.Print(true);
    }
    //加载本窗体的固定报表模板，挂上本窗体的报表事件
    private void Sub_SetReport()
    {
        // A new report object per print or preview means the event handlers below are attached
        // once to each object and never pile up.
        Report = new grproLib.GridppReport();
        Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "\\Tmp\\" + ModName + ".grf");
        Report.FetchRecord += ReportFetchRecordByDataTable;
        Report.BeforePostRecord += ReportBeforePostRecord;
    }

    private void ReportBeforePostRecord()
    {
        // Header report fields get the display names from the form, not IDs: the keeper name goes
        // to the requisition-person field and the shipper name to the issuer field.
        this.Report.FieldByName("领料人").AsString = this.txtFSManagerID.Text;
        this.Report.FieldByName("日期").AsString = this.dtpFDate.Value.ToShortDateString();
        this.Report.FieldByName("HBillNo").AsString = this.txtFBillNo.Text;
        this.Report.FieldByName("HMaker").AsString = this.txtFMaker.Text;
        this.Report.FieldByName("发料人").AsString = this.txtFFManagerID.Text;
    }

    private void ReportFetchRecordByDataTable()
    {
        // Fills report records from grdMain through the hidden grdPrint, passing the tag column
        // index.
        BLL.Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, true, HTagCol);
    }

    private void cmdFManagerID_Click(object sender, EventArgs e)
    {
        BLL.ClsBaseSelect_K3.SetTextByEmp_K3(txtFManagerID);
    }

    private void cmdFEmpID_Click(object sender, EventArgs e)
    {
        BLL.ClsBaseSelect_K3.SetTextByEmp_K3(txtFEmpID);
    }
    #endregion
    #region 附件
    private void file_Click(object sender, EventArgs e)
    {
        FileList();
    }
    private void FileList()
    {
    }
    #endregion

    #region
    /// <summary>
    /// Needs a header warehouse. It opens the barcode editor in Add mode for the current bill
    /// number and, after the dialog closes, reloads barcodes by that number. A null or empty result
    /// leaves the grid as it was; otherwise Sub_ShowBarCode replaces every row.
    /// </summary>
    private void tm_Click(object sender, EventArgs e)
    {
        DAL.ClsGy_BarCodeEdit_Ctl oBarCode = new DAL.ClsGy_BarCodeEdit_Ctl();
        if (ClsPub.isLong(txtFDCStockID.Tag) == 0)
        {
            MessageBox.Show("请选择仓库！");
            return;
        }

        DataGridViewRow oRow = grdMain.CurrentRow;

        Gy_BarCodeEdit frmBarCodeEdit = new Gy_BarCodeEdit();
        frmBarCodeEdit.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
        frmBarCodeEdit.HInterID = 0;

        frmBarCodeEdit.HEntryID = 1;
        // The editor receives the bill number in its HBillType property.
        frmBarCodeEdit.HBillType = txtFBillNo.Text.Trim();
        frmBarCodeEdit.HWhID = ClsPub.isLong(txtFDCStockID.Tag);
        frmBarCodeEdit.ShowDialog();

        System.Data.DataSet ds = oBarCode.SetGridViewByBillNo(txtFBillNo.Text.Trim());
        if (ds == null)
        {
            return;
        }
        if (ds.Tables[0].Rows.Count == 0)
        {
            return;
        }

        Sub_ShowBarCode(ds);
    }
    #endregion

    #region Windows 窗体设计器生成的代码
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. Settings that matter at run time: the check, close, void and copy buttons
    /// start hidden; grdMain is read-only and blocks user row adds and deletes; picker text boxes
    /// start with Tag "0"; KeyPreview is on; timer1 starts enabled so its first tick follows Load.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_SellOutBill_K3));
        this.Tool = new System.Windows.Forms.ToolStrip();
        this.yl = new System.Windows.Forms.ToolStripButton();
        this.dy = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.xz = new System.Windows.Forms.ToolStripButton();
        this.xg = new System.Windows.Forms.ToolStripButton();
        this.sc = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
        this.AddRow = new System.Windows.Forms.ToolStripButton();
        this.DelRow = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.bc = new System.Windows.Forms.ToolStripButton();
        this.fq = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.sh = new System.Windows.Forms.ToolStripButton();
        this.qsh = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.gb = new System.Windows.Forms.ToolStripButton();
        this.hf = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        this.zf = new System.Windows.Forms.ToolStripButton();
        this.zc = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.tm = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
        this.file = new System.Windows.Forms.ToolStripButton();
        this.fz = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
        this.tc = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
        this.mrlk = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
        this.bclk = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
        this.txtFDeptID = new System.Windows.Forms.TextBox();
        this.label4 = new System.Windows.Forms.Label();
        this.P1 = new System.Windows.Forms.Panel();
        this.gbUp = new System.Windows.Forms.GroupBox();
        this.label18 = new System.Windows.Forms.Label();
        this.txtFFetchAdd = new System.Windows.Forms.TextBox();
        this.cmdFEmpID = new System.Windows.Forms.Button();
        this.label3 = new System.Windows.Forms.Label();
        this.txtFEmpID = new System.Windows.Forms.TextBox();
        this.cmdFManagerID = new System.Windows.Forms.Button();
        this.label16 = new System.Windows.Forms.Label();
        this.txtFManagerID = new System.Windows.Forms.TextBox();
        this.cmdFDCStockID = new System.Windows.Forms.Button();
        this.label7 = new System.Windows.Forms.Label();
        this.txtFDCStockID = new System.Windows.Forms.TextBox();
        this.cmdFFManagerID = new System.Windows.Forms.Button();
        this.label10 = new System.Windows.Forms.Label();
        this.txtFFManagerID = new System.Windows.Forms.TextBox();
        this.cmdFSManagerID = new System.Windows.Forms.Button();
        this.label5 = new System.Windows.Forms.Label();
        this.txtFSManagerID = new System.Windows.Forms.TextBox();
        this.cmdFSupplyID = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.txtFSupplyID = new System.Windows.Forms.TextBox();
        this.label6 = new System.Windows.Forms.Label();
        this.txtFExplanation = new System.Windows.Forms.TextBox();
        this.cmdFDeptID = new System.Windows.Forms.Button();
        this.txtFNote = new System.Windows.Forms.TextBox();
        this.label20 = new System.Windows.Forms.Label();
        this.dtpFDate = new System.Windows.Forms.DateTimePicker();
        this.label9 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.txtFBillNo = new System.Windows.Forms.TextBox();
        this.cmdSourceBillNo = new System.Windows.Forms.Button();
        this.txtSourceBillNo = new System.Windows.Forms.TextBox();
        this.label14 = new System.Windows.Forms.Label();
        this.cmbSourceBillType = new System.Windows.Forms.ComboBox();
        this.label12 = new System.Windows.Forms.Label();
        this.panel2 = new System.Windows.Forms.Panel();
        this.txtFDeleteDate = new System.Windows.Forms.Label();
        this.label25 = new System.Windows.Forms.Label();
        this.txtFDeleteMan = new System.Windows.Forms.Label();
        this.label27 = new System.Windows.Forms.Label();
        this.txtFUpDateDate = new System.Windows.Forms.Label();
        this.label23 = new System.Windows.Forms.Label();
        this.txtFUpDater = new System.Windows.Forms.Label();
        this.label21 = new System.Windows.Forms.Label();
        this.txtFCloseDate = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.txtFCloseMan = new System.Windows.Forms.Label();
        this.label17 = new System.Windows.Forms.Label();
        this.txtFCheckDate = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.txtFChecker = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.txtFMakeDate = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.txtFMaker = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.p3 = new System.Windows.Forms.Panel();
        this.grdMain = new System.Windows.Forms.DataGridView();
        this.grdSum = new System.Windows.Forms.DataGridView();
        this.panel3 = new System.Windows.Forms.Panel();
        this.pic1 = new System.Windows.Forms.PictureBox();
        this.lblCaption = new System.Windows.Forms.Label();
        this.panel5 = new System.Windows.Forms.Panel();
        this.panel4 = new System.Windows.Forms.Panel();
        this.grdPrint = new System.Windows.Forms.DataGridView();
        this.Tool.SuspendLayout();
        this.P1.SuspendLayout();
        this.gbUp.SuspendLayout();
        this.panel2.SuspendLayout();
        this.p3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
        this.panel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
        this.SuspendLayout();
        // 
        // Tool
        // 
        this.Tool.AutoSize = false;
        this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
        this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
        this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.yl,
        this.dy,
        this.toolStripSeparator2,
        this.xz,
        this.xg,
        this.sc,
        this.toolStripSeparator8,
        this.AddRow,
        this.DelRow,
        this.toolStripSeparator4,
        this.bc,
        this.fq,
        this.toolStripSeparator5,
        this.sh,
        this.qsh,
        this.toolStripSeparator1,
        this.gb,
        this.hf,
        this.toolStripSeparator7,
        this.zf,
        this.zc,
        this.toolStripSeparator6,
        this.tm,
        this.toolStripSeparator13,
        this.file,
        this.fz,
        this.toolStripSeparator9,
        this.tc,
        this.toolStripSeparator12,
        this.mrlk,
        this.toolStripSeparator11,
        this.bclk,
        this.toolStripSeparator10});
        this.Tool.Location = new System.Drawing.Point(0, 0);
        this.Tool.Name = "Tool";
        this.Tool.Padding = new System.Windows.Forms.Padding(0);
        this.Tool.Size = new System.Drawing.Size(1092, 50);
        this.Tool.Stretch = true;
        this.Tool.TabIndex = 17;
        this.Tool.Text = "toolStrip1";
        // 
        // yl
        // 
        this.yl.AutoSize = false;
        this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
        this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.yl.Name = "yl";
        this.yl.Size = new System.Drawing.Size(35, 47);
        this.yl.Text = "预览";
        this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.yl.Click += new System.EventHandler(this.yl_Click);
        // 
        // dy
        // 
        this.dy.AutoSize = false;
        this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
        this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.dy.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.dy.Name = "dy";
        this.dy.Size = new System.Drawing.Size(35, 42);
        this.dy.Text = "打印";
        this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.dy.Click += new System.EventHandler(this.dy_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
        // 
        // xz
        // 
        this.xz.AutoSize = false;
        this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
        this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.xz.ImageTransparentColor = System.Drawing.Color.White;
        this.xz.Name = "xz";
        this.xz.Size = new System.Drawing.Size(35, 47);
        this.xz.Text = "新增";
        this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.xz.Click += new System.EventHandler(this.xz_Click);
        // 
        // xg
        // 
        this.xg.AutoSize = false;
        this.xg.Image = ((System.Drawing.Image)(resources.GetObject("xg.Image")));
        this.xg.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.xg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.xg.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.xg.Name = "xg";
        this.xg.Size = new System.Drawing.Size(35, 47);
        this.xg.Text = "修改";
        this.xg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.xg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.xg.Click += new System.EventHandler(this.xg_Click);
        // 
        // sc
        // 
        this.sc.AutoSize = false;
        this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
        this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.sc.Name = "sc";
        this.sc.Size = new System.Drawing.Size(35, 47);
        this.sc.Text = "删除";
        this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.sc.Click += new System.EventHandler(this.sc_Click);
        // 
        // toolStripSeparator8
        // 
        this.toolStripSeparator8.Name = "toolStripSeparator8";
        this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
        // 
        // AddRow
        // 
        this.AddRow.AutoSize = false;
        this.AddRow.Image = ((System.Drawing.Image)(resources.GetObject("AddRow.Image")));
        this.AddRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.AddRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.AddRow.Name = "AddRow";
        this.AddRow.Size = new System.Drawing.Size(35, 47);
        this.AddRow.Text = "增行";
        this.AddRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.AddRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.AddRow.Click += new System.EventHandler(this.AddRow_Click);
        // 
        // DelRow
        // 
        this.DelRow.AutoSize = false;
        this.DelRow.Image = ((System.Drawing.Image)(resources.GetObject("DelRow.Image")));
        this.DelRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.DelRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.DelRow.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.DelRow.Name = "DelRow";
        this.DelRow.Size = new System.Drawing.Size(35, 47);
        this.DelRow.Text = "删行";
        this.DelRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.DelRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.DelRow.Click += new System.EventHandler(this.DelRow_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
        // 
        // bc
        // 
        this.bc.AutoSize = false;
        this.bc.Image = ((System.Drawing.Image)(resources.GetObject("bc.Image")));
        this.bc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.bc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.bc.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.bc.Name = "bc";
        this.bc.Size = new System.Drawing.Size(35, 47);
        this.bc.Text = "保存";
        this.bc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.bc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.bc.Click += new System.EventHandler(this.bc_Click);
        // 
        // fq
        // 
        this.fq.AutoSize = false;
        this.fq.Image = ((System.Drawing.Image)(resources.GetObject("fq.Image")));
        this.fq.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.fq.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.fq.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.fq.Name = "fq";
        this.fq.Size = new System.Drawing.Size(35, 47);
        this.fq.Text = "放弃";
        this.fq.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.fq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.fq.Click += new System.EventHandler(this.fq_Click);
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
        // 
        // sh
        // 
        this.sh.AutoSize = false;
        this.sh.Image = ((System.Drawing.Image)(resources.GetObject("sh.Image")));
        this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.sh.Name = "sh";
        this.sh.Size = new System.Drawing.Size(35, 47);
        this.sh.Text = "审核";
        this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.sh.Visible = false;
        this.sh.Click += new System.EventHandler(this.sh_Click);
        // 
        // qsh
        // 
        this.qsh.AutoSize = false;
        this.qsh.Image = ((System.Drawing.Image)(resources.GetObject("qsh.Image")));
        this.qsh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.qsh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.qsh.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.qsh.Name = "qsh";
        this.qsh.Size = new System.Drawing.Size(35, 47);
        this.qsh.Text = "反审";
        this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.qsh.Visible = false;
        this.qsh.Click += new System.EventHandler(this.qsh_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
        this.toolStripSeparator1.Visible = false;
        // 
        // gb
        // 
        this.gb.AutoSize = false;
        this.gb.Image = ((System.Drawing.Image)(resources.GetObject("gb.Image")));
        this.gb.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.gb.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.gb.ImageTransparentColor = System.Drawing.Color.White;
        this.gb.Name = "gb";
        this.gb.Size = new System.Drawing.Size(35, 47);
        this.gb.Text = "关闭";
        this.gb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.gb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.gb.Visible = false;
        this.gb.Click += new System.EventHandler(this.gb_Click);
        // 
        // hf
        // 
        this.hf.AutoSize = false;
        this.hf.Image = ((System.Drawing.Image)(resources.GetObject("hf.Image")));
        this.hf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.hf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.hf.ImageTransparentColor = System.Drawing.Color.White;
        this.hf.Name = "hf";
        this.hf.Size = new System.Drawing.Size(35, 47);
        this.hf.Text = "恢复";
        this.hf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.hf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.hf.Visible = false;
        this.hf.Click += new System.EventHandler(this.hf_Click);
        // 
        // toolStripSeparator7
        // 
        this.toolStripSeparator7.Name = "toolStripSeparator7";
        this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
        this.toolStripSeparator7.Visible = false;
        // 
        // zf
        // 
        this.zf.AutoSize = false;
        this.zf.Image = ((System.Drawing.Image)(resources.GetObject("zf.Image")));
        this.zf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.zf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.zf.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.zf.Name = "zf";
        this.zf.Size = new System.Drawing.Size(35, 47);
        this.zf.Text = "作废";
        this.zf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.zf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.zf.Visible = false;
        this.zf.Click += new System.EventHandler(this.zf_Click);
        // 
        // zc
        // 
        this.zc.AutoSize = false;
        this.zc.Image = ((System.Drawing.Image)(resources.GetObject("zc.Image")));
        this.zc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.zc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.zc.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.zc.Name = "zc";
        this.zc.Size = new System.Drawing.Size(35, 47);
        this.zc.Text = "正常";
        this.zc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.zc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.zc.Visible = false;
        this.zc.Click += new System.EventHandler(this.zc_Click);
        // 
        // toolStripSeparator6
        // 
        this.toolStripSeparator6.Name = "toolStripSeparator6";
        this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
        this.toolStripSeparator6.Visible = false;
        // 
        // tm
        // 
        this.tm.AutoSize = false;
        this.tm.Image = ((System.Drawing.Image)(resources.GetObject("tm.Image")));
        this.tm.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.tm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tm.ImageTransparentColor = System.Drawing.Color.White;
        this.tm.Name = "tm";
        this.tm.Size = new System.Drawing.Size(35, 47);
        this.tm.Text = "条码";
        this.tm.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.tm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.tm.Click += new System.EventHandler(this.tm_Click);
        // 
        // toolStripSeparator13
        // 
        this.toolStripSeparator13.Name = "toolStripSeparator13";
        this.toolStripSeparator13.Size = new System.Drawing.Size(6, 50);
        // 
        // file
        // 
        this.file.AutoSize = false;
        this.file.Image = ((System.Drawing.Image)(resources.GetObject("file.Image")));
        this.file.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.file.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.file.ImageTransparentColor = System.Drawing.Color.White;
        this.file.Name = "file";
        this.file.Size = new System.Drawing.Size(35, 47);
        this.file.Text = "附件";
        this.file.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.file.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.file.Click += new System.EventHandler(this.file_Click);
        // 
        // fz
        // 
        this.fz.AutoSize = false;
        this.fz.Image = ((System.Drawing.Image)(resources.GetObject("fz.Image")));
        this.fz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.fz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.fz.ImageTransparentColor = System.Drawing.Color.White;
        this.fz.Name = "fz";
        this.fz.Size = new System.Drawing.Size(35, 47);
        this.fz.Text = "复制";
        this.fz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.fz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.fz.Visible = false;
        this.fz.Click += new System.EventHandler(this.fz_Click);
        // 
        // toolStripSeparator9
        // 
        this.toolStripSeparator9.Name = "toolStripSeparator9";
        this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
        // 
        // tc
        // 
        this.tc.AutoSize = false;
        this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
        this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tc.ImageTransparentColor = System.Drawing.Color.White;
        this.tc.Name = "tc";
        this.tc.Size = new System.Drawing.Size(35, 47);
        this.tc.Text = "退出";
        this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.tc.Click += new System.EventHandler(this.tc_Click);
        // 
        // toolStripSeparator12
        // 
        this.toolStripSeparator12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.toolStripSeparator12.Name = "toolStripSeparator12";
        this.toolStripSeparator12.Size = new System.Drawing.Size(6, 50);
        // 
        // mrlk
        // 
        this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
        this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
        this.mrlk.Name = "mrlk";
        this.mrlk.Size = new System.Drawing.Size(60, 47);
        this.mrlk.Text = "默认列宽";
        this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
        // 
        // toolStripSeparator11
        // 
        this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.toolStripSeparator11.Name = "toolStripSeparator11";
        this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
        // 
        // bclk
        // 
        this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
        this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.bclk.ImageTransparentColor = System.Drawing.Color.White;
        this.bclk.Name = "bclk";
        this.bclk.Size = new System.Drawing.Size(60, 47);
        this.bclk.Text = "保存列宽";
        this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.bclk.Click += new System.EventHandler(this.bclk_Click);
        // 
        // toolStripSeparator10
        // 
        this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.toolStripSeparator10.Name = "toolStripSeparator10";
        this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
        // 
        // txtFDeptID
        // 
        this.txtFDeptID.BackColor = System.Drawing.Color.Beige;
        this.txtFDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.txtFDeptID.Location = new System.Drawing.Point(92, 54);
        this.txtFDeptID.Name = "txtFDeptID";
        this.txtFDeptID.Size = new System.Drawing.Size(166, 21);
        this.txtFDeptID.TabIndex = 24;
        this.txtFDeptID.Tag = "0";
        this.txtFDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.ForeColor = System.Drawing.Color.Black;
        this.label4.Location = new System.Drawing.Point(17, 57);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(53, 12);
        this.label4.TabIndex = 23;
        this.label4.Text = "部    门";
        // 
        // P1
        // 
        this.P1.BackColor = System.Drawing.Color.WhiteSmoke;
        this.P1.Controls.Add(this.gbUp);
        this.P1.Dock = System.Windows.Forms.DockStyle.Top;
        this.P1.Location = new System.Drawing.Point(27, 47);
        this.P1.Name = "P1";
        this.P1.Size = new System.Drawing.Size(1038, 173);
        this.P1.TabIndex = 31;
        // 
        // gbUp
        // 
        this.gbUp.BackColor = System.Drawing.Color.Lavender;
        this.gbUp.Controls.Add(this.label18);
        this.gbUp.Controls.Add(this.txtFFetchAdd);
        this.gbUp.Controls.Add(this.cmdFEmpID);
        this.gbUp.Controls.Add(this.label3);
        this.gbUp.Controls.Add(this.txtFEmpID);
        this.gbUp.Controls.Add(this.cmdFManagerID);
        this.gbUp.Controls.Add(this.label16);
        this.gbUp.Controls.Add(this.txtFManagerID);
        this.gbUp.Controls.Add(this.cmdFDCStockID);
        this.gbUp.Controls.Add(this.label7);
        this.gbUp.Controls.Add(this.txtFDCStockID);
        this.gbUp.Controls.Add(this.cmdFFManagerID);
        this.gbUp.Controls.Add(this.label10);
        this.gbUp.Controls.Add(this.txtFFManagerID);
        this.gbUp.Controls.Add(this.cmdFSManagerID);
        this.gbUp.Controls.Add(this.label5);
        this.gbUp.Controls.Add(this.txtFSManagerID);
        this.gbUp.Controls.Add(this.cmdFSupplyID);
        this.gbUp.Controls.Add(this.label1);
        this.gbUp.Controls.Add(this.txtFSupplyID);
        this.gbUp.Controls.Add(this.label6);
        this.gbUp.Controls.Add(this.txtFExplanation);
        this.gbUp.Controls.Add(this.cmdFDeptID);
        this.gbUp.Controls.Add(this.txtFNote);
        this.gbUp.Controls.Add(this.label20);
        this.gbUp.Controls.Add(this.dtpFDate);
        this.gbUp.Controls.Add(this.label9);
        this.gbUp.Controls.Add(this.label2);
        this.gbUp.Controls.Add(this.txtFBillNo);
        this.gbUp.Controls.Add(this.label4);
        this.gbUp.Controls.Add(this.txtFDeptID);
        this.gbUp.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbUp.Location = new System.Drawing.Point(0, 0);
        this.gbUp.Name = "gbUp";
        this.gbUp.Size = new System.Drawing.Size(1038, 173);
        this.gbUp.TabIndex = 33;
        this.gbUp.TabStop = false;
        // 
        // label18
        // 
        this.label18.AutoSize = true;
        this.label18.ForeColor = System.Drawing.Color.Black;
        this.label18.Location = new System.Drawing.Point(17, 165);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(53, 12);
        this.label18.TabIndex = 118;
        this.label18.Text = "交货地址";
        this.label18.Visible = false;
        // 
        // txtFFetchAdd
        // 
        this.txtFFetchAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.txtFFetchAdd.Location = new System.Drawing.Point(91, 162);
        this.txtFFetchAdd.Name = "txtFFetchAdd";
        this.txtFFetchAdd.Size = new System.Drawing.Size(763, 21);
        this.txtFFetchAdd.TabIndex = 119;
        this.txtFFetchAdd.Visible = false;
        // 
        // cmdFEmpID
        // 
        this.cmdFEmpID.BackColor = System.Drawing.Color.Transparent;
        this.cmdFEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdFEmpID.Image")));
        this.cmdFEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
        this.cmdFEmpID.Location = new System.Drawing.Point(828, 22);
        this.cmdFEmpID.Name = "cmdFEmpID";
        this.cmdFEmpID.Size = new System.Drawing.Size(22, 22);
        this.cmdFEmpID.TabIndex = 117;
        this.cmdFEmpID.UseVisualStyleBackColor = false;
        this.cmdFEmpID.Click += new System.EventHandler(this.cmdFEmpID_Click);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.ForeColor = System.Drawing.Color.Black;
        this.label3.Location = new System.Drawing.Point(588, 27);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(53, 12);
        this.label3.TabIndex = 115;
        this.label3.Text = "业 务 员";
        // 
        // txtFEmpID
        // 
        this.txtFEmpID.BackColor = System.Drawing.Color.Beige;
        this.txtFEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.txtFEmpID.Location = new System.Drawing.Point(663, 24);
        this.txtFEmpID.Name = "txtFEmpID";
        this.txtFEmpID.Size = new System.Drawing.Size(166, 21);
        this.txtFEmpID.TabIndex = 116;
        this.txtFEmpID.Tag = "0";
        // 
        // cmdFManagerID
        // 
        this.cmdFManagerID.BackColor = System.Drawing.Color.Transparent;
        this.cmdFManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdFManagerID.Image")));
        this.cmdFManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
        this.cmdFManagerID.Location = new System.Drawing.Point(828, 79);
        this.cmdFManagerID.Name = "cmdFManagerID";
        this.cmdFManagerID.Size = new System.Drawing.Size(22, 22);
        this.cmdFManagerID.TabIndex = 114;
        this.cmdFManagerID.UseVisualStyleBackColor = false;
        this.cmdFManagerID.Click += new System.EventHandler(this.cmdFManagerID_Click);
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.ForeColor = System.Drawing.Color.Black;
        this.label16.Location = new System.Drawing.Point(588, 84);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(53, 12);
        this.label16.TabIndex = 112;
        this.label16.Text = "主    管";
        // 
        // txtFManagerID
        // 
        this.txtFManagerID.BackColor = System.Drawing.Color.Beige;
        this.txtFManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.txtFManagerID.Location = new System.Drawing.Point(663, 81);
        this.txtFManagerID.Name = "txtFManagerID";
        this.txtFManagerID.Size = new System.Drawing.Size(166, 21);
        this.txtFManagerID.TabIndex = 113;
        this.txtFManagerID.Tag = "0";
        // 
        // cmdFDCStockID
        // 
        this.cmdFDCStockID.BackColor = System.Drawing.Color.Transparent;
        this.cmdFDCStockID.Image = ((System.Drawing.Image)(resources.GetObject("cmdFDCStockID.Image")));
        this.cmdFDCStockID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
        this.cmdFDCStockID.Location = new System.Drawing.Point(829, 50);
        this.cmdFDCStockID.Name = "cmdFDCStockID";
        this.cmdFDCStockID.Size = new System.Drawing.Size(22, 22);
        this.cmdFDCStockID.TabIndex = 101;
        this.cmdFDCStockID.UseVisualStyleBackColor = false;
        this.cmdFDCStockID.Click += new System.EventHandler(this.cmdFDCStockID_Click);
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.ForeColor = System.Drawing.Color.Black;
        this.label7.Location = new System.Drawing.Point(588, 55);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(53, 12);
        this.label7.TabIndex = 99;
        this.label7.Text = "发货仓库";
        // 
        // txtFDCStockID
        // 
        this.txtFDCStockID.BackColor = System.Drawing.SystemColors.Window;
        this.txtFDCStockID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.txtFDCStockID.Location = new System.Drawing.Point(663, 52);
        this.txtFDCStockID.Name = "txtFDCStockID";
        this.txtFDCStockID.Size = new System.Drawing.Size(166, 21);
        this.txtFDCStockID.TabIndex = 100;
        this.txtFDCStockID.Tag = "0";
        // 
        // cmdFFManagerID
        // 
        this.cmdFFManagerID.BackColor = System.Drawing.Color.Transparent;
        this.cmdFFManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdFFManagerID.Image")));
        this.cmdFFManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
        this.cmdFFManagerID.Location = new System.Drawing.Point(549, 79);
        this.cmdFFManagerID.Name = "cmdFFManagerID";
        this.cmdFFManagerID.Size = new System.Drawing.Size(22, 22);
        this.cmdFFManagerID.TabIndex = 98;
        this.cmdFFManagerID.UseVisualStyleBackColor = false;
        this.cmdFFManagerID.Click += new System.EventHandler(this.cmbFFManagerID_Click);
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.ForeColor = System.Drawing.Color.Black;
        this.label10.Location = new System.Drawing.Point(309, 84);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(53, 12);
        this.label10.TabIndex = 96;
        this.label10.Text = "发    货";
        // 
        // txtFFManagerID
        // 
        this.txtFFManagerID.BackColor = System.Drawing.Color.Beige;
        this.txtFFManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.txtFFManagerID.Location = new System.Drawing.Point(384, 81);
        this.txtFFManagerID.Name = "txtFFManagerID";
        this.txtFFManagerID.Size = new System.Drawing.Size(166, 21);
        this.txtFFManagerID.TabIndex = 97;
        this.txtFFManagerID.Tag = "0";
        // 
        // cmdFSManagerID
        // 
        this.cmdFSManagerID.BackColor = System.Drawing.Color.Transparent;
        this.cmdFSManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdFSManagerID.Image")));
        this.cmdFSManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
        this.cmdFSManagerID.Location = new System.Drawing.Point(258, 80);
        this.cmdFSManagerID.Name = "cmdFSManagerID";
        this.cmdFSManagerID.Size = new System.Drawing.Size(22, 22);
        this.cmdFSManagerID.TabIndex = 95;
        this.cmdFSManagerID.UseVisualStyleBackColor = false;
        this.cmdFSManagerID.Click += new System.EventHandler(this.cmbFSManagerID_Click);
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.ForeColor = System.Drawing.Color.Black;
        this.label5.Location = new System.Drawing.Point(17, 84);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(53, 12);
        this.label5.TabIndex = 93;
        this.label5.Text = "保    管";
        // 
        // txtFSManagerID
        // 
        this.txtFSManagerID.BackColor = System.Drawing.Color.Beige;
        this.txtFSManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.txtFSManagerID.Location = new System.Drawing.Point(92, 81);
        this.txtFSManagerID.Name = "txtFSManagerID";
        this.txtFSManagerID.Size = new System.Drawing.Size(166, 21);
        this.txtFSManagerID.TabIndex = 94;
        this.txtFSManagerID.Tag = "0";
        // 
        // cmdFSupplyID
        // 
        this.cmdFSupplyID.BackColor = System.Drawing.Color.Transparent;
        this.cmdFSupplyID.Image = ((System.Drawing.Image)(resources.GetObject("cmdFSupplyID.Image")));
        this.cmdFSupplyID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
        this.cmdFSupplyID.Location = new System.Drawing.Point(549, 50);
        this.cmdFSupplyID.Name = "cmdFSupplyID";
        this.cmdFSupplyID.Size = new System.Drawing.Size(22, 22);
        this.cmdFSupplyID.TabIndex = 89;
        this.cmdFSupplyID.UseVisualStyleBackColor = false;
        this.cmdFSupplyID.Click += new System.EventHandler(this.cmdFSupplyID_Click);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.ForeColor = System.Drawing.Color.Black;
        this.label1.Location = new System.Drawing.Point(309, 55);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(53, 12);
        this.label1.TabIndex = 87;
        this.label1.Text = "客    户";
        // 
        // txtFSupplyID
        // 
        this.txtFSupplyID.BackColor = System.Drawing.Color.Beige;
        this.txtFSupplyID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.txtFSupplyID.Location = new System.Drawing.Point(385, 52);
        this.txtFSupplyID.Name = "txtFSupplyID";
        this.txtFSupplyID.Size = new System.Drawing.Size(166, 21);
        this.txtFSupplyID.TabIndex = 88;
        this.txtFSupplyID.Tag = "0";
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.ForeColor = System.Drawing.Color.Black;
        this.label6.Location = new System.Drawing.Point(17, 111);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(53, 12);
        this.label6.TabIndex = 85;
        this.label6.Text = "用    途";
        // 
        // txtFExplanation
        // 
        this.txtFExplanation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.txtFExplanation.Location = new System.Drawing.Point(91, 108);
        this.txtFExplanation.Name = "txtFExplanation";
        this.txtFExplanation.Size = new System.Drawing.Size(763, 21);
        this.txtFExplanation.TabIndex = 86;
        // 
        // cmdFDeptID
        // 
        this.cmdFDeptID.BackColor = System.Drawing.Color.Transparent;
        this.cmdFDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdFDeptID.Image")));
        this.cmdFDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
        this.cmdFDeptID.Location = new System.Drawing.Point(258, 53);
        this.cmdFDeptID.Name = "cmdFDeptID";
        this.cmdFDeptID.Size = new System.Drawing.Size(22, 22);
        this.cmdFDeptID.TabIndex = 77;
        this.cmdFDeptID.UseVisualStyleBackColor = false;
        this.cmdFDeptID.Click += new System.EventHandler(this.cmdFDeptID_Click_1);
        // 
        // txtFNote
        // 
        this.txtFNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.txtFNote.Location = new System.Drawing.Point(92, 135);
        this.txtFNote.Name = "txtFNote";
        this.txtFNote.Size = new System.Drawing.Size(764, 21);
        this.txtFNote.TabIndex = 57;
        // 
        // label20
        // 
        this.label20.AutoSize = true;
        this.label20.ForeColor = System.Drawing.Color.Black;
        this.label20.Location = new System.Drawing.Point(18, 138);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(53, 12);
        this.label20.TabIndex = 56;
        this.label20.Text = "备    注";
        // 
        // dtpFDate
        // 
        this.dtpFDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpFDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.dtpFDate.Location = new System.Drawing.Point(384, 21);
        this.dtpFDate.Name = "dtpFDate";
        this.dtpFDate.Size = new System.Drawing.Size(184, 21);
        this.dtpFDate.TabIndex = 32;
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.ForeColor = System.Drawing.Color.Black;
        this.label9.Location = new System.Drawing.Point(309, 24);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(53, 12);
        this.label9.TabIndex = 31;
        this.label9.Text = "日    期";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.ForeColor = System.Drawing.Color.Black;
        this.label2.Location = new System.Drawing.Point(19, 26);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(53, 12);
        this.label2.TabIndex = 19;
        this.label2.Text = "单 据 号";
        // 
        // txtFBillNo
        // 
        this.txtFBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.txtFBillNo.Location = new System.Drawing.Point(91, 21);
        this.txtFBillNo.Name = "txtFBillNo";
        this.txtFBillNo.Size = new System.Drawing.Size(188, 21);
        this.txtFBillNo.TabIndex = 20;
        // 
        // cmdSourceBillNo
        // 
        this.cmdSourceBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdSourceBillNo.Image")));
        this.cmdSourceBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
        this.cmdSourceBillNo.Location = new System.Drawing.Point(780, 19);
        this.cmdSourceBillNo.Name = "cmdSourceBillNo";
        this.cmdSourceBillNo.Size = new System.Drawing.Size(22, 22);
        this.cmdSourceBillNo.TabIndex = 111;
        this.cmdSourceBillNo.UseVisualStyleBackColor = true;
        this.cmdSourceBillNo.Visible = false;
        this.cmdSourceBillNo.Click += new System.EventHandler(this.cmdSourceBillNo_Click);
        // 
        // txtSourceBillNo
        // 
        this.txtSourceBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.txtSourceBillNo.Location = new System.Drawing.Point(615, 20);
        this.txtSourceBillNo.Name = "txtSourceBillNo";
        this.txtSourceBillNo.Size = new System.Drawing.Size(166, 21);
        this.txtSourceBillNo.TabIndex = 110;
        this.txtSourceBillNo.Visible = false;
        // 
        // label14
        // 
        this.label14.AutoSize = true;
        this.label14.ForeColor = System.Drawing.Color.Black;
        this.label14.Location = new System.Drawing.Point(540, 23);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(53, 12);
        this.label14.TabIndex = 109;
        this.label14.Text = "选 单 号";
        this.label14.Visible = false;
        // 
        // cmbSourceBillType
        // 
        this.cmbSourceBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbSourceBillType.FormattingEnabled = true;
        this.cmbSourceBillType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.cmbSourceBillType.Items.AddRange(new object[] {
        "手工录入"});
        this.cmbSourceBillType.Location = new System.Drawing.Point(635, 19);
        this.cmbSourceBillType.Name = "cmbSourceBillType";
        this.cmbSourceBillType.Size = new System.Drawing.Size(188, 20);
        this.cmbSourceBillType.TabIndex = 108;
        this.cmbSourceBillType.Visible = false;
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.ForeColor = System.Drawing.Color.Black;
        this.label12.Location = new System.Drawing.Point(561, 23);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(53, 12);
        this.label12.TabIndex = 107;
        this.label12.Text = "源单类型";
        this.label12.Visible = false;
        // 
        // panel2
        // 
        this.panel2.BackColor = System.Drawing.Color.Lavender;
        this.panel2.Controls.Add(this.txtFDeleteDate);
        this.panel2.Controls.Add(this.label25);
        this.panel2.Controls.Add(this.txtFDeleteMan);
        this.panel2.Controls.Add(this.label27);
        this.panel2.Controls.Add(this.txtFUpDateDate);
        this.panel2.Controls.Add(this.label23);
        this.panel2.Controls.Add(this.txtFUpDater);
        this.panel2.Controls.Add(this.label21);
        this.panel2.Controls.Add(this.txtFCloseDate);
        this.panel2.Controls.Add(this.label19);
        this.panel2.Controls.Add(this.txtFCloseMan);
        this.panel2.Controls.Add(this.label17);
        this.panel2.Controls.Add(this.txtFCheckDate);
        this.panel2.Controls.Add(this.label15);
        this.panel2.Controls.Add(this.txtFChecker);
        this.panel2.Controls.Add(this.label13);
        this.panel2.Controls.Add(this.txtFMakeDate);
        this.panel2.Controls.Add(this.label11);
        this.panel2.Controls.Add(this.txtFMaker);
        this.panel2.Controls.Add(this.label8);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel2.Location = new System.Drawing.Point(27, 602);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(1038, 90);
        this.panel2.TabIndex = 32;
        // 
        // txtFDeleteDate
        // 
        this.txtFDeleteDate.BackColor = System.Drawing.Color.Transparent;
        this.txtFDeleteDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.txtFDeleteDate.Location = new System.Drawing.Point(725, 47);
        this.txtFDeleteDate.Name = "txtFDeleteDate";
        this.txtFDeleteDate.Size = new System.Drawing.Size(98, 15);
        this.txtFDeleteDate.TabIndex = 19;
        // 
        // label25
        // 
        this.label25.AutoSize = true;
        this.label25.BackColor = System.Drawing.Color.Transparent;
        this.label25.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.label25.Location = new System.Drawing.Point(666, 50);
        this.label25.Name = "label25";
        this.label25.Size = new System.Drawing.Size(53, 12);
        this.label25.TabIndex = 18;
        this.label25.Text = "作废日期";
        // 
        // txtFDeleteMan
        // 
        this.txtFDeleteMan.BackColor = System.Drawing.Color.Transparent;
        this.txtFDeleteMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.txtFDeleteMan.Location = new System.Drawing.Point(725, 12);
        this.txtFDeleteMan.Name = "txtFDeleteMan";
        this.txtFDeleteMan.Size = new System.Drawing.Size(98, 15);
        this.txtFDeleteMan.TabIndex = 17;
        // 
        // label27
        // 
        this.label27.AutoSize = true;
        this.label27.BackColor = System.Drawing.Color.Transparent;
        this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.label27.Location = new System.Drawing.Point(666, 12);
        this.label27.Name = "label27";
        this.label27.Size = new System.Drawing.Size(41, 12);
        this.label27.TabIndex = 16;
        this.label27.Text = "作废人";
        // 
        // txtFUpDateDate
        // 
        this.txtFUpDateDate.BackColor = System.Drawing.Color.Transparent;
        this.txtFUpDateDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.txtFUpDateDate.Location = new System.Drawing.Point(562, 47);
        this.txtFUpDateDate.Name = "txtFUpDateDate";
        this.txtFUpDateDate.Size = new System.Drawing.Size(98, 15);
        this.txtFUpDateDate.TabIndex = 15;
        // 
        // label23
        // 
        this.label23.AutoSize = true;
        this.label23.BackColor = System.Drawing.Color.Transparent;
        this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.label23.Location = new System.Drawing.Point(503, 47);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(53, 12);
        this.label23.TabIndex = 14;
        this.label23.Text = "修改日期";
        // 
        // txtFUpDater
        // 
        this.txtFUpDater.BackColor = System.Drawing.Color.Transparent;
        this.txtFUpDater.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.txtFUpDater.Location = new System.Drawing.Point(562, 12);
        this.txtFUpDater.Name = "txtFUpDater";
        this.txtFUpDater.Size = new System.Drawing.Size(98, 15);
        this.txtFUpDater.TabIndex = 13;
        // 
        // label21
        // 
        this.label21.AutoSize = true;
        this.label21.BackColor = System.Drawing.Color.Transparent;
        this.label21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.label21.Location = new System.Drawing.Point(503, 12);
        this.label21.Name = "label21";
        this.label21.Size = new System.Drawing.Size(41, 12);
        this.label21.TabIndex = 12;
        this.label21.Text = "修改人";
        // 
        // txtFCloseDate
        // 
        this.txtFCloseDate.BackColor = System.Drawing.Color.Transparent;
        this.txtFCloseDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.txtFCloseDate.Location = new System.Drawing.Point(397, 47);
        this.txtFCloseDate.Name = "txtFCloseDate";
        this.txtFCloseDate.Size = new System.Drawing.Size(98, 15);
        this.txtFCloseDate.TabIndex = 11;
        // 
        // label19
        // 
        this.label19.AutoSize = true;
        this.label19.BackColor = System.Drawing.Color.Transparent;
        this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.label19.Location = new System.Drawing.Point(338, 50);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(53, 12);
        this.label19.TabIndex = 10;
        this.label19.Text = "关闭日期";
        // 
        // txtFCloseMan
        // 
        this.txtFCloseMan.BackColor = System.Drawing.Color.Transparent;
        this.txtFCloseMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.txtFCloseMan.Location = new System.Drawing.Point(396, 13);
        this.txtFCloseMan.Name = "txtFCloseMan";
        this.txtFCloseMan.Size = new System.Drawing.Size(98, 15);
        this.txtFCloseMan.TabIndex = 9;
        // 
        // label17
        // 
        this.label17.AutoSize = true;
        this.label17.BackColor = System.Drawing.Color.Transparent;
        this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.label17.Location = new System.Drawing.Point(338, 16);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(41, 12);
        this.label17.TabIndex = 8;
        this.label17.Text = "关闭人";
        // 
        // txtFCheckDate
        // 
        this.txtFCheckDate.BackColor = System.Drawing.Color.Transparent;
        this.txtFCheckDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.txtFCheckDate.Location = new System.Drawing.Point(234, 47);
        this.txtFCheckDate.Name = "txtFCheckDate";
        this.txtFCheckDate.Size = new System.Drawing.Size(98, 15);
        this.txtFCheckDate.TabIndex = 7;
        // 
        // label15
        // 
        this.label15.AutoSize = true;
        this.label15.BackColor = System.Drawing.Color.Transparent;
        this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.label15.Location = new System.Drawing.Point(175, 50);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(53, 12);
        this.label15.TabIndex = 6;
        this.label15.Text = "审核日期";
        // 
        // txtFChecker
        // 
        this.txtFChecker.BackColor = System.Drawing.Color.Transparent;
        this.txtFChecker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.txtFChecker.Location = new System.Drawing.Point(234, 13);
        this.txtFChecker.Name = "txtFChecker";
        this.txtFChecker.Size = new System.Drawing.Size(98, 15);
        this.txtFChecker.TabIndex = 5;
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.BackColor = System.Drawing.Color.Transparent;
        this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.label13.Location = new System.Drawing.Point(175, 16);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(41, 12);
        this.label13.TabIndex = 4;
        this.label13.Text = "审核人";
        // 
        // txtFMakeDate
        // 
        this.txtFMakeDate.BackColor = System.Drawing.Color.Transparent;
        this.txtFMakeDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.txtFMakeDate.Location = new System.Drawing.Point(71, 47);
        this.txtFMakeDate.Name = "txtFMakeDate";
        this.txtFMakeDate.Size = new System.Drawing.Size(98, 15);
        this.txtFMakeDate.TabIndex = 3;
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.BackColor = System.Drawing.Color.Transparent;
        this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.label11.Location = new System.Drawing.Point(12, 50);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(53, 12);
        this.label11.TabIndex = 2;
        this.label11.Text = "制单日期";
        // 
        // txtFMaker
        // 
        this.txtFMaker.BackColor = System.Drawing.Color.Transparent;
        this.txtFMaker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.txtFMaker.Location = new System.Drawing.Point(71, 13);
        this.txtFMaker.Name = "txtFMaker";
        this.txtFMaker.Size = new System.Drawing.Size(98, 15);
        this.txtFMaker.TabIndex = 1;
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.BackColor = System.Drawing.Color.Transparent;
        this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.label8.Location = new System.Drawing.Point(12, 16);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(41, 12);
        this.label8.TabIndex = 0;
        this.label8.Text = "制单人";
        // 
        // timer1
        // 
        this.timer1.Enabled = true;
        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        // 
        // p3
        // 
        this.p3.Controls.Add(this.grdMain);
        this.p3.Controls.Add(this.grdSum);
        this.p3.Controls.Add(this.panel2);
        this.p3.Controls.Add(this.P1);
        this.p3.Controls.Add(this.panel3);
        this.p3.Controls.Add(this.panel5);
        this.p3.Controls.Add(this.panel4);
        this.p3.Controls.Add(this.grdPrint);
        this.p3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.p3.Location = new System.Drawing.Point(0, 50);
        this.p3.Name = "p3";
        this.p3.Size = new System.Drawing.Size(1092, 692);
        this.p3.TabIndex = 33;
        // 
        // grdMain
        // 
        this.grdMain.AllowUserToAddRows = false;
        this.grdMain.AllowUserToDeleteRows = false;
        this.grdMain.BackgroundColor = System.Drawing.Color.White;
        this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.grdMain.Location = new System.Drawing.Point(27, 220);
        this.grdMain.Name = "grdMain";
        this.grdMain.ReadOnly = true;
        this.grdMain.RowHeadersWidth = 30;
        this.grdMain.RowTemplate.Height = 23;
        this.grdMain.Size = new System.Drawing.Size(1038, 363);
        this.grdMain.TabIndex = 200;
        this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
        this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
        this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
        this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
        this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
        this.grdMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
        this.grdMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdMain_KeyDown);
        this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
        // 
        // grdSum
        // 
        this.grdSum.AllowUserToAddRows = false;
        this.grdSum.AllowUserToDeleteRows = false;
        this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
        this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.grdSum.Location = new System.Drawing.Point(27, 583);
        this.grdSum.Name = "grdSum";
        this.grdSum.ReadOnly = true;
        this.grdSum.RowTemplate.Height = 23;
        this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.grdSum.Size = new System.Drawing.Size(1038, 19);
        this.grdSum.TabIndex = 71;
        // 
        // panel3
        // 
        this.panel3.BackColor = System.Drawing.Color.Lavender;
        this.panel3.Controls.Add(this.pic1);
        this.panel3.Controls.Add(this.lblCaption);
        this.panel3.Controls.Add(this.txtSourceBillNo);
        this.panel3.Controls.Add(this.label14);
        this.panel3.Controls.Add(this.cmdSourceBillNo);
        this.panel3.Controls.Add(this.cmbSourceBillType);
        this.panel3.Controls.Add(this.label12);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel3.Location = new System.Drawing.Point(27, 0);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(1038, 47);
        this.panel3.TabIndex = 47;
        // 
        // pic1
        // 
        this.pic1.Location = new System.Drawing.Point(301, 3);
        this.pic1.Name = "pic1";
        this.pic1.Size = new System.Drawing.Size(78, 41);
        this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pic1.TabIndex = 34;
        this.pic1.TabStop = false;
        this.pic1.Visible = false;
        // 
        // lblCaption
        // 
        this.lblCaption.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lblCaption.Location = new System.Drawing.Point(0, 23);
        this.lblCaption.Name = "lblCaption";
        this.lblCaption.Size = new System.Drawing.Size(1038, 24);
        this.lblCaption.TabIndex = 18;
        this.lblCaption.Text = "单据编辑";
        this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // panel5
        // 
        this.panel5.BackColor = System.Drawing.Color.Lavender;
        this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
        this.panel5.Location = new System.Drawing.Point(1065, 0);
        this.panel5.Name = "panel5";
        this.panel5.Size = new System.Drawing.Size(27, 692);
        this.panel5.TabIndex = 48;
        // 
        // panel4
        // 
        this.panel4.BackColor = System.Drawing.Color.Lavender;
        this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
        this.panel4.Location = new System.Drawing.Point(0, 0);
        this.panel4.Name = "panel4";
        this.panel4.Size = new System.Drawing.Size(27, 692);
        this.panel4.TabIndex = 46;
        // 
        // grdPrint
        // 
        this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.grdPrint.Location = new System.Drawing.Point(415, 90);
        this.grdPrint.Name = "grdPrint";
        this.grdPrint.RowTemplate.Height = 23;
        this.grdPrint.Size = new System.Drawing.Size(240, 150);
        this.grdPrint.TabIndex = 2;
        this.grdPrint.Visible = false;
        // 
        // Kf_SellOutBill_K3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.ClientSize = new System.Drawing.Size(1092, 742);
        this.Controls.Add(this.p3);
        this.Controls.Add(this.Tool);
        this.ForeColor = System.Drawing.Color.Black;
        this.KeyPreview = true;
        this.Name = "Kf_SellOutBill_K3";
        this.Text = "单据编辑";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += new System.EventHandler(this.Kf_SellOutBill_K3_Load);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.Kf_SellOutBill_K3_Paint);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Kf_SellOutBill_K3_FormClosing);
        this.Resize += new System.EventHandler(this.Kf_SellOutBill_K3_Resize);
        this.Tool.ResumeLayout(false);
        this.Tool.PerformLayout();
        this.P1.ResumeLayout(false);
        this.gbUp.ResumeLayout(false);
        this.gbUp.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        this.p3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
        this.panel3.ResumeLayout(false);
        this.panel3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
}
