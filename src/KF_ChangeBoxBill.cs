/*
 * Runs a Windows Forms editor for one bill at a time: a header of employee, department, material,
 * auxiliary property, unit, batch number, planned quantity and remark, plus a row of audit labels.
 * BillOld holds the record on screen, keyed by its omodel.HInterID, and BillNew is rebuilt from
 * the controls on every save. BillStatus chooses between viewing, adding and editing.
 * Sub_OperStatus turns that status, together with the checker, closer and voider labels, into
 * enabled toolbar buttons, an editable or locked header, and a status stamp image. Navigation and
 * lifecycle actions reload the record through Sub_ShowBill, and saving goes through Sub_AllowSave
 * and then AddBill or ModifyBill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model;
using DAL;
using DBUtility;
using Pub_Class;
using SQLHelper;
using BLL;
using gregn6Lib;

namespace WarM
{
    public partial class KF_ChangeBoxBill : Form
    {
        /// <summary>
        /// Column indexes of grdMain. initGrid sets ColumnCount to 9, so the valid indexes run from
        /// 0 to 8. CheckGridCell writes "*" into the hidden HTagCol column of an edited row, and
        /// the Load handler passes HSnoCol to oSumGrid as its number column.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HRemarkCol = 2;
        public const short HSourceInterIDCol = 3;
        public const short HSourceEntryIDCol = 4;
        public const short HSourceBillNoCol = 5;
        public const short HSourceBillTypeCol = 6;
        public const short HRelationQtyCol = 7;
        public const short HRelationMoneyCol = 8;
        /// <summary>
        /// ModName and ModCaption are passed to the Gy_OpenTmp template picker before preview and
        /// print. ModCaption is also used as the window title and the caption label in the Load
        /// handler.
        /// </summary>
        public const string ModName = "1240";
        public const string ModCaption = "倒箱单";
        /// <summary>
        /// Right names for this module. In this form only the Check, Close and Delete names are
        /// passed to ClsPub.Security_Log: checking and unchecking use Check, closing and reopening
        /// use Close, and voiding and restoring use Delete.
        /// </summary>
        public const string ModRightName = "KF_ChangeBoxBill";
        public const string ModRightNameEdit = "KF_ChangeBoxBill_Edit";
        public const string ModRightNameCheck = "KF_ChangeBoxBill_Check";
        public const string ModRightNameClose = "KF_ChangeBoxBill_Close";
        public const string ModRightNameDelete = "KF_ChangeBoxBill_Delete";
        public const string ModRightNameMoney = "KF_ChangeBoxBill_Money";
        public const string ModRightNameQty = "KF_ChangeBoxBill_Qty";

        /// <summary>
        /// BillNew is replaced by a fresh instance at the start of each save and filled from the
        /// controls. BillOld is the record being shown. Its omodel.HInterID is the key passed to
        /// ShowBill, CheckBill, CloseBill and the other lifecycle calls.
        /// </summary>
        public ClsKF_ChangeBoxBill BillNew = new ClsKF_ChangeBoxBill();
        public ClsKF_ChangeBoxBill BillOld = new ClsKF_ChangeBoxBill();

        /// <summary>
        /// Pairs grdMain with the grdSum totals grid. The Load handler sets its grids and number
        /// column, and the Xt_BaseBillFun grid helpers take it as an argument.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();

        /// <summary>
        /// Set to true after a save, a delete attempt, or a successful check, uncheck, close,
        /// reopen, void or restore. No code in this form sets it back to false.
        /// </summary>
        public bool BillChange;
	    /// <summary>
	    /// Bill_Normal means viewing, and Bill_Add or Bill_Edit means the header is open for input.
	    /// Assign it before calling Sub_OperStatus, because that method switches on the current
	    /// value.
	    /// </summary>
	    public ClsPub.Enum_BillStatus BillStatus;
	    public long KeyID;
	    public int selectRow = 0;
        public int selectRow2 = 0;

	    /// <summary>
	    /// True only while Sub_OperStatus is in the Add or Edit branch. The grid event handlers and
	    /// Sub_GridKey return early when it is false.
	    /// </summary>
	    public bool grdStatus;
        /// <summary>
        /// The text editor currently shown by grdMain. It is hooked in EditingControlShowing and
        /// unhooked in CellEndEdit, so each edit session has exactly one KeyDown handler.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl;  
        /// <summary>
        /// A new report object is built by Sub_SetReport for every preview or print. Its record
        /// events read the form's current control values.
        /// </summary>
        GridppReport Report;
        int CurRows = 0;

        private Panel P1;
        private Panel panel2;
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
        private TextBox txtHEmpID;
        private Label label16;
        private ToolStripButton fz;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tc;
        private TextBox txtHRemark;
        private Label label20;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator10;
        private PictureBox pic1;
        private Button cmdHDeptID;
        private Button cmdHEmpID;
        private Panel panel1;
        private Panel panel3;
        private Panel panel4;
        private DataGridView grdMain;
        private DataGridView grdSum;
        private DataGridView grdPrint;
        private Button cmdHUnitID;
        private TextBox txtHMaterModel;
        private Label label10;
        private TextBox txtHUnitNumber;
        private Label label31;
        private TextBox txtHUnitID;
        private Label label30;
        private TextBox txtHBatchNo;
        private Label label18;
        private Label label3;
        private TextBox txtHMaterNumber;
        private Button cmdHMaterID;
        private TextBox txtHMaterID;
        private Label label12;
        private TextBox txtHPlanQty;
        private Label label1;

        private ToolStripButton toolStripButton1;
        private ToolStripButton dy;
        private Button cmdHAuxPropID;
        private TextBox txtHAuxPropNumber;
        private Label label5;
        private TextBox txtHAuxPropID;
        private Label label6;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. No bill is loaded here or in Load; the first timer1 tick does
        /// that.
        /// </summary>
        public KF_ChangeBoxBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the header through Xt_BaseBillFun, stamps the current user as maker, blanks every
        /// other audit label, and rebuilds the grid columns. Sub_ShowBill calls it before refilling
        /// the fields, and Sub_AddBill calls it when starting a new bill.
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

        /// <summary>
        /// Re-reads the record from the database first, so the guards test its current state rather
        /// than what the screen shows. The guards run in order: load error, already checked,
        /// HBillStatus above 1, then the shared Fun_AllowEditBill rule, whose reason text is shown
        /// in the message.
        /// </summary>
        private void Sub_EditBill()
        {
            string TmpStr = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref TmpStr))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
            }
            else if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
            }
            else if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref TmpStr))
            {
                MessageBox.Show(TmpStr + "，不允许修改", "提示");
            }
            else
            {
                // The status is set before Sub_OperStatus because that method reads BillStatus to
                // decide which controls to enable.
                BillStatus = ClsPub.Enum_BillStatus.Bill_Edit;
                Sub_OperStatus();
                txtHUpDater.Text = ClsPub.CurUserName;
                // Keeps the bill number fixed during an edit. Only Sub_AddBill and Sub_CopyBill
                // enable this box again.
                txtHBillNo.Enabled = false;
            }
        }

        /// <summary>
        /// Uses the same guards as editing, plus a confirmation prompt. After a successful delete
        /// it moves to a neighbouring bill: first the next one, then the previous one. It clears
        /// the form only when neither exists, and then returns to view mode.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string TmpStr = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref TmpStr))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
            }
            else if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
            }
            else if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref TmpStr))
            {
                MessageBox.Show(TmpStr + "，不允许删除", "提示");
            }
            else if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                      BillChange = true;
                      MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // A fresh BillOld has HInterID 0, so the two checks below can tell whether
                    // Sub_Next or Sub_Prev actually found a record.
                    this.BillOld = new ClsKF_ChangeBoxBill();
                    // txtHBillNo still shows the deleted bill's number at this point, so the next
                    // or previous lookup is anchored on that number.
                    Sub_Next();
                    if (this.BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (this.BillOld.omodel.HInterID == 0)
                    {
                        this.Sub_ClearBill();
                    }
                    this.BillStatus = ClsPub.Enum_BillStatus.Bill_Normal;
                    Sub_OperStatus();
                }
            }
        }

        /// <summary>
        /// Stores grdMain's layout under the form's Name. mrlk_Click restores the default layout
        /// under the same key.
        /// </summary>
        private void bclk_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain,this.Name);
        }

        /// <summary>
        /// Row add and delete are delegated to the shared helper through oSumGrid. The designer
        /// hides both buttons.
        /// </summary>
        private void AddRow_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void grdMain_LeaveCell(object sender, System.EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// Does nothing while grdStatus is false. Otherwise it re-aligns the totals grid with
        /// grdMain and runs the row check on the cell just left.
        /// </summary>
        private void grdMain_RowColChange(object sender, System.EventArgs e)
        {
            if (!this.grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!this.CheckGridRow(this.oSumGrid.OldCell.Row))
            {
            }
        }

        /// <summary>
        /// Works only in Add or Edit status and after the user confirms. It does not restore the
        /// bill that was showing before the edit; Sub_First loads the first bill, or starts a new
        /// one when none exists.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_Add || BillStatus == ClsPub.Enum_BillStatus.Bill_Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Draws a one-pixel gray underline along the bottom edge of each audit label on panel2.
        /// For txtHMaker, placed at (71,13) with size 98×15, the line runs from (71,28) to
        /// (169,28).
        /// </summary>
        private void KF_ChangeBoxBill_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics G;
            G = this.panel2.CreateGraphics();
            System.Drawing.Pen P = new System.Drawing.Pen(System.Drawing.Color.Gray);

            P.Width = 1;
            G.DrawLine(P, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            G.DrawLine(P, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            G.DrawLine(P, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            G.DrawLine(P, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            G.DrawLine(P, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            G.DrawLine(P, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            G.DrawLine(P, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            G.DrawLine(P, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            G.DrawLine(P, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            G.DrawLine(P, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));

        }

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Sets the date to today and binds oSumGrid to grdMain, grdSum and the number column. The
        /// bill itself is loaded later by timer1_Tick, which needs these bindings to be in place
        /// first.
        /// </summary>
        private void KF_ChangeBoxBill_Load(object sender, System.EventArgs e)
        {
            this.dtpHDate.Value = System.DateTime.Today;
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Starts from a fresh BillOld so the lookup does not depend on the previous record. When
        /// no bill exists at all, the form falls into add mode instead of showing an empty record.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_Normal;
            BillOld = new ClsKF_ChangeBoxBill();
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
        /// Uses the bill number currently in txtHBillNo as the anchor. When there is no earlier
        /// bill, nothing is reloaded and the current bill stays on screen.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_Normal;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Same as Sub_Prev in the other direction, anchored on the displayed bill number.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_Normal;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Unlike Sub_First, this leaves the screen unchanged when no bill is found.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_Normal;
            BillOld = new ClsKF_ChangeBoxBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Every lifecycle action follows the same pattern: right check through Security_Log, then
        /// a shared Fun_Allow rule, then the BLL call on BillOld's HInterID. On success,
        /// Sub_ShowBill reloads the record, and its closing call to Sub_OperStatus refreshes the
        /// buttons and the stamp. Failure reasons come back in the shared ClsPub.sExeReturnInfo.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string TmpStr = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref TmpStr))
            {
                MessageBox.Show(TmpStr + "，不允许审核", "提示");
                return;
            }
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reverses a check. It is guarded by the same Check right as checking.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string TmpStr = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref TmpStr))
            {
                MessageBox.Show(TmpStr + "，不允许反审核", "提示");
                return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Closes a checked bill. After the reload, Sub_OperStatus sees a closer name and shows the
        /// Closed stamp with only the reopen action enabled.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string TmpStr = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref TmpStr))
            {
                MessageBox.Show(TmpStr + "，不允许关闭", "提示");
                return;
            }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reopens a closed bill through CancelClose. It is guarded by the Close right, not a
        /// separate one.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string TmpStr = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref TmpStr))
            {
                MessageBox.Show(TmpStr + "，不允许恢复", "提示");
                return;
            }
            if (this.BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Voids the bill. Once HDeleteMan is filled, Sub_OperStatus disables editing, deleting,
        /// checking and closing, and leaves only restore enabled.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string TmpStr = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref TmpStr))
            {
                MessageBox.Show(TmpStr + "，不允许作废", "提示");
                return;
            }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Restores a voided bill through AbandonCancelltion. It is guarded by the Delete right,
        /// like voiding.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string TmpStr = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref TmpStr))
            {
                MessageBox.Show(TmpStr + "，不允许恢复正常", "提示");
                return;
            }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Each toolbar click handler from here on delegates to exactly one Sub_ method, so the
        /// enable rules in Sub_OperStatus are the only gate in front of these actions.
        /// </summary>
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

        private void KF_ChangeBoxBill_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Locks or unlocks the whole header group in one step and switches the grid background
        /// between the shared edit and view colours.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        /// <summary>
        /// Unlike Sub_AddBill, this neither clears the header nor replaces BillNew and BillOld. The
        /// shown bill's values therefore stay in the controls as input for a new bill. It generates
        /// a new number and blanks the audit labels, and Sub_SaveBill's Add path does not copy
        /// HInterID.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_Add;
            Sub_OperStatus();
            // The number comes from ClsPub.CreateBillCode for BillNew's BillType, and the user may
            // overwrite it because the box is enabled.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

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

        }

        private void fz_Click(object sender, System.EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// Timer1 is enabled in the designer, so this runs once after the form appears and then
        /// switches itself off first, so it never fires again. BillStatus and BillOld are public:
        /// whatever they hold at that moment decides between showing BillOld and starting a new
        /// bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_Normal)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // Aligns the totals grid after the content and layout are in place.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Switches the status to Add and then saves grdMain's column layout under the form's name,
        /// the same call the save-layout button makes.
        /// </summary>
        private void KF_ChangeBoxBill_FormClosing(object sender, FormClosingEventArgs e)
	    {
		    BillStatus = ClsPub.Enum_BillStatus.Bill_Add;
		    Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Both bill objects are replaced first, so no key from the previous record survives into
        /// the new bill. Sub_OperStatus runs before the clear, and the number is generated last so
        /// the clear cannot erase it.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsKF_ChangeBoxBill();
            BillOld = new ClsKF_ChangeBoxBill();
            BillStatus = ClsPub.Enum_BillStatus.Bill_Add;
            Sub_OperStatus();
            Sub_ClearBill();

            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// Must run after the audit labels are filled, because in view mode the buttons and stamp
        /// depend on their text, not on the model. Add and Edit set the same fixed layout, and any
        /// other status leaves the controls as they are.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Bill_Normal:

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
                    // With no checker the bill is still open: it can be checked, edited and
                    // deleted, and no stamp is shown.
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
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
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
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // Applied after the check and close branches so that a voided bill overrides
                    // whatever they enabled and replaces their stamp with the Deleted image.
                    if (txtHDeleteMan.Text.Trim() == "")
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
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // In view mode the header is always locked and grid edits are ignored,
                    // whatever the audit state.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Adding and editing share this layout: row, save and abandon buttons on;
                // navigation, copy and lifecycle buttons off; exit left available.
                case ClsPub.Enum_BillStatus.Bill_Add:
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
                case ClsPub.Enum_BillStatus.Bill_Edit:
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
                default:
                    break;
            }
        }

        /// <summary>
        /// Reloads BillOld from the database by HInterID. If that fails, only the message is shown
        /// and the controls are left untouched. On success each lookup ID is turned into display
        /// text through its view class. The name goes into Text and the ID into Tag, and Tag is the
        /// value Sub_AllowSave and Sub_SaveBill read back.
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsIF_Employee_View oEmp = new ClsIF_Employee_View();
            ClsIF_Department_View oDept = new ClsIF_Department_View();
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            ClsIF_Property_View oProperty = new ClsIF_Property_View();

            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                Sub_ClearBill();
                // Assigning Text raises TextChanged, which passes the box to
                // ClsPub_BLL.Sub_ClearText. The Text and Tag assignments below are ordered
                // differently per box, so keep their order when changing them.
                if (oEmp.GetInfoByID(BillOld.omodel.HEmpID))
                {
                    txtHEmpID.Text = oEmp.omodel.HName;
                    txtHEmpID.Tag = oEmp.omodel.HItemID.ToString();
                }
                else
                {
                    txtHEmpID.Text = "";
                }
                if (oDept.GetInfoByID(BillOld.omodel.HDeptID))
                {
                    txtHDeptID.Text = oDept.omodel.HName;
                    txtHDeptID.Tag = oDept.omodel.HItemID.ToString();
                }
                else
                {
                    txtHDeptID.Text = "";
                }
                if (oMater.GetInfoByID(BillOld.omodel.HMaterID))
                {
                    txtHMaterID.Tag = oMater.omodel.HItemID.ToString().Trim();
                    txtHMaterID.Text = oMater.omodel.HName;
                    txtHMaterNumber.Text = oMater.omodel.HNumber;
                    txtHMaterModel.Text = oMater.omodel.HModel;
                }
                else
                {
                    txtHMaterID.Text = "";
                    txtHMaterNumber.Text = "";
                    txtHMaterModel.Text = "";
                }
                if (oUnit.GetInfoByID(BillOld.omodel.HUnitID))
                {
                    txtHUnitID.Text = oUnit.omodel.HName;
                    txtHUnitID.Tag = oUnit.omodel.HItemID.ToString().Trim();
                    txtHUnitNumber.Text = oUnit.omodel.HNumber;
                }
                else
                {
                    txtHUnitID.Text = "";
                    txtHUnitNumber.Text = "";
                }
                if (oProperty.GetInfoByID(BillOld.omodel.HAuxPropID))
                {
                    txtHAuxPropID.Text = oProperty.omodel.HName;
                    txtHAuxPropID.Tag = oProperty.omodel.HItemID.ToString().Trim();
                    txtHAuxPropNumber.Text = oProperty.omodel.HNumber;
                }
                else
                {
                    txtHAuxPropID.Text = "";
                    txtHAuxPropNumber.Text = "";
                }
                // Plain fields are copied straight from the model. The planned quantity is shown
                // with the default ToString formatting of its numeric value.
                dtpHDate.Value = BillOld.omodel.HDate;
                txtHBillNo.Text = BillOld.omodel.HBillNo;
                txtHRemark.Text = BillOld.omodel.HRemark;
                txtHMaker.Text = BillOld.omodel.HMaker;
                txtHMakeDate.Text = BillOld.omodel.HMakeDate;
                txtHChecker.Text = BillOld.omodel.HChecker;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                txtHCloseMan.Text = BillOld.omodel.HCloseMan;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                txtHUpDater.Text = BillOld.omodel.HUpDater;
                txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
                txtHBatchNo.Text = BillOld.omodel.HBatchNo;
                txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();

                // Grid alignment and button state are refreshed last, after every label that
                // Sub_OperStatus reads has been filled.
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
                Sub_OperStatus();

            }
        }

        /// <summary>
        /// Checks run in order, and the first failure shows its message and returns false. A lookup
        /// counts as chosen when isLong of its Tag is non-zero, so an empty Tag or "0" fails.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(txtHEmpID.Tag) == 0)
            {
                MessageBox.Show("申请人没有选择！", "提示");
                return false;
            }

            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }

            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("物料没有选择！", "提示");
                return false;
            }

            if (ClsPub.isLong(txtHUnitID.Tag) == 0)
            {
                MessageBox.Show("计量单位没有选择！", "提示");
                return false;
            }

            ClsCN oCN = new ClsCN();
            // Reached only with a non-zero material ID, because the material check above already
            // returned otherwise.
            if (ClsPub.isLong(txtHMaterID.Tag) != 0)
            {
                // Asks the stored procedure h_p_HMaterAuxProp for the material's auxiliary
                // properties, using the long from isLong as the argument. When its first table has
                // any rows, an auxiliary property must be chosen; otherwise the field is optional.
                DataSet msData = oCN.RunProcReturn("exec h_p_HMaterAuxProp " + ClsPub.isLong(txtHMaterID.Tag).ToString(), "h_p_HMaterAuxProp", ref ClsPub.sExeReturnInfo);
                if (msData.Tables[0].Rows.Count != 0)
                {
                    if (ClsPub.isLong(this.txtHAuxPropID.Tag) == 0)
                    {
                        MessageBox.Show("辅助属性没有选择！", "提示");
                        return false;
                    }
                }
            }

            // Any text that isDoule turns into a value of 0 or less is rejected.
            if (ClsPub.isDoule(txtHPlanQty.Text) <= 0)
            {
                MessageBox.Show("计划倒箱数量必须大于 0！", "提示");
                return false;
            }

            // Passes the trimmed number, the current status and BillOld's HInterID to
            // IsExistBillNo. A true result blocks the save.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

         
            return true;
        }

        /// <summary>
        /// Builds a fresh BillNew from the controls and returns whether the save succeeded. Focus
        /// is moved to the caption label first, so any control being edited loses focus before its
        /// value is read.
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsKF_ChangeBoxBillSub oBillSub = new ClsKF_ChangeBoxBillSub();
            BillNew = new ClsKF_ChangeBoxBill();

            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }

            // In Edit status the existing key is copied so ModifyBill updates the same record. In
            // Add status HInterID is left at its initial value for AddBill.
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            // Year and period are taken from the bill date.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            // IDs come from the Tags set by the pickers and by Sub_ShowBill, not from the
            // displayed names.
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HAuxPropID = ClsPub.isLong(txtHAuxPropID.Tag);
            BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag);
            // The batch number passes through isStrNull, and the quantity through the same isDoule
            // conversion that validation used.
            BillNew.omodel.HBatchNo = ClsPub.isStrNull(txtHBatchNo.Text);
            BillNew.omodel.HPlanQty = ClsPub.isDoule(txtHPlanQty.Text);

            bool bSaved;
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_Add)
            {
                bSaved = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bSaved = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            // After an add, BillNew's HInterID becomes BillOld's key and the record is reloaded,
            // so the maker and date fields come from the database. After an edit, the status
            // returns to view mode without a reload.
            if (bSaved)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.Bill_Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Bill_Normal;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Bill_Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Bill_Normal;
                }
                // Runs for both paths, so the header is locked again in view mode.
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        /// <summary>
        /// Nine columns, one per index constant. ColumnCount must be set before Columns is indexed.
        /// The tag column is hidden, and the shared setup is told that only the remark column is
        /// editable and the relation quantity column is totalled.
        /// </summary>
        private void initGrid()
        {

            grdMain.ColumnCount = 9;

            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText ="关联金额";

            grdMain.Columns[HTagCol].Visible = false;

            string sAllowEditCol, sTotalCol;
            // The helper takes column indexes as text: here "2" for the editable remark column and
            // "7" for the totalled quantity column.
            sAllowEditCol=HRemarkCol.ToString(); ;
            sTotalCol=HRelationQtyCol.ToString();
            Xt_BaseBillFun.initGridLast(sAllowEditCol, sTotalCol, oSumGrid);
        }

        private void RowCount(int sRow, int sTag)
        {
        }

        /// <summary>
        /// Edits to the sequence column are refused. Any other accepted cell marks its row with "*"
        /// in the tag column and clears the sum grid's edit flag.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
	    {
		    int lRow;
		    int lCol;
		    lRow = oCell.Row;
		    lCol = oCell.Col;
		    if (lCol == HSnoCol)
		    {
			    return false;
		    }
		    switch (lCol)
            {
                case HRemarkCol:  //备注
                    break;
                default:
                    break;
            }
                this.grdMain.Rows[lRow].Cells[HTagCol].Value = "*";
                oSumGrid.EditStatus = false;
                return true;
	    }

        /// <summary>
        /// Whether a row counts as empty is decided by the shared helper, looking at the remark
        /// column.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, this.grdMain);
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            int lCol = 0;
            for (lCol = 0; lCol < this.grdMain.ColumnCount; lCol++)
            {
                oCell.Row = Row;
                oCell.Col = lCol;
            }
            return true;
        }

        /// <summary>
        /// Ignores keys while the grid is not editable. Otherwise it first sets oSumGrid.EditStatus
        /// to true, and CheckGridCell sets it back to false when a cell is accepted.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            if (!grdStatus)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HSnoCol:
                            break;
                        default:
                            break;
                    }
                    break;
                case (int)Keys.F6:
                    switch (sCol)
                    {
                        case HSnoCol:
                            break;
                    }
                    break;
            }
        }

        private void cmdSourceBillNo_Click(object sender, System.EventArgs e)
        {
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }

        /// <summary>
        /// A true result from AllowEdit cancels the edit, so that helper's result means the cell is
        /// blocked. The designer also sets grdMain to ReadOnly.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int col = this.grdMain.CurrentCell.ColumnIndex;

            if (Xt_BaseBillFun.AllowEdit(this.grdStatus,oSumGrid,col))
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// The KeyDown handler is removed and the field cleared because the grid can reuse its
        /// editing control. Without this, each new edit would add another handler, and one key
        /// press would reach Sub_GridKey several times.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        /// <summary>
        /// Same as RowColChange: while editable, the totals grid is re-synced and the row just left
        /// is checked.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!this.CheckGridRow(this.oSumGrid.OldCell.Row))
            {
            }
        }
        /// <summary>
        /// The totals grid mirrors grdMain's layout, so every column width, row header width or
        /// scroll change re-syncs it.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Hooks only text box editors, and only when a current cell exists. CellEndEdit is the
        /// matching place where the hook is removed.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        /// <summary>
        /// Forwards the raw key value with the current row and column indexes.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

      

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        /// <summary>
        /// Opens the template chooser for this module. Only after an OK result is a report built
        /// from the chosen file and previewed, and the UI thread then sleeps for one second.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp fGy_OpenTmp = new Gy_OpenTmp();
            fGy_OpenTmp.sBillName = ModName;
            fGy_OpenTmp.sBillModel = ModCaption;
            fGy_OpenTmp.ShowDialog();

            if (fGy_OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(fGy_OpenTmp.sOpenTmp);
                Report.PrintPreview(true);
                System.Threading.Thread.Sleep(1000);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// Copies the header into report fields looked up by name, using the text currently on
        /// screen, not the stored model. Any exception while setting them is caught and shown with
        /// a message marked as a header failure.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            try
            {
                Report.FieldByName("单据号").AsString=  this.txtHBillNo.Text;
                Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
                Report.FieldByName("申请人").AsString = this.txtHEmpID.Text;
                Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
                Report.FieldByName("计划倒箱数量").AsString = this.txtHPlanQty.Text;

                Report.FieldByName("物料代码").AsString = this.txtHMaterNumber.Text;
                Report.FieldByName("物料名称").AsString = this.txtHMaterID.Text;
                Report.FieldByName("规格型号").AsString = this.txtHMaterModel.Text;
                Report.FieldByName("辅助属性代码").AsString = this.txtHAuxPropNumber.Text;
                Report.FieldByName("辅助属性").AsString = this.txtHAuxPropID.Text;
                Report.FieldByName("计量单位代码").AsString = this.txtHUnitNumber.Text;
                Report.FieldByName("计量单位").AsString = this.txtHUnitID.Text;
                Report.FieldByName("批号").AsString = this.txtHBatchNo.Text;

                Report.FieldByName("制单人").AsString = this.txtHMaker.Text;
                Report.FieldByName("审核人").AsString = this.txtHChecker.Text;
                Report.FieldByName("备注").AsString = this.txtHRemark.Text;
               
            }
            catch (Exception e)
            {
                MessageBox.Show("打印失败!表头：" + e.Message);
            }
        }

        /// <summary>
        /// Passes a new empty DataTable, grdMain and the remark column index to the utility that
        /// adds the detail rows. Exceptions are shown with a message marked as a detail failure.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            try
            {

                DataTable BillTable = new DataTable();
               

                BLL.Utility.FillRecordToReport_FstRow(Report, grdMain, BillTable, HRemarkCol);
              
            }
            catch (Exception e)
            {
                MessageBox.Show("打印失败!表体：" + e.Message);
            }
        }

        /// <summary>
        /// Same flow as the preview button, but it calls Print(false) instead of PrintPreview. The
        /// designer hides this button and the preview button.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp fGy_OpenTmp = new Gy_OpenTmp();
            fGy_OpenTmp.sBillName = ModName;
            fGy_OpenTmp.sBillModel = ModCaption;
            fGy_OpenTmp.ShowDialog();

            if (fGy_OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(fGy_OpenTmp.sOpenTmp);
                Report.Print(false);
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// The shared selector receives the text box itself and fills it from the employee choice.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(txtHEmpID);
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHEmpID);
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByDept(txtHDeptID);
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }

        /// <summary>
        /// When RefreshView returns true, the chosen HItemID goes into the material Tag. The
        /// material is then re-read by that ID to fill its number, name and model, and its default
        /// HUnitID is resolved into the unit boxes. When RefreshView returns false, only the three
        /// material text boxes are blanked.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            ClsIF_Unit_View oIF_Unit_View = new ClsIF_Unit_View();
            if (oMater.RefreshView())
            {
                txtHMaterID.Tag = oMater.omodel.HItemID.ToString();
                if (oMater.GetInfoByID(oMater.omodel.HItemID))
                {
                    txtHMaterNumber.Text = oMater.omodel.HNumber;
                    txtHMaterID.Text = oMater.omodel.HName;
                    txtHMaterModel.Text = oMater.omodel.HModel;
                    if (oIF_Unit_View.GetInfoByID(oMater.omodel.HUnitID))
                    {
                        txtHUnitID.Tag = oIF_Unit_View.omodel.HItemID.ToString();
                        txtHUnitID.Text = oIF_Unit_View.omodel.HName;
                        txtHUnitNumber.Text = oIF_Unit_View.omodel.HNumber;
                    }
                    else
                    {
                        txtHUnitID.Text = "";
                        txtHUnitNumber.Text = "";
                    }
                }
                else
                {
                    txtHMaterID.Text = "";
                    txtHMaterNumber.Text = "";
                    txtHMaterModel.Text = "";
                    txtHUnitID.Text = "";
                    txtHUnitNumber.Text = "";
                }
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterNumber.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHMaterID);
        }

        /// <summary>
        /// A true RefreshView result fills the unit name, Tag and number. Otherwise only the unit
        /// name and number text are blanked.
        /// </summary>
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            ClsIF_Unit_View oIF_Unit_View = new ClsIF_Unit_View();
            if (oIF_Unit_View.RefreshView())
            {
                this.txtHUnitID.Text = oIF_Unit_View.oModel.HName;
                this.txtHUnitID.Tag = oIF_Unit_View.oModel.HItemID.ToString();
                this.txtHUnitNumber.Text = oIF_Unit_View.oModel.HNumber;
            }
            else
            {
                txtHUnitID.Text = "";
                this.txtHUnitNumber.Text = "";
            }
        }

        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHUnitID);
        }

        /// <summary>
        /// The picker is filtered by the chosen material through a condition string. A material Tag
        /// of "15" gives " and HMaterID= 15 ", and with no material it uses ID 0.
        /// </summary>
        private void cmdHAuxPropID_Click(object sender, EventArgs e)
        {
            ClsIF_Property_View oIF_Property_View = new ClsIF_Property_View();
            if (oIF_Property_View.RefreshView(" and HMaterID= " + ClsPub.isLong(this.txtHMaterID.Tag).ToString() + " "))
            {
                this.txtHAuxPropID.Text = oIF_Property_View.oModel.HName;
                this.txtHAuxPropID.Tag = oIF_Property_View.oModel.HItemID.ToString();
                this.txtHAuxPropNumber.Text = oIF_Property_View.oModel.HNumber;
            }
            else
            {
                txtHAuxPropID.Text = "";
                this.txtHAuxPropNumber.Text = "";
            }
        }

        private void txtHAuxPropID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHAuxPropID);
        }

     

       

        /// <summary>
        /// Disposes the designer components container, which holds timer1, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler used above. It enables timer1, hides
        /// grdMain, grdSum and grdPrint, makes the grids read-only, and hides the print, preview,
        /// add-row and delete-row buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KF_ChangeBoxBill));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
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
            this.sz = new System.Windows.Forms.ToolStripButton();
            this.syz = new System.Windows.Forms.ToolStripButton();
            this.xyz = new System.Windows.Forms.ToolStripButton();
            this.mz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.fz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.lblCaption = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.cmdHAuxPropID = new System.Windows.Forms.Button();
            this.txtHAuxPropNumber = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHAuxPropID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHPlanQty = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdHUnitID = new System.Windows.Forms.Button();
            this.txtHMaterModel = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHUnitNumber = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtHUnitID = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtHBatchNo = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHMaterNumber = new System.Windows.Forms.TextBox();
            this.cmdHMaterID = new System.Windows.Forms.Button();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmdHEmpID = new System.Windows.Forms.Button();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtHEmpID = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtHDeleteDate = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtHDeleteMan = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtHUpDateDate = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtHUpDater = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtHCloseDate = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtHCloseMan = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtHCheckDate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtHChecker = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtHMakeDate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHMaker = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            this.gbUp.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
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
            this.dy,
            this.yl,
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
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.toolStripSeparator3,
            this.fz,
            this.toolStripSeparator9,
            this.tc,
            this.toolStripSeparator12,
            this.mrlk,
            this.toolStripSeparator11,
            this.bclk,
            this.toolStripSeparator10,
            this.toolStripButton1});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1017, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(35, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Visible = false;
            this.dy.Click += new System.EventHandler(this.dy_Click);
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
            this.yl.Visible = false;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator2.Visible = false;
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
            this.AddRow.Visible = false;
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
            this.DelRow.Visible = false;
            this.DelRow.Click += new System.EventHandler(this.DelRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator4.Visible = false;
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
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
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
            this.hf.Click += new System.EventHandler(this.hf_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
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
            this.zc.Click += new System.EventHandler(this.zc_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
            // 
            // sz
            // 
            this.sz.AutoSize = false;
            this.sz.Image = ((System.Drawing.Image)(resources.GetObject("sz.Image")));
            this.sz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sz.ImageTransparentColor = System.Drawing.Color.White;
            this.sz.Name = "sz";
            this.sz.Size = new System.Drawing.Size(35, 47);
            this.sz.Text = "首张";
            this.sz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sz.Click += new System.EventHandler(this.sz_Click);
            // 
            // syz
            // 
            this.syz.AutoSize = false;
            this.syz.Image = ((System.Drawing.Image)(resources.GetObject("syz.Image")));
            this.syz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.syz.ImageTransparentColor = System.Drawing.Color.White;
            this.syz.Name = "syz";
            this.syz.Size = new System.Drawing.Size(35, 47);
            this.syz.Text = "上张";
            this.syz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.syz.Click += new System.EventHandler(this.syz_Click);
            // 
            // xyz
            // 
            this.xyz.AutoSize = false;
            this.xyz.Image = ((System.Drawing.Image)(resources.GetObject("xyz.Image")));
            this.xyz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xyz.ImageTransparentColor = System.Drawing.Color.White;
            this.xyz.Name = "xyz";
            this.xyz.Size = new System.Drawing.Size(35, 47);
            this.xyz.Text = "下张";
            this.xyz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xyz.Click += new System.EventHandler(this.xyz_Click);
            // 
            // mz
            // 
            this.mz.AutoSize = false;
            this.mz.Image = ((System.Drawing.Image)(resources.GetObject("mz.Image")));
            this.mz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mz.ImageTransparentColor = System.Drawing.Color.White;
            this.mz.Name = "mz";
            this.mz.Size = new System.Drawing.Size(35, 47);
            this.mz.Text = "末张";
            this.mz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mz.Click += new System.EventHandler(this.mz_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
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
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(26, 47);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Visible = false;
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(457, 18);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(118, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(39, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(115, 35);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(406, 71);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(166, 21);
            this.txtHDeptID.TabIndex = 24;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(338, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "部    门";
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.gbUp);
            this.P1.Controls.Add(this.panel4);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Location = new System.Drawing.Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(937, 692);
            this.P1.TabIndex = 31;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.cmdHAuxPropID);
            this.gbUp.Controls.Add(this.txtHAuxPropNumber);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.txtHAuxPropID);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.txtHPlanQty);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.cmdHUnitID);
            this.gbUp.Controls.Add(this.txtHMaterModel);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.txtHUnitNumber);
            this.gbUp.Controls.Add(this.label31);
            this.gbUp.Controls.Add(this.txtHUnitID);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.txtHBatchNo);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.txtHMaterNumber);
            this.gbUp.Controls.Add(this.cmdHMaterID);
            this.gbUp.Controls.Add(this.txtHMaterID);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.cmdHEmpID);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUp.Location = new System.Drawing.Point(0, 64);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(937, 628);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // cmdHAuxPropID
            // 
            this.cmdHAuxPropID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHAuxPropID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHAuxPropID.Image")));
            this.cmdHAuxPropID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHAuxPropID.Location = new System.Drawing.Point(572, 142);
            this.cmdHAuxPropID.Name = "cmdHAuxPropID";
            this.cmdHAuxPropID.Size = new System.Drawing.Size(22, 22);
            this.cmdHAuxPropID.TabIndex = 127;
            this.cmdHAuxPropID.UseVisualStyleBackColor = false;
            this.cmdHAuxPropID.Click += new System.EventHandler(this.cmdHAuxPropID_Click);
            // 
            // txtHAuxPropNumber
            // 
            this.txtHAuxPropNumber.BackColor = System.Drawing.SystemColors.Control;
            this.txtHAuxPropNumber.Enabled = false;
            this.txtHAuxPropNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHAuxPropNumber.Location = new System.Drawing.Point(115, 143);
            this.txtHAuxPropNumber.Name = "txtHAuxPropNumber";
            this.txtHAuxPropNumber.ReadOnly = true;
            this.txtHAuxPropNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHAuxPropNumber.TabIndex = 126;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(39, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 125;
            this.label5.Text = "辅助属性代码";
            // 
            // txtHAuxPropID
            // 
            this.txtHAuxPropID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHAuxPropID.Location = new System.Drawing.Point(406, 143);
            this.txtHAuxPropID.Name = "txtHAuxPropID";
            this.txtHAuxPropID.Size = new System.Drawing.Size(166, 21);
            this.txtHAuxPropID.TabIndex = 124;
            this.txtHAuxPropID.TextChanged += new System.EventHandler(this.txtHAuxPropID_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(338, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 123;
            this.label6.Text = "辅助属性";
            // 
            // txtHPlanQty
            // 
            this.txtHPlanQty.BackColor = System.Drawing.Color.Beige;
            this.txtHPlanQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHPlanQty.Location = new System.Drawing.Point(696, 71);
            this.txtHPlanQty.Name = "txtHPlanQty";
            this.txtHPlanQty.Size = new System.Drawing.Size(188, 21);
            this.txtHPlanQty.TabIndex = 122;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(620, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 121;
            this.label1.Text = "计划倒箱数量";
            // 
            // cmdHUnitID
            // 
            this.cmdHUnitID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHUnitID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHUnitID.Image")));
            this.cmdHUnitID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHUnitID.Location = new System.Drawing.Point(572, 178);
            this.cmdHUnitID.Name = "cmdHUnitID";
            this.cmdHUnitID.Size = new System.Drawing.Size(22, 22);
            this.cmdHUnitID.TabIndex = 120;
            this.cmdHUnitID.UseVisualStyleBackColor = false;
            this.cmdHUnitID.Click += new System.EventHandler(this.cmdHUnitID_Click);
            // 
            // txtHMaterModel
            // 
            this.txtHMaterModel.BackColor = System.Drawing.SystemColors.Control;
            this.txtHMaterModel.Enabled = false;
            this.txtHMaterModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterModel.Location = new System.Drawing.Point(696, 107);
            this.txtHMaterModel.Name = "txtHMaterModel";
            this.txtHMaterModel.Size = new System.Drawing.Size(188, 21);
            this.txtHMaterModel.TabIndex = 119;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(620, 111);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 118;
            this.label10.Text = "规格型号";
            // 
            // txtHUnitNumber
            // 
            this.txtHUnitNumber.BackColor = System.Drawing.SystemColors.Control;
            this.txtHUnitNumber.Enabled = false;
            this.txtHUnitNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHUnitNumber.Location = new System.Drawing.Point(115, 179);
            this.txtHUnitNumber.Name = "txtHUnitNumber";
            this.txtHUnitNumber.ReadOnly = true;
            this.txtHUnitNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHUnitNumber.TabIndex = 117;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(39, 183);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 12);
            this.label31.TabIndex = 116;
            this.label31.Text = "计量单位代码";
            // 
            // txtHUnitID
            // 
            this.txtHUnitID.BackColor = System.Drawing.Color.Beige;
            this.txtHUnitID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHUnitID.Location = new System.Drawing.Point(406, 179);
            this.txtHUnitID.Name = "txtHUnitID";
            this.txtHUnitID.Size = new System.Drawing.Size(166, 21);
            this.txtHUnitID.TabIndex = 115;
            this.txtHUnitID.TextChanged += new System.EventHandler(this.txtHUnitID_TextChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(338, 183);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 114;
            this.label30.Text = "计量单位";
            // 
            // txtHBatchNo
            // 
            this.txtHBatchNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBatchNo.Location = new System.Drawing.Point(696, 179);
            this.txtHBatchNo.Name = "txtHBatchNo";
            this.txtHBatchNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBatchNo.TabIndex = 113;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(620, 183);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 112;
            this.label18.Text = "批    号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(39, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 110;
            this.label3.Text = "物料代码";
            // 
            // txtHMaterNumber
            // 
            this.txtHMaterNumber.BackColor = System.Drawing.SystemColors.Control;
            this.txtHMaterNumber.Enabled = false;
            this.txtHMaterNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterNumber.Location = new System.Drawing.Point(115, 107);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.ReadOnly = true;
            this.txtHMaterNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHMaterNumber.TabIndex = 111;
            // 
            // cmdHMaterID
            // 
            this.cmdHMaterID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHMaterID.Image")));
            this.cmdHMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHMaterID.Location = new System.Drawing.Point(572, 106);
            this.cmdHMaterID.Name = "cmdHMaterID";
            this.cmdHMaterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHMaterID.TabIndex = 109;
            this.cmdHMaterID.UseVisualStyleBackColor = false;
            this.cmdHMaterID.Click += new System.EventHandler(this.cmdHMaterID_Click);
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.BackColor = System.Drawing.Color.Beige;
            this.txtHMaterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterID.Location = new System.Drawing.Point(406, 107);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new System.Drawing.Size(166, 21);
            this.txtHMaterID.TabIndex = 108;
            this.txtHMaterID.Tag = "0";
            this.txtHMaterID.TextChanged += new System.EventHandler(this.txtHMaterID_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(338, 111);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 107;
            this.label12.Text = "物    料";
            // 
            // cmdHEmpID
            // 
            this.cmdHEmpID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEmpID.Image")));
            this.cmdHEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new System.Drawing.Point(281, 70);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEmpID.TabIndex = 79;
            this.cmdHEmpID.UseVisualStyleBackColor = false;
            this.cmdHEmpID.Click += new System.EventHandler(this.cmdHEmpID_Click);
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(572, 70);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHDeptID.TabIndex = 77;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(115, 229);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(772, 105);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(39, 232);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.BackColor = System.Drawing.Color.Beige;
            this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpID.Location = new System.Drawing.Point(115, 71);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new System.Drawing.Size(166, 21);
            this.txtHEmpID.TabIndex = 44;
            this.txtHEmpID.Tag = "0";
            this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(39, 75);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 43;
            this.label16.Text = "申 请 人";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(406, 35);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(338, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblCaption);
            this.panel4.Controls.Add(this.pic1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(937, 64);
            this.panel4.TabIndex = 37;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(306, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(78, 41);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Lavender;
            this.panel2.Controls.Add(this.txtHDeleteDate);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.txtHDeleteMan);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.txtHUpDateDate);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.txtHUpDater);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.txtHCloseDate);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.txtHCloseMan);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.txtHCheckDate);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtHChecker);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtHMakeDate);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtHMaker);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(41, 649);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(937, 93);
            this.panel2.TabIndex = 32;
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new System.Drawing.Point(725, 47);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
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
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new System.Drawing.Point(725, 12);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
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
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDateDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new System.Drawing.Point(562, 47);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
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
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDater.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new System.Drawing.Point(562, 12);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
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
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new System.Drawing.Point(397, 47);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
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
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new System.Drawing.Point(396, 13);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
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
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCheckDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new System.Drawing.Point(234, 47);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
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
            // txtHChecker
            // 
            this.txtHChecker.BackColor = System.Drawing.Color.Transparent;
            this.txtHChecker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new System.Drawing.Point(234, 13);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new System.Drawing.Size(98, 15);
            this.txtHChecker.TabIndex = 5;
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
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHMakeDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new System.Drawing.Point(71, 47);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new System.Drawing.Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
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
            // txtHMaker
            // 
            this.txtHMaker.BackColor = System.Drawing.Color.Transparent;
            this.txtHMaker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new System.Drawing.Point(71, 13);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new System.Drawing.Size(98, 15);
            this.txtHMaker.TabIndex = 1;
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
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(41, 692);
            this.panel1.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(978, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(39, 692);
            this.panel3.TabIndex = 34;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain.Location = new System.Drawing.Point(41, 629);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(937, 10);
            this.grdMain.TabIndex = 44;
            this.grdMain.Visible = false;
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(41, 639);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(937, 10);
            this.grdSum.TabIndex = 45;
            this.grdSum.Visible = false;
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(809, 543);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // KF_ChangeBoxBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1017, 742);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = "KF_ChangeBoxBill";
            this.Text = "单据编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.KF_ChangeBoxBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.KF_ChangeBoxBill_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KF_ChangeBoxBill_FormClosing);
            this.Resize += new System.EventHandler(this.KF_ChangeBoxBill_Resize);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
