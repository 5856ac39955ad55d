/*
 * Implements a Windows Forms editor for one outsourced-processing inbound bill. It has a header
 * group, a 53-column detail grid indexed by the H...Col constants, a totals grid, and a toolbar
 * for add, edit, save, delete, check, close, void, print and navigation. BillStatus (browse, add
 * or edit) is the shared state: Sub_OperStatus turns it into button and edit availability, and
 * every command ends by calling it directly or through Sub_ShowBill. BillOld holds the loaded bill
 * and its id for reloads and state commands, while Sub_SaveBill builds BillNew from the controls
 * each time. Red bills store quantity and money negated and display them positive.
 */
namespace WarM
{
    using BLL;
    using DAL;
    using DBUtility;
    using gregn6Lib;
    using Model;
    using Pub_Class;
    using SQLHelper;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public partial class Kf_EntrustInBill : Form
    {
        /// <summary>
        /// Built fresh by Sub_SaveBill from the header controls and grid rows, then passed to
        /// AddBill or ModifyBill. Sub_AllowSave uses it for the duplicate bill number check, and
        /// Sub_AddBill only replaces it with an empty instance.
        /// </summary>
        public ClsKf_EntrustInBill BillNew = new ClsKf_EntrustInBill();
        /// <summary>
        /// Holds the bill currently shown. Its omodel.HInterID is the key for reloads, navigation,
        /// delete, check, close and void calls. A fresh instance has id 0, which Sub_DeleteBill
        /// reads as "no bill found" after moving next or previous.
        /// </summary>
        public ClsKf_EntrustInBill BillOld = new ClsKf_EntrustInBill();
        /// <summary>
        /// Set to true after successful saves, deletes, checks, closes and voids, and also after a
        /// failed delete. It is public and is never reset to false in this class.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Edit mode of the form. Sub_OperStatus handles bsBrower, bsAdd and bsEdit. bsCheck
        /// appears only in Sub_SaveBill, where it keeps the existing id like bsEdit. timer1_Tick
        /// reads this once to decide between showing BillOld and starting a new bill.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        private Button cmdHDeptID;
        private Button cmdHKeeperID;
        private Button cmdHManagerID;
        private Button cmdHSecManagerID;
        private Button cmdHSupID;
        private Button cmdHWHID;
        /// <summary>
        /// The right names are passed to ClsPub.Security_Log before state commands: the Check name
        /// guards check and uncheck, the Close name guards close and reopen, and the Delete name
        /// guards void and restore. Edit and delete themselves call no Security_Log here. ModName
        /// equals the "1210" literal used for templates and source bill types.
        /// </summary>
        public const string ModCaption = "委外加工入库单";
        public const string ModName = "1210";
        public const string ModRightName = "Kf_EntrustInBill";
        public const string ModRightNameCheck = "Kf_EntrustInBill_Check";
        public const string ModRightNameClose = "Kf_EntrustInBill_Close";
        public const string ModRightNameDelete = "Kf_EntrustInBill_Delete";
        public const string ModRightNameEdit = "Kf_EntrustInBill_Edit";
        public const string ModRightNameMoney = "Kf_EntrustInBill_Money";
        public const string ModRightNameQty = "Kf_EntrustInBill_Qty";
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel6;
        /// <summary>
        /// Detail grid column indexes, written partly in hex: 0x11 = 17 (expected quantity), 0x12 =
        /// 18 (received quantity), 0x13 = 19 (price), 0x34 = 52 (entry id). Together they cover 0
        /// through 52, which is why initGrid sets ColumnCount to 53. Each lookup keeps id, number
        /// and name side by side, such as 2, 3 and 4 for material. Changing one value means the
        /// grid builder, Sub_ShowBill, Sub_SaveBill and Sub_WriteInForm all shift with it.
        /// </summary>
        public const short HBatchNoCol = 6;
        /// <summary>
        /// Columns 37 to 52 (0x25 purchase order main id through 0x34 entry id) are hidden as one
        /// block by initGrid's loop. They carry order links, source links, relation quantity and
        /// money, and row close data. Sub_ShowBill fills them and Sub_SaveBill reads them back.
        /// </summary>
        public const short HCloseManCol = 0x31;
        public const short HCloseTypeCol = 0x33;
        public const short HEntryCloseDateCol = 50;
        public const short HEntryIDCol = 0x34;
        public const short HMaterIDCol = 2;
        public const short HMaterNameCol = 4;
        public const short HMaterNumberCol = 3;
        public const short HMoneyCol = 20;
        public const short HMaterModelCol = 5;
        public const short HPOOrderBillNoCol = 0x27;
        public const short HPOOrderEntryIDCol = 0x26;
        public const short HPOOrderInterIDCol = 0x25;
        public const short HPriceCol = 0x13;
        public const short HPropertyIDCol = 7;
        public const short HPropertyNameCol = 9;
        public const short HPropertyNumberCol = 8;
        public const short HQtyCol = 0x12;
        public const short HQtyMustCol = 0x11;
        public const short HRelationMoneyCol = 0x30;
        public const short HRelationQtyCol = 0x2f;
        public const short HRemarkCol = 0x24;
        private TextBox txtHInnerBillNo;
        private TextBox txtHKeeperID;
        /// <summary>
        /// Header lookup boxes keep the display name in Text and the chosen id in Tag. The designer
        /// starts the supplier, warehouse, department, manager and second manager boxes with Tag
        /// "0". ClsPub.isLong(Tag) == 0 for supplier or warehouse makes Sub_AllowSave refuse the
        /// save.
        /// </summary>
        private TextBox txtHSupID;
        public const short HSCSPIDCol = 30;
        public const short HSCSPNameCol = 0x20;
        public const short HSCSPNumberCol = 0x1f;
        public const short HSCWHIDCol = 0x18;
        public const short HSCWHNameCol = 0x1a;
        public const short HSCWHNumberCol = 0x19;
        public const short HSecUnitIDCol = 10;
        public const short HSecUnitNameCol = 12;
        public const short HSecUnitNumberCol = 11;
        public const short HSecUnitRateCol = 13;
        public const short HSeOrderBillNoCol = 0x2a;
        public const short HSeOrderEntryIDCol = 0x29;
        public const short HSeOrderInterIDCol = 40;
        public const short HSnoCol = 1;
        public const short HSourceBillNoCol = 0x2d;
        public const short HSourceBillTypeCol = 0x2e;
        public const short HSourceEntryIDCol = 0x2c;
        public const short HSourceInterIDCol = 0x2b;
        public const short HSPGroupIDCol = 0x21;
        public const short HSPGroupNumberCol = 0x22;
        public const short HSPGroupNameCol = 0x23;
        public const short HSPIDCol = 0x1b;
        public const short HSPNameCol = 0x1d;
        public const short HSPNumberCol = 0x1c;
        public const short HTagCol = 0;
        public const short HUnitIDCol = 14;
        public const short HUnitNameCol = 0x10;
        public const short HUnitNumberCol = 15;
        public const short HWHIDCol = 0x15;
        public const short HWHNameCol = 0x17;
        public const short HWHNumberCol = 0x16;
        /// <summary>
        /// True only in add and edit state, as set by Sub_OperStatus. Sub_GridKey and
        /// grdMain_CellLeave do nothing while it is false, and it is passed to
        /// Xt_BaseBillFun.AllowEdit when a cell edit starts.
        /// </summary>
        public bool grdStatus = false;
        private System.ComponentModel.IContainer components = null;
        private ComboBox cmbSourceBillType;
        private DataGridView grdMain;
        private DataGridView grdPrint;
        private DataGridView grdSum;
        public long KeyID = 0L;
        /// <summary>
        /// Links grdMain to the totals row in grdSum; the link is made in the Load handler. The
        /// column lists given to initGridLast set its allowed and summed columns. Changelock,
        /// EditStatus and OldCell are read and written through it in this form.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// The text box the grid is currently editing with. It is captured in EditingControlShowing
        /// and released to null in CellEndEdit. ProcessCmdKey and the F7 lookups write into it, so
        /// those paths rely on a cell being in edit mode.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl = null;
        private TextBox txtHBillNo;
        private Label txtHChecker;
        private Label txtHCheckDate;
        private Label txtHCloseDate;
        private Label txtHCloseMan;
        private TextBox txtHDeptID;
        private Label txtHDeleteDate;
        private Label txtHDeleteMan;
        private TextBox txtHExplanation;
        private Label txtHMaker;
        private Label txtHMakeDate;
        private TextBox txtHManagerID;
        private TextBox txtHRemark;
        private Label txtHUpDater;
        private Label txtHUpDateDate;
        private TextBox txtHWHID;
        /// <summary>
        /// Created anew by Sub_SetReport for each print or preview. Its record events read the
        /// header controls and grdMain of this form.
        /// </summary>
        private GridppReport Report = null;
        private bool enterkey = false;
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
        private ToolStripButton sz;
        private ToolStripButton syz;
        private ToolStripButton xyz;
        private ToolStripButton mz;
        private Label lblCaption;
        private Label label2;
        private TextBox txtHSecManagerID;
        private Label label4;
        private Panel P1;
        private Label label8;
        private Label label23;
        private Label label21;
        private Label label19;
        private Label label17;
        private Label label15;
        private Label label13;
        private Label label11;
        private Label label25;
        private Label label27;
        /// <summary>
        /// Enabled in the designer. Its handler disables it on the first tick, so timer1_Tick acts
        /// only once.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ToolStripButton AddRow;
        private ToolStripButton DelRow;
        private ToolStripSeparator toolStripSeparator8;
        private DateTimePicker dtpHDate;
        private Label label9;
        private GroupBox gbUp;
        private Label label10;
        private Label label16;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tc;
        private Label label20;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator10;
        private PictureBox pic1;
        private Label label5;
        private ToolStripButton @set;
        private ToolStripButton dy;
        private Label label18;
        private Label label1;
        private Label label3;
        private Label label6;
        private ToolStripButton redblue;
        private ToolStripDropDownButton qt;
        private ToolStripMenuItem 关闭ToolStripMenuItem;
        private ToolStripMenuItem 反关闭ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem 审核ToolStripMenuItem;
        private ToolStripMenuItem 反审核ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem 作废ToolStripMenuItem;
        private ToolStripMenuItem 撤销作废ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 隐藏列设置ToolStripMenuItem;
        private Button cmdSourceBillNo;
        private TextBox textBox2;
        private Label label22;
        private Label label24;
        private Label lblHStockQty;

        /// <summary>
        /// Builds the controls only. Grid columns and bill data are set up later, through
        /// Sub_ClearBill, when the first timer tick shows or adds a bill.
        /// </summary>
        public Kf_EntrustInBill()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the current grdMain column widths under this form's Name. mrlk_Click restores the
        /// defaults, and FormClosing stores the widths again.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// Rows are added and removed through oSumGrid, not grdMain directly. grdMain's
        /// AllowUserToAddRows is false, so this button is how blank rows are added by hand.
        /// Sub_OperStatus enables it only in add and edit state.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(this.oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(this.oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        /// <summary>
        /// Returns false for the material code and unit name columns, leaving the edit flag
        /// unchanged. Any other column clears the edit flag and returns true.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int row = oCell.Row;
            int col = oCell.Col;
            if (col == HMaterNumberCol)
            {
                return false;
            }
            if (col == HUnitNameCol)
            {
                return false;
            }
            this.oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            
            return true;
        }

        /// <summary>
        /// A row counts as empty by its material id column.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            // Used by save validation and row recalculation. Sub_SaveBill itself tests the same
            // material id cell with isLong != 0 when deciding which rows become detail lines.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, this.grdMain);
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, each with a message: a processing
        /// unit is chosen, a warehouse is chosen, the trimmed bill number passes IsExistBillNo
        /// (given the status and BillOld's id), and at least one row has a material.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(this.txtHSupID.Tag) == 0L)
            {
                MessageBox.Show("加工单位没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHWHID.Tag) == 0L)
            {
                MessageBox.Show("仓库没有选择！", "提示");
                return false;
            }
            if (this.BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, this.BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            // A single non-empty row anywhere is enough. Empty rows before or between filled ones
            // are allowed and are skipped at save.
            bool bHasRow = false;
            for (int i = 0; i < this.grdMain.RowCount; i++)
            {
                if (!this.IsNullRow(i))
                {
                    bHasRow = true;
                    break;
                }
            }
            if (!bHasRow)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// After confirmation, unsaved input is discarded by starting another new bill; the bill
        /// that was being edited is not reloaded. In browse state it does nothing.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if ((this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsAdd) || (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsEdit))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // redblue must be reset before Sub_AddBill, because initGrid, reached through
                    // Sub_ClearBill, picks the red or normal grid style from this button.
                    this.redblue.Checked = false;
                    this.Sub_AddBill();
                }
            }
        }

        /// <summary>
        /// Restores a voided bill. It needs the delete right, then Fun_AllowAbandonCancelltionBill
        /// on the loaded bill, then the store call. On success the bill is reloaded, so the void
        /// labels and buttons refresh. Store messages arrive in the static ClsPub.sExeReturnInfo.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                string sMsg = "";
                if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(this.BillOld, ref sMsg))
                {
                    MessageBox.Show(sMsg + "，不允许恢复正常", "提示");
                }
                else if (this.BillOld.AbandonCancelltion(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Un-checks a bill in two stages. The first Fun_AllowAbandonCheckBill overload gets the
        /// stored checker name, and a false result is reported as the current operator not matching
        /// the checker. The second overload tests the bill itself. Only then is AbandonCheck called
        /// and the bill reloaded.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                string sMsg = "";
                if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(this.BillOld.omodel.HChecker, ref sMsg))
                {
                    MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                }
                else if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(this.BillOld, ref sMsg))
                {
                    MessageBox.Show(sMsg + "，不允许反审核", "提示");
                }
                else if (this.BillOld.AbandonCheck(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Starts a blank bill. Both bill objects are replaced, so BillOld's id becomes 0. The
        /// status becomes add before the buttons are set, the form is cleared and the grid rebuilt,
        /// and a new number is generated from BillNew.BillType. The number box stays editable here,
        /// unlike in edit mode.
        /// </summary>
        private void Sub_AddBill()
        {
            this.BillNew = new ClsKf_EntrustInBill();
            this.BillOld = new ClsKf_EntrustInBill();
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsAdd;
            this.Sub_OperStatus();
            this.Sub_ClearBill();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

        /// <summary>
        /// Called after redblue_Click has already flipped the button. Cancel flips it back. OK
        /// reloads the source bill type list for the new red or blue choice, selects its first
        /// entry and starts a new bill, dropping unsaved input. Both inner branches make the same
        /// call with the current Checked value.
        /// </summary>
        private void Sub_ChangeSourceBill()
        {
            if ((this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsAdd) || (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsEdit))
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    this.redblue.Checked = !this.redblue.Checked;
                }
                else
                {
                    if (!this.redblue.Checked)
                    {
                        ClsPub_BLL.GetBillSource("1210", this.redblue.Checked, this.cmbSourceBillType);
                        this.cmbSourceBillType.SelectedIndex = 0;
                    }
                    else if (this.redblue.Checked)
                    {
                        ClsPub_BLL.GetBillSource("1210", this.redblue.Checked, this.cmbSourceBillType);
                        this.cmbSourceBillType.SelectedIndex = 0;
                    }
                    this.Sub_AddBill();
                }
            }
        }

        /// <summary>
        /// The check is flipped before asking, so Sub_ChangeSourceBill sees the new choice.
        /// Sub_OperStatus enables this button only in add and edit state.
        /// </summary>
        private void redblue_Click(object sender, EventArgs e)
        {
            this.redblue.Checked = !this.redblue.Checked;
            this.Sub_ChangeSourceBill();
        }

        /// <summary>
        /// Checks (approves) the loaded bill. It needs the check right, then Fun_AllowCheckBill,
        /// then CheckBill on the store. On success Sub_ShowBill reloads the bill; the checker label
        /// is filled again, so Sub_OperStatus switches to the checked buttons and picture.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                string sMsg = "";
                if (!Xt_BaseBillFun.Fun_AllowCheckBill(this.BillOld, ref sMsg))
                {
                    MessageBox.Show(sMsg + "，不允许审核", "提示");
                }
                else if (this.BillOld.CheckBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Same pattern as Sub_CheckBill, using the close right. After the reload, a bill with both
        /// a checker and a closer name shows the closed picture, with check, uncheck, edit and
        /// delete disabled.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                string sMsg = "";
                if (!Xt_BaseBillFun.Fun_AllowCloseBill(this.BillOld, ref sMsg))
                {
                    MessageBox.Show(sMsg + "，不允许关闭", "提示");
                }
                else if (this.BillOld.CloseBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Reopens a closed bill through CancelClose. It uses the close right name and is reached
        /// from the reopen menu item and from hf_Click.
        /// </summary>
        private void Sub_Cancel()
        {
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                string sMsg = "";
                if (!Xt_BaseBillFun.Fun_AllowCancelBill(this.BillOld, ref sMsg))
                {
                    MessageBox.Show(sMsg + "，不允许恢复", "提示");
                }
                else if (this.BillOld.CancelClose(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Voids the bill under the delete right. After the reload, a non-empty void name makes
        /// Sub_OperStatus disable edit, delete, row, save, discard, check and uncheck buttons and
        /// show the deleted picture.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                string sMsg = "";
                if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(this.BillOld, ref sMsg))
                {
                    MessageBox.Show(sMsg + "，不允许作废", "提示");
                }
                else if (this.BillOld.Cancelltion(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Turns the shown bill into a new one while keeping the header and grid values. The status
        /// becomes add, a new number is generated, and the maker becomes the current user.
        /// Sub_SaveBill does not copy BillOld's id in add state, so the copy is stored through
        /// AddBill as a new record.
        /// </summary>
        private void Sub_CopyBill()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsAdd;
            this.Sub_OperStatus();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
        }

        /// <summary>
        /// Reloads the bill first, so the checks use stored data rather than what the form shows.
        /// The bill must have no checker, HBillStatus must be 0 or 1, and Fun_AllowDeleteBill must
        /// pass; then the user confirms.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sMsg = "";
            if (!this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref sMsg))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (this.BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
            }
            else if (this.BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
            }
            else if (!Xt_BaseBillFun.Fun_AllowDeleteBill(this.BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许删除", "提示");
            }
            else if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (this.BillOld.DeleteBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // After deletion, BillOld is emptied and the form moves to the bill after the
                    // deleted number, which is still in txtHBillNo. If none is found the id stays
                    // 0, so the previous bill is tried; if that also fails the form is cleared.
                    // For example, deleting the newest bill lands on the one before it.
                    this.BillOld = new ClsKf_EntrustInBill();
                    this.Sub_Next();
                    if (this.BillOld.omodel.HInterID == 0L)
                    {
                        this.Sub_Prev();
                    }
                    if (this.BillOld.omodel.HInterID == 0L)
                    {
                        this.Sub_ClearBill();
                    }
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsBrower;
                    this.Sub_OperStatus();
                }
                else
                {
                    this.BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Reloads the bill and applies the same gates as delete (no checker, HBillStatus 0 or 1,
        /// Fun_AllowEditBill) before switching to edit. In edit mode the bill number box is locked,
        /// and the updater label shows the current user ahead of saving.
        /// </summary>
        private void Sub_EditBill()
        {
            string sMsg = "";
            if (!this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref sMsg))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (this.BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
            }
            else if (this.BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
            }
            else if (!Xt_BaseBillFun.Fun_AllowEditBill(this.BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许修改", "提示");
            }
            else
            {
                this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsEdit;
                this.Sub_OperStatus();
                this.txtHUpDater.Text = ClsPub.CurUserName;
                this.txtHBillNo.Enabled = false;
            }
        }

        /// <summary>
        /// Unlike Sub_Last, this starts a new bill when no first bill exists, so an empty store
        /// opens in add state.
        /// </summary>
        private void Sub_First()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsBrower;
            this.BillOld = new ClsKf_EntrustInBill();
            if (this.BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
            }
        }

        /// <summary>
        /// Handles lookup keys typed in a grid editing cell. Nothing happens unless the grid is
        /// editable (grdStatus). F7 opens a picker for the column being edited:
        /// material, auxiliary property, secondary or base unit, warehouse, stock place, issue-side
        /// stock place or stock-place group.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Property_View oPropView = new ClsGy_Property_View();
            ClsGy_StockPlace_View oSPView = new ClsGy_StockPlace_View();
            ClsGy_StockPlaceGroup_View oSPGroupView = new ClsGy_StockPlaceGroup_View();
            if (this.grdStatus)
            {
                // EditStatus is raised for every key while the grid is editable, not only for F7;
                // CheckGridCell is the code that clears it again.
                this.oSumGrid.EditStatus = true;
                string sMsg;
                switch (sKeyCode)
                {
                    case (int)Keys.F7:
                        switch (sCol)
                        {
                            // Material pick: fills id, number, name, model and base unit, then
                            // passes the header warehouse id to SetGridWarehouse_IF for this row.
                            // It sets the received quantity to 1, the same default ProcessCmdKey
                            // uses.
                            case HMaterNumberCol:
                                ClsBaseSelect_InterFace.SetGridByMater(this.grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                                ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(this.txtHWHID.Tag), this.grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                                this.grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                                return;

                            // The property, issue-side stock place and stock-place group pickers
                            // share one shape. An empty WherePart applies no filter. A pick fills
                            // id, number and name and echoes the number into the editor. A
                            // cancelled dialog sets the id to 0 and blanks number and name.
                            case HPropertyNumberCol:
                                oPropView.WherePart = "";
                                if (oPropView.RefreshView())
                                {
                                    this.grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = oPropView.oModel.HItemID.ToString();
                                    this.grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oPropView.oModel.HNumber;
                                    this.grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oPropView.oModel.HName;
                                    this.EditingControl.Text = oPropView.oModel.HNumber;
                                    return;
                                }
                                this.grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                                return;

                            // Secondary and base unit columns use the same unit picker with
                            // different id, number and name columns. The picked number is echoed
                            // into the editor so it survives when editing ends.
                            case HSecUnitNumberCol:
                                ClsBaseSelect.SetGridByUnit(this.grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                                return;

                            case HUnitNumberCol:
                                ClsBaseSelect.SetGridByUnit(this.grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                                return;

                            // The row's receiving warehouse is picked per cell here, separately
                            // from the header warehouse box.
                            case HWHNumberCol:
                                ClsBaseSelect.SetGridByWareHouse(this.grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                                return;

                            case HSPNumberCol:
                                sMsg = "";
                                // This lookup is limited to the line's warehouse. A non-empty
                                // message means the pick failed; it is shown and the cell text is
                                // left unchanged.
                                ClsBaseSelect.SetGridByStockPlaceByWh(this.grdMain, sRow, HWHIDCol, HSPIDCol, HSPNumberCol, HSPNameCol, HSPGroupIDCol, HSPGroupNameCol, ref sMsg);
                                if (sMsg.Trim() != "")
                                {
                                    MessageBox.Show(sMsg);
                                    return;
                                }
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
                                return;

                            case HSCSPNumberCol:
                                oSPView.WherePart = "";
                                if (oSPView.RefreshView())
                                {
                                    this.grdMain.Rows[sRow].Cells[HSCSPIDCol].Value = oSPView.oModel.HItemID.ToString();
                                    this.grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value = oSPView.oModel.HNumber;
                                    this.grdMain.Rows[sRow].Cells[HSCSPNameCol].Value = oSPView.oModel.HName;
                                    this.EditingControl.Text = oSPView.oModel.HNumber;
                                    return;
                                }
                                this.grdMain.Rows[sRow].Cells[HSCSPIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HSCSPNameCol].Value = "";
                                return;

                            case HSPGroupNumberCol:
                                oSPGroupView.WherePart = "";
                                if (oSPGroupView.RefreshView())
                                {
                                    this.grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = oSPGroupView.oModel.HItemID.ToString();
                                    this.grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = oSPGroupView.oModel.HNumber;
                                    this.grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = oSPGroupView.oModel.HName;
                                    this.EditingControl.Text = oSPGroupView.oModel.HNumber;
                                    return;
                                }
                                this.grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                                return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Header editing is switched as a whole through gbUp. For the grid only the background
        /// colour changes here; cell edit access goes through grdStatus and AllowEdit.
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
        /// Moves to the bill after the number currently in txtHBillNo. If none is found, nothing is
        /// reloaded, but the status has already been set to browse.
        /// </summary>
        private void Sub_Next()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsBrower;
            if (this.BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// Maps BillStatus to toolbar state. In browse state it reads the audit labels, so it must
        /// run after they are filled. Add and edit states enable the row, save and discard buttons,
        /// disable navigation, check and print preview, and make the header and grid editable.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (this.BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.bsBrower:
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
                    this.redblue.Enabled = false;
                    // Browse branches: no checker allows check, edit and delete. A checker without
                    // a closer allows uncheck and shows the checked picture. A checker with a
                    // closer disables all four and shows the closed picture. A void name then
                    // overrides every branch.
                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                    }
                    else if ((this.txtHCloseMan.Text.Trim() == "") && (this.txtHChecker.Text.Trim() != ""))
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        // The pictures are loaded from the Pic folder under ClsPub.AppPath on each
                        // call. Image.FromFile throws if the file is missing.
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    if (this.txtHDeleteMan.Text.Trim() != "")
                    {
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse always locks the header and grid, even for an unchecked bill. Editing
                    // requires the edit command first.
                    this.Sub_LrtextStatus(false);
                    this.grdStatus = false;
                    return;

                case Pub_Class.ClsPub.Enum_BillStatus.bsAdd:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.redblue.Enabled = true;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    return;

                case Pub_Class.ClsPub.Enum_BillStatus.bsEdit:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.redblue.Enabled = true;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    return;
            }
        }

        /// <summary>
        /// Mirror of Sub_Next: moves to the bill before the number in txtHBillNo, and leaves the
        /// form unchanged when there is none.
        /// </summary>
        private void Sub_Prev()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsBrower;
            if (this.BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// Recalculates one row's quantity, price and money, based on which column changed. Empty
        /// rows are left alone.
        /// </summary>
        public void Sub_RowCount(int sRow, int sCol)
        {
            if (!this.IsNullRow(sRow))
            {
                ClsPub_BLL.Sub_RowCount(this.grdMain, sRow, sCol, HQtyCol, HPriceCol, HMoneyCol);
            }
        }

        /// <summary>
        /// Recomputes every non-empty row as though its quantity had just been edited, passing
        /// HQtyCol as the changed column.
        /// </summary>
        public void ReCountAllRow()
        {
            for (int i = 0; i < this.grdMain.Rows.Count; i++)
            {
                if (!this.IsNullRow(i))
                {
                    this.Sub_RowCount(i, HQtyCol);
                }
            }
        }

        /// <summary>
        /// Rebuilds grdMain: 53 columns, shared setup keyed by the form name, then headers, then
        /// visibility, then allowed and summed columns. It is reached from Sub_ClearBill and
        /// FillSelectData.
        /// </summary>
        private void initGrid()
        {
            this.grdMain.ColumnCount = 53;
            Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
            this.grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            this.grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            this.grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            this.grdMain.Columns[HPropertyNumberCol].HeaderText = "辅助属性代码";
            this.grdMain.Columns[HPropertyNameCol].HeaderText = "辅助属性名称";
            this.grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            this.grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位名称";
            this.grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
            this.grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            this.grdMain.Columns[HUnitNameCol].HeaderText = "计量单位名称";
            this.grdMain.Columns[HQtyMustCol].HeaderText = "应收数量";
            this.grdMain.Columns[HQtyCol].HeaderText = "实收数量";
            this.grdMain.Columns[HPriceCol].HeaderText = "单价";
            this.grdMain.Columns[HMoneyCol].HeaderText = "金额";
            this.grdMain.Columns[HWHNumberCol].HeaderText = "收料仓库代码";
            this.grdMain.Columns[HWHNameCol].HeaderText = "收料仓库名称";
            this.grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
            this.grdMain.Columns[HSPNameCol].HeaderText = "仓位名称";
            this.grdMain.Columns[HSCSPNumberCol].HeaderText = "仓位代码";
            this.grdMain.Columns[HSCSPNameCol].HeaderText = "仓位名称";
            this.grdMain.Columns[HSPGroupNumberCol].HeaderText = "仓位组代码";
            this.grdMain.Columns[HSPGroupNameCol].HeaderText = "仓位组名称";
            this.grdMain.Columns[HBatchNoCol].HeaderText = "批次";
            this.grdMain.Columns[HPOOrderInterIDCol].HeaderText = "采购订单主内码";
            this.grdMain.Columns[HPOOrderEntryIDCol].HeaderText = "采购订单子内码";
            this.grdMain.Columns[HPOOrderBillNoCol].HeaderText = "采购订单号";
            this.grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            this.grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            this.grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            this.grdMain.Columns[HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[HRemarkCol].HeaderText = "备注";
            this.grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            this.grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            this.grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            this.grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            this.grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";
            this.grdMain.Columns[HTagCol].Visible = false;
            this.grdMain.Columns[HEntryIDCol].Visible = false;
            this.grdMain.Columns[HMaterIDCol].Visible = false;
            this.grdMain.Columns[HUnitIDCol].Visible = false;
            this.grdMain.Columns[HWHIDCol].Visible = false;
            this.grdMain.Columns[HSPIDCol].Visible = false;
            this.grdMain.Columns[HSCSPIDCol].Visible = false;
            this.grdMain.Columns[HSPGroupIDCol].Visible = false;
            this.grdMain.Columns[HSPNumberCol].Visible = false;
            this.grdMain.Columns[HSPNameCol].Visible = false;
            this.grdMain.Columns[HSCSPNumberCol].Visible = false;
            this.grdMain.Columns[HSCSPNameCol].Visible = false;
            this.grdMain.Columns[HSPGroupNumberCol].Visible = false;
            this.grdMain.Columns[HSPGroupNameCol].Visible = false;
            this.grdMain.Columns[HBatchNoCol].Visible = false;
            this.grdMain.Columns[HPropertyIDCol].Visible = false;
            this.grdMain.Columns[HPropertyNumberCol].Visible = false;
            this.grdMain.Columns[HPropertyNameCol].Visible = false;
            this.grdMain.Columns[HSecUnitIDCol].Visible = false;
            this.grdMain.Columns[HSecUnitNumberCol].Visible = false;
            this.grdMain.Columns[HSecUnitNameCol].Visible = false;
            this.grdMain.Columns[HSecUnitRateCol].Visible = false;
            this.grdMain.Columns[HSCWHIDCol].Visible = false;
            this.grdMain.Columns[HSCWHNumberCol].Visible = false;
            this.grdMain.Columns[HSCWHNameCol].Visible = false;
            // Hides columns 37 to 52 in one block: purchase and sales order links, source links,
            // relation quantity and money, row close data and the entry id. The remark column, 36,
            // stays visible.
            for (int i = 37; i <= 52; i++)
            {
                this.grdMain.Columns[i].Visible = false;
            }
            // With the constants, sAllowCol reads "3,8,11,13,15,18,19,20,22,28,6,36" and is passed
            // as the allowed column list. sSumCol reads "18,17,20": received quantity, expected
            // quantity and money are the totalled columns.
            string sAllowCol = HMaterNumberCol.ToString() + "," + HPropertyNumberCol.ToString() + "," + HSecUnitNumberCol.ToString() + "," + HSecUnitRateCol.ToString() + "," + HUnitNumberCol.ToString() + "," + HQtyCol.ToString() + "," + HPriceCol.ToString() + "," + HMoneyCol.ToString() + "," + HWHNumberCol.ToString() + "," + HSPNumberCol.ToString() + "," + HBatchNoCol.ToString() + "," + HRemarkCol.ToString();
            string sSumCol = HQtyCol.ToString() + "," + HQtyMustCol.ToString() + "," + HMoneyCol.ToString();
            Xt_BaseBillFun.initGridLast(sAllowCol, sSumCol, this.oSumGrid);
            // The red style is chosen from the button state at this point. This is why callers set
            // redblue before anything that clears the form.
            if (this.redblue.Checked)
            {
                this.oSumGrid.SetGridRedMain();
            }
            else
            {
                this.oSumGrid.SetGridMain();
            }
        }

        /// <summary>
        /// Only the receipt notice source type (收料通知单) opens a selection; the manual entry choice
        /// (手工录入) does nothing. The lines picked in the dialog come back in oBillSelectColl.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (this.cmbSourceBillType.Text.Trim() == "收料通知单")
            {
                string sWhere = "";
                Cls_S_Cg_POInStockBill oBill = new Cls_S_Cg_POInStockBill();
                if (oBill.Refresh(sWhere))
                {
                    this.FillSelectData(oBill.oBillSelectColl);
                }
            }
        }

        /// <summary>
        /// Replaces the grid with the chosen source lines. Changelock is held while rows are
        /// written, initGrid rebuilds the columns first, and each selection of bill type "1103"
        /// adds a row. Each row is then loaded from the receipt notice list view by its main and
        /// entry id. DoEvents lets pending window messages run between queries, and the totals are
        /// recomputed once at the end.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet ds;
            ClsCN oCn = new ClsCN();
            this.oSumGrid.Changelock = true;
            this.initGrid();
            int i = -1;
            foreach (BillSelect oSelect in oList)
            {
                i++;
                if (oSelect.BillType == "1103")
                {
                    this.grdMain.Rows.Add();
                    Application.DoEvents();
                    ds = oCn.RunProcReturn("select * from h_v_Cg_POInStockBillList where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_Cg_POInStockBillList");
                    this.Sub_WriteInForm(ds.Tables[0], i);
                    Application.DoEvents();
                }
            }
            this.oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// Copies the first row of the view result into grid row i. The department header is
        /// overwritten for every line, so the last selected line decides it. Expected and received
        /// quantity both start at the source quantity: a notice line of 12 gives 12 and 12.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            this.txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            this.txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
            this.grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            this.grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            this.grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            this.grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            this.grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            this.grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            this.grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            this.grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]);
            this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]);
            this.grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"]);
            this.grdMain.Rows[i].Cells[HMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["金额"]);
            this.grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWHID"].ToString();
            this.grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["收料仓库代码"].ToString();
            this.grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["收料仓库"].ToString();
            this.grdMain.Rows[i].Cells[HSPIDCol].Value = oTable.Rows[0]["HSPID"].ToString();
            this.grdMain.Rows[i].Cells[HSPNumberCol].Value = oTable.Rows[0]["仓位代码"].ToString();
            this.grdMain.Rows[i].Cells[HSPNameCol].Value = oTable.Rows[0]["仓位名称"].ToString();
            // Purchase order links are copied from the notice, and Sub_SaveBill stores them with
            // the line. The sales order columns are left empty on this path.
            this.grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单主内码"]);
            this.grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单子内码"]);
            this.grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["采购订单号"]);
            // The source ids, type and number are kept in hidden columns, and saving copies them
            // into the detail line.
            this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
        }

        /// <summary>
        /// After the header warehouse is picked, its id is passed to SetGridWarehouse along with
        /// the material and warehouse columns of grdMain.
        /// </summary>
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByWarehouse(this.txtHWHID);
            ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(this.txtHWHID.Tag), this.grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        /// <summary>
        /// Every header lookup box runs Sub_ClearText on each text change, including changes made
        /// by code. Sub_ShowBill assigns Text before Tag on these boxes, so whatever this handler
        /// does runs before the stored id is written.
        /// </summary>
        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHWHID);
        }

        /// <summary>
        /// Wired in the designer to the processing-unit button cmdHSupID; it opens the supplier
        /// picker for txtHSupID.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextBySupplier(this.txtHSupID);
        }

        /// <summary>
        /// Wired in the designer to txtHSupID's TextChanged event.
        /// </summary>
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHSupID);
        }

        /// <summary>
        /// Manager, second manager and keeper all use the employee picker; only the target box
        /// differs.
        /// </summary>
        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(this.txtHManagerID);
        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHManagerID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(this.txtHSecManagerID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHSecManagerID);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(this.txtHKeeperID);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHKeeperID);
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByDept(this.txtHDeptID);
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHDeptID);
        }

        /// <summary>
        /// Enter opens the drop-down warehouse list at a position SetXY computes from the form, P1,
        /// gbUp and the box. Other keys pass through untouched.
        /// </summary>
        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHWHID, ref x, ref y);
                ClsBaseDownSelect.SetTextByWarehouse(this.txtHWHID, x, y);
            }
        }

        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHDeptID, ref x, ref y);
                ClsBaseDownSelect.SetTextByDepartment(this.txtHDeptID, x, y);
            }
        }

        /// <summary>
        /// Blanks the header group through Xt_BaseBillFun, resets the audit labels with the current
        /// user as maker, and rebuilds the grid. The rebuild reads redblue for its style.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
            this.initGrid();
        }

        //显示单据
        public void Sub_ShowBill()
        {
            //供应商（加工单位）与选择框取自同一视图 h_v_Gy_Supplier
            ClsGy_Warehouse_View oWh = new ClsGy_Warehouse_View();
            ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
            ClsGy_Department_View oDept = new ClsGy_Department_View();
            ClsXt_BaseView<ClsIF_Supplier_Model> oSup = new ClsXt_BaseView<ClsIF_Supplier_Model>("h_v_Gy_Supplier");
            ClsGy_Material_View oMater = new ClsGy_Material_View();
            ClsGy_Property_View oPro = new ClsGy_Property_View();
            ClsGy_Unit_View oUnit = new ClsGy_Unit_View();
            ClsGy_StockPlace_View oSP = new ClsGy_StockPlace_View();
            ClsGy_StockPlaceGroup_View oSPGroup = new ClsGy_StockPlaceGroup_View();
            // Reloads BillOld by its own id, so callers set omodel.HInterID or use a Get...Bill
            // method first. On failure the message is shown and the form is left as it was.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //红蓝字先定，清空时表格按它重建
            redblue.Checked = BillOld.omodel.HRedBlueFlag;
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // Each header id is resolved to a name through its view, and a missing record blanks
            // the text. Tag is set only when the lookup succeeds; otherwise it is not touched
            // here.
            if (oSup.GetInfoByID(BillOld.omodel.HSupID) == true)
            {
                txtHSupID.Text = oSup.omodel.HName;
                txtHSupID.Tag = oSup.omodel.HItemID.ToString();
            }
            else
            {
                txtHSupID.Text = "";
            }
            if (oWh.GetInfoByID(BillOld.omodel.HWHID) == true)
            {
                txtHWHID.Text = oWh.omodel.HName;
                txtHWHID.Tag = oWh.omodel.HItemID.ToString();
            }
            else
            {
                txtHWHID.Text = "";
            }
            // One employee view serves manager, second manager and keeper. Each GetInfoByID call
            // replaces its omodel, so the values are read right after each call.
            if (oEmp.GetInfoByID(BillOld.omodel.HMangerID) == true)
            {
                txtHManagerID.Text = oEmp.omodel.HName;
                txtHManagerID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHManagerID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HSecManagerID) == true)
            {
                txtHSecManagerID.Text = oEmp.omodel.HName;
                txtHSecManagerID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHSecManagerID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HKeeperID) == true)
            {
                txtHKeeperID.Text = oEmp.omodel.HName;
                txtHKeeperID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHKeeperID.Text = "";
            }
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID) == true)
            {
                txtHDeptID.Text = oDept.omodel.HName;
                txtHDeptID.Tag = oDept.omodel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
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
            //表体
            int i = 0;
            // Detail lines are written in DetailColl order, one grid row each, with ids resolved
            // to numbers and names through the views and left blank when not found.
            foreach (ClsKf_EntrustInBillSub oSub in BillOld.DetailColl)
            {
                // A row is added whenever the write position reaches the last row. For example,
                // starting with 1 row and 3 lines, rows are added at i = 0, 1 and 2, leaving 3
                // filled rows and 1 blank row.
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HEntryIDCol].Value = oSub.HEntryID.ToString();
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                if (oMater.GetInfoByID(oSub.HMaterID) == true)
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = oSub.HPropertyID.ToString();
                if (oPro.GetInfoByID(oSub.HPropertyID) == true)
                {
                    grdMain.Rows[i].Cells[HPropertyNumberCol].Value = oPro.omodel.HNumber;
                    grdMain.Rows[i].Cells[HPropertyNameCol].Value = oPro.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPropertyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPropertyNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSecUnitIDCol].Value = oSub.HSecUnitID.ToString();
                if (oUnit.GetInfoByID(oSub.HSecUnitID) == true)
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = oUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = oUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSecUnitRateCol].Value = oSub.HSecUnitRate.ToString();
                grdMain.Rows[i].Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                if (oUnit.GetInfoByID(oSub.HUnitID) == true)
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HQtyMustCol].Value = oSub.HQtyMust.ToString();
                //红字存盘时数量、金额取了负数，显示时还原
                if (BillOld.omodel.HRedBlueFlag == true)
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = (-oSub.HQty).ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = (-oSub.HMoney).ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                }
                // Price is stored and shown unsigned for both colours; only quantity and money
                // change sign.
                grdMain.Rows[i].Cells[HPriceCol].Value = oSub.HPrice.ToString();
                grdMain.Rows[i].Cells[HWHIDCol].Value = oSub.HWHID.ToString();
                if (oWh.GetInfoByID(oSub.HWHID) == true)
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = oWh.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWHNameCol].Value = oWh.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWHNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSPIDCol].Value = oSub.HSPID.ToString();
                if (oSP.GetInfoByID(oSub.HSPID) == true)
                {
                    grdMain.Rows[i].Cells[HSPNumberCol].Value = oSP.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSPNameCol].Value = oSP.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSPNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSPNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSCSPIDCol].Value = oSub.HSCSPID.ToString();
                // The same stock place view resolves both HSPID and HSCSPID, so each result is
                // read before the next lookup.
                if (oSP.GetInfoByID(oSub.HSCSPID) == true)
                {
                    grdMain.Rows[i].Cells[HSCSPNumberCol].Value = oSP.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSCSPNameCol].Value = oSP.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSCSPNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSCSPNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSPGroupIDCol].Value = oSub.HSPGroupID.ToString();
                if (oSPGroup.GetInfoByID(oSub.HSPGroupID) == true)
                {
                    grdMain.Rows[i].Cells[HSPGroupNumberCol].Value = oSPGroup.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSPGroupNameCol].Value = oSPGroup.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSPGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HBatchNoCol].Value = oSub.HBatchNo;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oSub.HPOOrderInterID.ToString();
                grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oSub.HPOOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oSub.HPOOrderBillNo;
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID.ToString();
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSub.HCloseMan;
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToString();
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType.ToString();
                i++;
            }
            // Totals and buttons are refreshed last, because Sub_OperStatus reads the audit labels
            // filled above.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// BillOld is emptied first. If no last bill exists, nothing is shown; unlike Sub_First,
        /// this does not start a new bill.
        /// </summary>
        private void Sub_Last()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsBrower;
            this.BillOld = new ClsKf_EntrustInBill();
            if (this.BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// Asks for a print template for bill "1210". Only an okReturn result builds the report and
        /// prints it.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp tmp = new Gy_OpenTmp();
            tmp.sBillName = "1210";
            tmp.sBillModel = "委外加工入库单";
            tmp.ShowDialog();
            if (tmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.okReturn)
            {
                this.Sub_SetReport(tmp.sOpenTmp);
                this.Report.Print(true);
            }
        }

        /// <summary>
        /// Forwards each key from the cell editor with the current row and column. Sub_GridKey acts
        /// only on F7 lookups.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            this.Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        /// <summary>
        /// The save result is not used here; Sub_SaveBill has already shown a message for every
        /// failure.
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {
            this.Sub_SaveBill();
        }

        private void fq_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void fz_Click(object sender, EventArgs e)
        {
            this.Sub_CopyBill();
        }

        private void gb_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void zf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, EventArgs e)
        {
            this.Sub_First();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            this.Sub_Last();
        }

        /// <summary>
        /// Cancels the edit whenever Xt_BaseBillFun.AllowEdit returns true for the grid status, the
        /// sum helper and the current column. The column is taken from CurrentCell, not from
        /// e.ColumnIndex.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int columnIndex = this.grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(this.grdStatus, this.oSumGrid, columnIndex))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Refreshes totals and recalculates quantity, price and money for the edited row, then
        /// unhooks the KeyDown handler. DataGridView can reuse its editing control; without the
        /// unhook, the next EditingControlShowing would attach a second handler and each key would
        /// be handled twice.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.Sub_RowCount(e.RowIndex, e.ColumnIndex);
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -= new KeyEventHandler(this.EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }

        /// <summary>
        /// Runs only in edit state. It refreshes totals and runs the row check for the sum helper's
        /// previous cell.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (this.grdStatus)
            {
                Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
                this.CheckGridRow(this.oSumGrid.OldCell.Row);
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// Only text box editors get the key hook; CellEndEdit removes it again.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    this.EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    this.EditingControl.KeyDown += new KeyEventHandler(this.EditingControl_KeyDown);
                }
            }
        }

        /// <summary>
        /// History lookups for the current row's material, available in any state once the row has
        /// a material id. F1 shows the latest 50 purchase inbound lines and F2 the latest 50 sales
        /// outbound lines, newest first by hmainid. F3 runs a stored procedure for in and out
        /// records, and F12 shows current stock.
        /// </summary>
        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            string sSQL = "";
            string sDlgWhere = "";
            if ((this.grdMain.CurrentRow != null) && (ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) != 0L))
            {
                if (e.KeyCode == Keys.F1)
                {
                    sSQL = "select top 50 * from  h_v_Kf_POStockInBillList where hmaterid=" + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) + " order by hmainid desc";
                    sDlgWhere = "";
                    Gy_ReportQuery oFrm = new Gy_ReportQuery();
                    oFrm.sSQL = sSQL;
                    oFrm.sDlgWhere = sDlgWhere;
                    oFrm.ModCaption = "采购入库记录";
                    oFrm.ShowDialog();
                }
                if (e.KeyCode == Keys.F2)
                {
                    sSQL = "select top 50 * from  h_v_Kf_SellOutBillList where hmaterid=" + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) + " order by hmainid desc";
                    sDlgWhere = "";
                    Gy_ReportQuery oFrm = new Gy_ReportQuery();
                    oFrm.sSQL = sSQL;
                    oFrm.sDlgWhere = sDlgWhere;
                    oFrm.ModCaption = "销售出库记录";
                    oFrm.ShowDialog();
                }
                if (e.KeyCode == Keys.F3)
                {
                    // For F3, the material id goes in sDlgWhere rather than in sSQL, so
                    // Gy_ReportQuery receives the procedure text and its argument separately.
                    sSQL = "exec h_p_Kf_ICStockBillList_F3 ";
                    sDlgWhere = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                    Gy_ReportQuery oFrm = new Gy_ReportQuery();
                    oFrm.sSQL = sSQL;
                    oFrm.sDlgWhere = sDlgWhere;
                    oFrm.ModCaption = "出入库记录";
                    oFrm.ShowDialog();
                }
                if (e.KeyCode == Keys.F12)
                {
                    sSQL = "select * from  h_v_KF_ICInventoryList where hmaterid=" + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value);
                    sDlgWhere = "";
                    Gy_ReportQuery oFrm = new Gy_ReportQuery();
                    oFrm.sSQL = sSQL;
                    oFrm.sDlgWhere = sDlgWhere;
                    oFrm.ModCaption = "及时库存";
                    oFrm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Any mouse release over the grid refreshes the stock label for the current row.
        /// </summary>
        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.grdMain.CurrentRow != null)
            {
                this.ShowStockQty(this.grdMain.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Shows the stock text that GetStockQty returns for the row's material. Rows without a
        /// material, or a failed lookup, blank the label.
        /// </summary>
        private void ShowStockQty(int sRow)
        {
            ClsGy_Material_View view = new ClsGy_Material_View();
            if (ClsPub.isLong(this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value) != 0L)
            {
                string sQty = "";
                if (view.GetStockQty(ClsPub.isLong(this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value), ref sQty))
                {
                    this.lblHStockQty.Text = sQty;
                }
                else
                {
                    this.lblHStockQty.Text = "";
                }
            }
            else
            {
                this.lblHStockQty.Text = "";
            }
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// Recomputes the totals grid and calls DisplayCurRow after each scroll. Column width and
        /// row header width changes also call SetSumGrid.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.oSumGrid.DisplayCurRow();
        }

        private void hf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        /// <summary>
        /// Sets the status to add, then stores column widths under the form name, as bclk does.
        /// Closing is not cancelled here, and no prompt about unsaved input is shown.
        /// </summary>
        private void Kf_EntrustInBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsAdd;
            Xt_BaseBillFun.SaveGrid(this.grdMain, base.Name);
        }

        /// <summary>
        /// Links the sum helper to the main and sum grids. HSnoCol holds the row number.
        /// </summary>
        private void Kf_EntrustInBill_Load(object sender, EventArgs e)
        {
            this.oSumGrid.NoCol = HSnoCol;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.Text = "委外加工入库单";
            this.lblCaption.Text = "委外加工入库单";
        }

        /// <summary>
        /// Draws a one-pixel gray line under each of the ten audit labels on panel2, from each
        /// label's left to right edge along its bottom. For example, txtHMaker at (71, 13) with
        /// size 98×15 gets a line from (71, 28) to (169, 28).
        /// </summary>
        private void Kf_EntrustInBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = this.panel2.CreateGraphics();
            Pen pen = new Pen(Color.Gray) {
                Width = 1f
            };
            graphics.DrawLine(pen, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            graphics.DrawLine(pen, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            graphics.DrawLine(pen, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            graphics.DrawLine(pen, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            graphics.DrawLine(pen, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            graphics.DrawLine(pen, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            graphics.DrawLine(pen, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            graphics.DrawLine(pen, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            graphics.DrawLine(pen, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            graphics.DrawLine(pen, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        /// <summary>
        /// Enter while a grid cell is in edit mode is always swallowed (returns true), so it never
        /// moves to the next row. In the material code column it also opens the material
        /// drop-down lookup.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            this.enterkey = false;
            if (keyData == Keys.Return)
            {
                if (this.grdMain.IsCurrentCellInEditMode)
                {
                    this.enterkey = true;
                    if (this.grdMain.CurrentCell.ColumnIndex == HMaterNumberCol)
                    {
                        int i;
                        // The popup position starts at 40, 40. It adds the heights of displayed
                        // rows and the widths of displayed columns from the current index down to
                        // 1; index 0 is skipped. Example: editing row 2 with rows 1 and 2
                        // displayed at 23 pixels gives y = 40 + 46 = 86 before the offsets.
                        int x = 40;
                        int y = 40;
                        string sKeyWord;
                        for (i = this.grdMain.CurrentCell.RowIndex; i > 0; i--)
                        {
                            if (this.grdMain.Rows[i].Displayed)
                            {
                                y += this.grdMain.Rows[i].Height;
                            }
                        }
                        for (i = this.grdMain.CurrentCell.ColumnIndex; i > 0; i--)
                        {
                            if (this.grdMain.Columns[i].Displayed)
                            {
                                x += this.grdMain.Columns[i].Width;
                            }
                        }
                        // Offsets are added next: form location plus grid location, and 0x23 = 35
                        // more on y. With the form at (0, 0) and the grid at (41, 278), the row-2
                        // example gives y = 86 + 278 + 35 = 399.
                        x = (base.Location.X + this.grdMain.Location.X) + x;
                        y = ((base.Location.Y + this.grdMain.Location.Y) + y) + 0x23;
                        // The typed text is written into the cell first, because a cell being
                        // edited has not committed its value yet. This value is the keyword for
                        // the drop-down search.
                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value = this.EditingControl.Text;
                        sKeyWord = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value);
                        ClsBaseDownSelect.SetGridByMater(this.grdMain, sKeyWord, this.grdMain.CurrentRow.Index, HMaterIDCol, x, y);
                        // A material id on the row means the lookup found a match. The code,
                        // name, model and unit are then refreshed from the material record.
                        if (ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0L)
                        {
                            ClsGy_Material_View oMaterView = new ClsGy_Material_View();
                            ClsGy_Unit_View oUnitView = new ClsGy_Unit_View();
                            if (oMaterView.GetInfoByID(ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)))
                            {
                                this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HMaterNumberCol].Value = oMaterView.omodel.HNumber;
                                this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HMaterModelCol].Value = oMaterView.omodel.HModel;
                                this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HMaterNameCol].Value = oMaterView.omodel.HName;
                                this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oMaterView.omodel.HUnitID.ToString();
                                if (oUnitView.GetInfoByID(oMaterView.omodel.HUnitID))
                                {
                                    this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oUnitView.omodel.HItemID;
                                    this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = oUnitView.omodel.HName;
                                    this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = oUnitView.omodel.HNumber;
                                }
                                // A match also sets the received quantity to 1, replacing any
                                // quantity already on the row.
                                this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HQtyCol].Value = 1;
                                this.EditingControl.Text = this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value.ToString();
                            }
                        }
                        return true;
                    }
                    // Enter in any other column is consumed without moving the current cell.
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            // FetchRecord fills detail records from grdMain through the hidden grdPrint, passing
            // the material id column. BeforePostRecord fills the header fields.
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// These five names are matched against the template's fields. The processing-unit text
        /// goes into 业务员, and the date is written with DateTime.ToString in the current culture.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            this.Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            this.Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            this.Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            this.Report.FieldByName("业务员").AsString = this.txtHSupID.Text;
            this.Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, HMaterIDCol);
        }

        private void sc_Click(object sender, EventArgs e)
        {
            this.Sub_DeleteBill();
        }

        /// <summary>
        /// Opens the template chooser for bill "1210" without printing; its result is not read.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp tmp = new Gy_OpenTmp();
            tmp.sBillName = "1210";
            tmp.sBillModel = "委外加工入库单";
            tmp.ShowDialog();
        }

        /// <summary>
        /// Saves the form in three steps: validation, then BillNew built from the header and the
        /// rows, then AddBill or ModifyBill. Any rejection returns false and leaves the form in its
        /// current edit state.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsKf_EntrustInBillSub sub;
            this.BillNew = new ClsKf_EntrustInBill();
            this.lblCaption.Focus();
            if (!this.Sub_AllowSave())
            {
                return false;
            }
            // Edit and bsCheck reuse the loaded id so ModifyBill targets that record. In add state
            // the id is read back from BillNew after AddBill.
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsEdit)
            {
                this.BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
            }
            else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsCheck)
            {
                this.BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
            }
            string sMsg = "";
            int HYear = 0;
            int HPeriod = 0;
            // Year and period are derived from the bill date. A date that Fun_AllowYearPeriod
            // rejects stops the save with its message.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref HYear, ref HPeriod, ref sMsg))
            {
                MessageBox.Show(sMsg, "提示");
                return false;
            }
            this.BillNew.omodel.HYear = HYear;
            this.BillNew.omodel.HPeriod = HPeriod;
            this.BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            this.BillNew.omodel.HDate = this.dtpHDate.Value;
            this.BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            this.BillNew.omodel.HSupID = ClsPub.isLong(this.txtHSupID.Tag);
            this.BillNew.omodel.HWHID = ClsPub.isLong(this.txtHWHID.Tag);
            // This form has no issue-side warehouse or employee, so both are saved as 0 in the
            // header; HSCWHID is also saved as 0 on each line.
            this.BillNew.omodel.HSCWHID = 0L;
            this.BillNew.omodel.HEmpID = 0L;
            this.BillNew.omodel.HMangerID = ClsPub.isLong(this.txtHManagerID.Tag);
            this.BillNew.omodel.HSecManagerID = ClsPub.isLong(this.txtHSecManagerID.Tag);
            this.BillNew.omodel.HKeeperID = ClsPub.isLong(this.txtHKeeperID.Tag);
            this.BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
            this.BillNew.omodel.HExplanation = ClsPub.isStrNull(this.txtHExplanation.Text);
            this.BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(this.txtHInnerBillNo.Text);
            this.BillNew.omodel.HRedBlueFlag = this.redblue.Checked;
            this.BillNew.DetailColl = new List<ClsKf_EntrustInBillSub>();
            int index = 0;
            // Only rows with a material id become detail lines. Other rows are skipped
            // silently.
            while (index <= (this.grdMain.RowCount - 1))
            {
                if (ClsPub.isLong(this.grdMain.Rows[index].Cells[HMaterIDCol].Value) != 0L)
                {
                    sub = new ClsKf_EntrustInBillSub();
                    // HEntryID follows grid position, not a running count. With rows 0 and 2
                    // filled and row 1 empty, the entry ids are 1 and 3.
                    sub.HEntryID = index + 1;
                    sub.HRemark = ClsPub.isStrNull(this.grdMain.Rows[index].Cells[HRemarkCol].Value);
                    sub.HSourceInterID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HSourceInterIDCol].Value);
                    sub.HSourceEntryID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HSourceEntryIDCol].Value);
                    sub.HSourceBillType = ClsPub.isStrNull(this.grdMain.Rows[index].Cells[HSourceBillTypeCol].Value);
                    sub.HSourceBillNo = ClsPub.isStrNull(this.grdMain.Rows[index].Cells[HSourceBillNoCol].Value);
                    sub.HRelationQty = ClsPub.isDoule(this.grdMain.Rows[index].Cells[HRelationQtyCol].Value);
                    sub.HRelationMoney = ClsPub.isDoule(this.grdMain.Rows[index].Cells[HRelationMoneyCol].Value);
                    sub.HCloseMan = ClsPub.isStrNull(this.grdMain.Rows[index].Cells[HCloseManCol].Value);
                    sub.HEntryCloseDate = ClsPub.isDate(this.grdMain.Rows[index].Cells[HEntryCloseDateCol].Value);
                    sub.HCloseType = ClsPub.isBool(this.grdMain.Rows[index].Cells[HCloseTypeCol].Value);
                    sub.HMaterID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HMaterIDCol].Value);
                    sub.HPropertyID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HPropertyIDCol].Value);
                    sub.HSecUnitID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HSecUnitIDCol].Value);
                    sub.HSecUnitRate = ClsPub.isSingle(this.grdMain.Rows[index].Cells[HSecUnitRateCol].Value);
                    sub.HUnitID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HUnitIDCol].Value);
                    sub.HQtyMust = ClsPub.isDoule(this.grdMain.Rows[index].Cells[HQtyMustCol].Value);
                    sub.HQty = ClsPub.isDoule(this.grdMain.Rows[index].Cells[HQtyCol].Value);
                    // A zero or negative received quantity stops the whole save at that row, and
                    // the message shows the 1-based grid row. Red bills are therefore entered with
                    // positive values and negated below: 5 and 50.00 are stored as -5 and -50.00.
                    if (sub.HQty <= 0.0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(index + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    if (this.redblue.Checked)
                    {
                        sub.HQty = -sub.HQty;
                        sub.HMoney = -ClsPub.isDoule(this.grdMain.Rows[index].Cells[HMoneyCol].Value);
                    }
                    else
                    {
                        sub.HQty = sub.HQty;
                        sub.HMoney = ClsPub.isDoule(this.grdMain.Rows[index].Cells[HMoneyCol].Value);
                    }
                    sub.HPrice = ClsPub.isDoule(this.grdMain.Rows[index].Cells[HPriceCol].Value);
                    sub.HWHID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HWHIDCol].Value);
                    sub.HSCWHID = 0L;
                    sub.HSPID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HSPIDCol].Value);
                    sub.HSCSPID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HSCSPIDCol].Value);
                    sub.HSPGroupID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HSPGroupIDCol].Value);
                    sub.HBatchNo = ClsPub.isStrNull(this.grdMain.Rows[index].Cells[HBatchNoCol].Value);
                    sub.HPOOrderInterID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HPOOrderInterIDCol].Value);
                    sub.HPOOrderEntryID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HPOOrderEntryIDCol].Value);
                    sub.HPOOrderBillNo = ClsPub.isStrNull(this.grdMain.Rows[index].Cells[HPOOrderBillNoCol].Value);
                    sub.HSeOrderInterID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HSeOrderInterIDCol].Value);
                    sub.HSeOrderEntryID = ClsPub.isLong(this.grdMain.Rows[index].Cells[HSeOrderEntryIDCol].Value);
                    sub.HSeOrderBillNo = ClsPub.isStrNull(this.grdMain.Rows[index].Cells[HSeOrderBillNoCol].Value);
                    this.BillNew.DetailColl.Add(sub);
                }
                index++;
            }
            // Add state calls AddBill; every other state, including edit and bsCheck, calls
            // ModifyBill with the id set above.
            bool bSaved = false;
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsAdd)
            {
                bSaved = this.BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bSaved = this.BillNew.ModifyBill(this.BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (!bSaved)
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
            this.BillChange = true;
            MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
            // After an add, BillOld takes the new id and the bill is reloaded, so audit labels and
            // entry ids come from the store. After an edit, the grid is left as entered and only
            // the status returns to browse.
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsAdd)
            {
                this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsBrower;
                this.BillOld.omodel.HInterID = this.BillNew.omodel.HInterID;
                this.Sub_ShowBill();
            }
            else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsEdit)
            {
                this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsBrower;
            }
            this.Sub_OperStatus();
            return true;
        }

        private void syz_Click(object sender, EventArgs e)
        {
            this.Sub_Prev();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// One-shot startup step; the timer disables itself first so the tick does not repeat.
        /// BillStatus and BillOld are public, so a browse status set before the first tick shows
        /// that bill. Any other status starts a new bill and refreshes totals.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.Sub_ControlLocation();
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsBrower)
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            }
        }

        /// <summary>
        /// Enter opens the employee drop-down at a position computed by SetXY. The keeper, manager
        /// and second manager boxes share this pattern.
        /// </summary>
        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHKeeperID, ref x, ref y);
                ClsBaseDownSelect.SetTextByEmployee(this.txtHKeeperID, x, y);
            }
        }

        private void txtHManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHManagerID, ref x, ref y);
                ClsBaseDownSelect.SetTextByEmployee(this.txtHManagerID, x, y);
            }
        }

        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHSecManagerID, ref x, ref y);
                ClsBaseDownSelect.SetTextByEmployee(this.txtHSecManagerID, x, y);
            }
        }

        private void txtHSupID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHSupID, ref x, ref y);
                ClsBaseDownSelect.SetTextBySupplier(this.txtHSupID, x, y);
            }
        }

        private void xg_Click(object sender, EventArgs e)
        {
            this.Sub_EditBill();
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            this.Sub_Next();
        }

        /// <summary>
        /// New always starts a blue bill, so a red choice never carries over from the previous
        /// bill.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            this.redblue.Checked = false;
            this.Sub_AddBill();
        }

        /// <summary>
        /// Same template flow as dy_Click, but the report opens in print preview.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp tmp = new Gy_OpenTmp();
            tmp.sBillName = "1210";
            tmp.sBillModel = "委外加工入库单";
            tmp.ShowDialog();
            if (tmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.okReturn)
            {
                this.Sub_SetReport(tmp.sOpenTmp);
                this.Report.PrintPreview(true);
            }
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        /// <summary>
        /// Lets the user choose hidden columns for grdMain under the form name, then applies them
        /// with ClsPub.HideGridView using the form name and AppPath.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide hide = new Gy_GridView_Hide();
            hide.KeyItem = base.Name;
            hide.oGrd = this.grdMain;
            hide.ShowDialog();
            Pub_Class.ClsPub.HideGridView(this.grdMain, base.Name, Pub_Class.ClsPub.AppPath);
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        /// <summary>
        /// Standard designer pattern: when disposing explicitly, the container that owns timer1 is
        /// disposed, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. grdMain is added first among the docked controls, so it fills the
        /// space the toolbar, header panel, footer panels and side panels leave. grdMain is
        /// ReadOnly and blocks user add and delete, timer1 starts enabled, KeyPreview is on, and
        /// the four navigation buttons start hidden. The processing-unit button and box are wired
        /// to cmdHEmpID_Click and txtHEmpID_TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_EntrustInBill));
            this.Tool = new ToolStrip();
            this.@set = new ToolStripButton();
            this.dy = new ToolStripButton();
            this.yl = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.xz = new ToolStripButton();
            this.xg = new ToolStripButton();
            this.sc = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.AddRow = new ToolStripButton();
            this.DelRow = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.bc = new ToolStripButton();
            this.fq = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.sh = new ToolStripButton();
            this.qsh = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.sz = new ToolStripButton();
            this.syz = new ToolStripButton();
            this.xyz = new ToolStripButton();
            this.mz = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.redblue = new ToolStripButton();
            this.qt = new ToolStripDropDownButton();
            this.关闭ToolStripMenuItem = new ToolStripMenuItem();
            this.反关闭ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.审核ToolStripMenuItem = new ToolStripMenuItem();
            this.反审核ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.作废ToolStripMenuItem = new ToolStripMenuItem();
            this.撤销作废ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.隐藏列设置ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.tc = new ToolStripButton();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.mrlk = new ToolStripButton();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.bclk = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.lblCaption = new Label();
            this.label2 = new Label();
            this.txtHBillNo = new TextBox();
            this.txtHSecManagerID = new TextBox();
            this.label4 = new Label();
            this.P1 = new Panel();
            this.txtHExplanation = new TextBox();
            this.label18 = new Label();
            this.pic1 = new PictureBox();
            this.gbUp = new GroupBox();
            this.cmbSourceBillType = new ComboBox();
            this.cmdSourceBillNo = new Button();
            this.textBox2 = new TextBox();
            this.label22 = new Label();
            this.label24 = new Label();
            this.cmdHSecManagerID = new Button();
            this.cmdHSupID = new Button();
            this.label1 = new Label();
            this.txtHSupID = new TextBox();
            this.txtHDeptID = new TextBox();
            this.label3 = new Label();
            this.cmdHKeeperID = new Button();
            this.txtHKeeperID = new TextBox();
            this.label6 = new Label();
            this.txtHInnerBillNo = new TextBox();
            this.cmdHManagerID = new Button();
            this.cmdHWHID = new Button();
            this.cmdHDeptID = new Button();
            this.label5 = new Label();
            this.txtHWHID = new TextBox();
            this.txtHRemark = new TextBox();
            this.label20 = new Label();
            this.txtHManagerID = new TextBox();
            this.label16 = new Label();
            this.label10 = new Label();
            this.dtpHDate = new DateTimePicker();
            this.label9 = new Label();
            this.panel2 = new Panel();
            this.txtHDeleteDate = new Label();
            this.label25 = new Label();
            this.txtHDeleteMan = new Label();
            this.label27 = new Label();
            this.txtHUpDateDate = new Label();
            this.label23 = new Label();
            this.txtHUpDater = new Label();
            this.label21 = new Label();
            this.txtHCloseDate = new Label();
            this.label19 = new Label();
            this.txtHCloseMan = new Label();
            this.label17 = new Label();
            this.txtHCheckDate = new Label();
            this.label15 = new Label();
            this.txtHChecker = new Label();
            this.label13 = new Label();
            this.txtHMakeDate = new Label();
            this.label11 = new Label();
            this.txtHMaker = new Label();
            this.label8 = new Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.grdMain = new DataGridView();
            this.grdPrint = new DataGridView();
            this.grdSum = new DataGridView();
            this.panel6 = new Panel();
            this.lblHStockQty = new Label();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pic1).BeginInit();
            this.gbUp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.grdMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.grdPrint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.grdSum).BeginInit();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = (Image)resources.GetObject("Tool.BackgroundImage");
            this.Tool.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new Size(22, 22);
            this.Tool.Items.AddRange(new ToolStripItem[] {
                this.@set, this.dy, this.yl, this.toolStripSeparator2, this.xz, this.xg, this.sc, this.toolStripSeparator8,
                this.AddRow, this.DelRow, this.toolStripSeparator4, this.bc, this.fq, this.toolStripSeparator5, this.sh, this.qsh,
                this.toolStripSeparator1, this.sz, this.syz, this.xyz, this.mz, this.toolStripSeparator3, this.redblue, this.qt,
                this.toolStripSeparator9, this.tc, this.toolStripSeparator12, this.mrlk, this.toolStripSeparator11, this.bclk, this.toolStripSeparator10 });
            this.Tool.Location = new Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new Padding(0);
            this.Tool.Size = new Size(1017, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // set
            // 
            this.@set.AutoSize = false;
            this.@set.Image = (Image)resources.GetObject("set.Image");
            this.@set.ImageAlign = ContentAlignment.BottomCenter;
            this.@set.ImageScaling = ToolStripItemImageScaling.None;
            this.@set.ImageTransparentColor = Color.White;
            this.@set.Name = "set";
            this.@set.Size = new Size(35, 47);
            this.@set.Text = "设置";
            this.@set.TextAlign = ContentAlignment.BottomCenter;
            this.@set.TextImageRelation = TextImageRelation.ImageAboveText;
            this.@set.Click += new EventHandler(this.set_Click);
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = (Image)resources.GetObject("dy.Image");
            this.dy.ImageAlign = ContentAlignment.BottomCenter;
            this.dy.ImageScaling = ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new Size(35, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = TextImageRelation.ImageAboveText;
            this.dy.Click += new EventHandler(this.dy_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = (Image)resources.GetObject("yl.Image");
            this.yl.ImageAlign = ContentAlignment.BottomCenter;
            this.yl.ImageScaling = ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new Size(35, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = TextImageRelation.ImageAboveText;
            this.yl.Click += new EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 50);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = (Image)resources.GetObject("xz.Image");
            this.xz.ImageAlign = ContentAlignment.BottomCenter;
            this.xz.ImageScaling = ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = Color.White;
            this.xz.Name = "xz";
            this.xz.Size = new Size(35, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xz.Click += new EventHandler(this.xz_Click);
            // 
            // xg
            // 
            this.xg.AutoSize = false;
            this.xg.Image = (Image)resources.GetObject("xg.Image");
            this.xg.ImageAlign = ContentAlignment.BottomCenter;
            this.xg.ImageScaling = ToolStripItemImageScaling.None;
            this.xg.ImageTransparentColor = Color.Magenta;
            this.xg.Name = "xg";
            this.xg.Size = new Size(35, 47);
            this.xg.Text = "修改";
            this.xg.TextAlign = ContentAlignment.BottomCenter;
            this.xg.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xg.Click += new EventHandler(this.xg_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = (Image)resources.GetObject("sc.Image");
            this.sc.ImageAlign = ContentAlignment.BottomCenter;
            this.sc.ImageScaling = ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new Size(35, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sc.Click += new EventHandler(this.sc_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 50);
            // 
            // AddRow
            // 
            this.AddRow.AutoSize = false;
            this.AddRow.Image = (Image)resources.GetObject("AddRow.Image");
            this.AddRow.ImageAlign = ContentAlignment.BottomCenter;
            this.AddRow.ImageScaling = ToolStripItemImageScaling.None;
            this.AddRow.ImageTransparentColor = Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new Size(35, 47);
            this.AddRow.Text = "增行";
            this.AddRow.TextAlign = ContentAlignment.BottomCenter;
            this.AddRow.TextImageRelation = TextImageRelation.ImageAboveText;
            this.AddRow.Click += new EventHandler(this.AddRow_Click);
            // 
            // DelRow
            // 
            this.DelRow.AutoSize = false;
            this.DelRow.Image = (Image)resources.GetObject("DelRow.Image");
            this.DelRow.ImageAlign = ContentAlignment.BottomCenter;
            this.DelRow.ImageScaling = ToolStripItemImageScaling.None;
            this.DelRow.ImageTransparentColor = Color.Magenta;
            this.DelRow.Name = "DelRow";
            this.DelRow.Size = new Size(35, 47);
            this.DelRow.Text = "删行";
            this.DelRow.TextAlign = ContentAlignment.BottomCenter;
            this.DelRow.TextImageRelation = TextImageRelation.ImageAboveText;
            this.DelRow.Click += new EventHandler(this.DelRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 50);
            // 
            // bc
            // 
            this.bc.AutoSize = false;
            this.bc.Image = (Image)resources.GetObject("bc.Image");
            this.bc.ImageAlign = ContentAlignment.BottomCenter;
            this.bc.ImageScaling = ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new Size(35, 47);
            this.bc.Text = "保存";
            this.bc.TextAlign = ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bc.Click += new EventHandler(this.bc_Click);
            // 
            // fq
            // 
            this.fq.AutoSize = false;
            this.fq.Image = (Image)resources.GetObject("fq.Image");
            this.fq.ImageAlign = ContentAlignment.BottomCenter;
            this.fq.ImageScaling = ToolStripItemImageScaling.None;
            this.fq.ImageTransparentColor = Color.Magenta;
            this.fq.Name = "fq";
            this.fq.Size = new Size(35, 47);
            this.fq.Text = "放弃";
            this.fq.TextAlign = ContentAlignment.BottomCenter;
            this.fq.TextImageRelation = TextImageRelation.ImageAboveText;
            this.fq.Click += new EventHandler(this.fq_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 50);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = (Image)resources.GetObject("sh.Image");
            this.sh.ImageAlign = ContentAlignment.BottomCenter;
            this.sh.ImageScaling = ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new Size(35, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sh.Click += new EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = (Image)resources.GetObject("qsh.Image");
            this.qsh.ImageAlign = ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new Size(35, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = TextImageRelation.ImageAboveText;
            this.qsh.Click += new EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 50);
            // 
            // sz
            // 
            this.sz.AutoSize = false;
            this.sz.Image = (Image)resources.GetObject("sz.Image");
            this.sz.ImageAlign = ContentAlignment.BottomCenter;
            this.sz.ImageScaling = ToolStripItemImageScaling.None;
            this.sz.ImageTransparentColor = Color.White;
            this.sz.Name = "sz";
            this.sz.Size = new Size(35, 47);
            this.sz.Text = "首张";
            this.sz.TextAlign = ContentAlignment.BottomCenter;
            this.sz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sz.Visible = false;
            this.sz.Click += new EventHandler(this.sz_Click);
            // 
            // syz
            // 
            this.syz.AutoSize = false;
            this.syz.Image = (Image)resources.GetObject("syz.Image");
            this.syz.ImageAlign = ContentAlignment.BottomCenter;
            this.syz.ImageScaling = ToolStripItemImageScaling.None;
            this.syz.ImageTransparentColor = Color.White;
            this.syz.Name = "syz";
            this.syz.Size = new Size(35, 47);
            this.syz.Text = "上张";
            this.syz.TextAlign = ContentAlignment.BottomCenter;
            this.syz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.syz.Visible = false;
            this.syz.Click += new EventHandler(this.syz_Click);
            // 
            // xyz
            // 
            this.xyz.AutoSize = false;
            this.xyz.Image = (Image)resources.GetObject("xyz.Image");
            this.xyz.ImageAlign = ContentAlignment.BottomCenter;
            this.xyz.ImageScaling = ToolStripItemImageScaling.None;
            this.xyz.ImageTransparentColor = Color.White;
            this.xyz.Name = "xyz";
            this.xyz.Size = new Size(35, 47);
            this.xyz.Text = "下张";
            this.xyz.TextAlign = ContentAlignment.BottomCenter;
            this.xyz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xyz.Visible = false;
            this.xyz.Click += new EventHandler(this.xyz_Click);
            // 
            // mz
            // 
            this.mz.AutoSize = false;
            this.mz.Image = (Image)resources.GetObject("mz.Image");
            this.mz.ImageAlign = ContentAlignment.BottomCenter;
            this.mz.ImageScaling = ToolStripItemImageScaling.None;
            this.mz.ImageTransparentColor = Color.White;
            this.mz.Name = "mz";
            this.mz.Size = new Size(35, 47);
            this.mz.Text = "末张";
            this.mz.TextAlign = ContentAlignment.BottomCenter;
            this.mz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mz.Visible = false;
            this.mz.Click += new EventHandler(this.mz_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 50);
            this.toolStripSeparator3.Visible = false;
            // 
            // redblue
            // 
            this.redblue.AutoSize = false;
            this.redblue.Image = (Image)resources.GetObject("redblue.Image");
            this.redblue.ImageAlign = ContentAlignment.BottomCenter;
            this.redblue.ImageScaling = ToolStripItemImageScaling.None;
            this.redblue.ImageTransparentColor = Color.White;
            this.redblue.Name = "redblue";
            this.redblue.Size = new Size(35, 47);
            this.redblue.Text = "红字";
            this.redblue.TextAlign = ContentAlignment.BottomCenter;
            this.redblue.TextImageRelation = TextImageRelation.ImageAboveText;
            this.redblue.Click += new EventHandler(this.redblue_Click);
            // 
            // qt
            // 
            this.qt.DropDownItems.AddRange(new ToolStripItem[] {
                this.关闭ToolStripMenuItem, this.反关闭ToolStripMenuItem, this.toolStripSeparator15, this.审核ToolStripMenuItem, this.反审核ToolStripMenuItem,
                this.toolStripSeparator14, this.作废ToolStripMenuItem, this.撤销作废ToolStripMenuItem, this.toolStripMenuItem1, this.隐藏列设置ToolStripMenuItem });
            this.qt.Image = (Image)resources.GetObject("qt.Image");
            this.qt.ImageAlign = ContentAlignment.BottomCenter;
            this.qt.ImageScaling = ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new Size(42, 47);
            this.qt.Text = "其他";
            this.qt.TextAlign = ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new Size(130, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 反关闭ToolStripMenuItem
            // 
            this.反关闭ToolStripMenuItem.Name = "反关闭ToolStripMenuItem";
            this.反关闭ToolStripMenuItem.Size = new Size(130, 22);
            this.反关闭ToolStripMenuItem.Text = "反关闭";
            this.反关闭ToolStripMenuItem.Click += new EventHandler(this.反关闭ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new Size(127, 6);
            // 
            // 审核ToolStripMenuItem
            // 
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Size = new Size(130, 22);
            this.审核ToolStripMenuItem.Text = "审核";
            this.审核ToolStripMenuItem.Click += new EventHandler(this.审核ToolStripMenuItem_Click);
            // 
            // 反审核ToolStripMenuItem
            // 
            this.反审核ToolStripMenuItem.Name = "反审核ToolStripMenuItem";
            this.反审核ToolStripMenuItem.Size = new Size(130, 22);
            this.反审核ToolStripMenuItem.Text = "反审核";
            this.反审核ToolStripMenuItem.Click += new EventHandler(this.反审核ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new Size(127, 6);
            // 
            // 作废ToolStripMenuItem
            // 
            this.作废ToolStripMenuItem.Name = "作废ToolStripMenuItem";
            this.作废ToolStripMenuItem.Size = new Size(130, 22);
            this.作废ToolStripMenuItem.Text = "作废";
            this.作废ToolStripMenuItem.Click += new EventHandler(this.作废ToolStripMenuItem_Click);
            // 
            // 撤销作废ToolStripMenuItem
            // 
            this.撤销作废ToolStripMenuItem.Name = "撤销作废ToolStripMenuItem";
            this.撤销作废ToolStripMenuItem.Size = new Size(130, 22);
            this.撤销作废ToolStripMenuItem.Text = "撤销作废";
            this.撤销作废ToolStripMenuItem.Click += new EventHandler(this.撤销作废ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(127, 6);
            // 
            // 隐藏列设置ToolStripMenuItem
            // 
            this.隐藏列设置ToolStripMenuItem.Name = "隐藏列设置ToolStripMenuItem";
            this.隐藏列设置ToolStripMenuItem.Size = new Size(130, 22);
            this.隐藏列设置ToolStripMenuItem.Text = "隐藏列设置";
            this.隐藏列设置ToolStripMenuItem.Click += new EventHandler(this.隐藏列设置ToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = (Image)resources.GetObject("tc.Image");
            this.tc.ImageAlign = ContentAlignment.BottomCenter;
            this.tc.ImageScaling = ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new Size(35, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tc.Click += new EventHandler(this.tc_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = ToolStripItemAlignment.Right;
            this.mrlk.Image = (Image)resources.GetObject("mrlk.Image");
            this.mrlk.ImageAlign = ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new Size(57, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mrlk.Click += new EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = ToolStripItemAlignment.Right;
            this.bclk.Image = (Image)resources.GetObject("bclk.Image");
            this.bclk.ImageAlign = ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new Size(57, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bclk.Click += new EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 50);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.lblCaption.Location = new Point(501, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(89, 19);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(31, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = Color.Beige;
            this.txtHBillNo.ImeMode = ImeMode.NoControl;
            this.txtHBillNo.Location = new Point(90, 20);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new Size(188, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // txtHSecManagerID
            // 
            this.txtHSecManagerID.BackColor = Color.Beige;
            this.txtHSecManagerID.ImeMode = ImeMode.NoControl;
            this.txtHSecManagerID.Location = new Point(90, 73);
            this.txtHSecManagerID.Name = "txtHSecManagerID";
            this.txtHSecManagerID.Size = new Size(166, 21);
            this.txtHSecManagerID.TabIndex = 24;
            this.txtHSecManagerID.Tag = "0";
            this.txtHSecManagerID.TextChanged += new EventHandler(this.txtHSecManagerID_TextChanged);
            this.txtHSecManagerID.KeyDown += new KeyEventHandler(this.txtHSecManagerID_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(31, 77);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "验    收";
            // 
            // P1
            // 
            this.P1.BackColor = Color.Lavender;
            this.P1.Controls.Add(this.txtHExplanation);
            this.P1.Controls.Add(this.label18);
            this.P1.Controls.Add(this.pic1);
            this.P1.Controls.Add(this.lblCaption);
            this.P1.Controls.Add(this.gbUp);
            this.P1.Dock = DockStyle.Top;
            this.P1.Location = new Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new Size(937, 228);
            this.P1.TabIndex = 31;
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.ImeMode = ImeMode.NoControl;
            this.txtHExplanation.Location = new Point(104, 12);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new Size(188, 21);
            this.txtHExplanation.TabIndex = 95;
            this.txtHExplanation.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = Color.Black;
            this.label18.Location = new Point(45, 16);
            this.label18.Name = "label18";
            this.label18.Size = new Size(53, 12);
            this.label18.TabIndex = 94;
            this.label18.Text = "摘    要";
            this.label18.Visible = false;
            // 
            // pic1
            // 
            this.pic1.Location = new Point(313, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new Size(78, 41);
            this.pic1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = Color.Transparent;
            this.gbUp.Controls.Add(this.cmbSourceBillType);
            this.gbUp.Controls.Add(this.cmdSourceBillNo);
            this.gbUp.Controls.Add(this.textBox2);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.cmdHSecManagerID);
            this.gbUp.Controls.Add(this.cmdHSupID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHSupID);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.cmdHKeeperID);
            this.gbUp.Controls.Add(this.txtHKeeperID);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.cmdHManagerID);
            this.gbUp.Controls.Add(this.cmdHWHID);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.txtHWHID);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.txtHManagerID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHSecManagerID);
            this.gbUp.Location = new Point(14, 39);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new Size(892, 186);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // cmbSourceBillType
            // 
            this.cmbSourceBillType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSourceBillType.FormattingEnabled = true;
            this.cmbSourceBillType.ImeMode = ImeMode.NoControl;
            this.cmbSourceBillType.Items.AddRange(new object[] { "收料通知单", "手工录入" });
            this.cmbSourceBillType.Location = new Point(375, 103);
            this.cmbSourceBillType.Name = "cmbSourceBillType";
            this.cmbSourceBillType.Size = new Size(187, 20);
            this.cmbSourceBillType.TabIndex = 135;
            // 
            // cmdSourceBillNo
            // 
            this.cmdSourceBillNo.Image = (Image)resources.GetObject("cmdSourceBillNo.Image");
            this.cmdSourceBillNo.ImageAlign = ContentAlignment.TopRight;
            this.cmdSourceBillNo.Location = new Point(834, 102);
            this.cmdSourceBillNo.Name = "cmdSourceBillNo";
            this.cmdSourceBillNo.Size = new Size(22, 22);
            this.cmdSourceBillNo.TabIndex = 134;
            this.cmdSourceBillNo.UseVisualStyleBackColor = true;
            this.cmdSourceBillNo.Click += new EventHandler(this.cmdSourceBillNo_Click);
            // 
            // textBox2
            // 
            this.textBox2.ImeMode = ImeMode.NoControl;
            this.textBox2.Location = new Point(667, 102);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(166, 21);
            this.textBox2.TabIndex = 133;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = Color.Black;
            this.label22.Location = new Point(594, 105);
            this.label22.Name = "label22";
            this.label22.Size = new Size(53, 12);
            this.label22.TabIndex = 132;
            this.label22.Text = "选 单 号";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = Color.Black;
            this.label24.Location = new Point(313, 106);
            this.label24.Name = "label24";
            this.label24.Size = new Size(53, 12);
            this.label24.TabIndex = 131;
            this.label24.Text = "源单类型";
            // 
            // cmdHSecManagerID
            // 
            this.cmdHSecManagerID.BackColor = Color.Transparent;
            this.cmdHSecManagerID.Image = (Image)resources.GetObject("cmdHSecManagerID.Image");
            this.cmdHSecManagerID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHSecManagerID.Location = new Point(256, 72);
            this.cmdHSecManagerID.Name = "cmdHSecManagerID";
            this.cmdHSecManagerID.Size = new Size(22, 22);
            this.cmdHSecManagerID.TabIndex = 89;
            this.cmdHSecManagerID.UseVisualStyleBackColor = false;
            this.cmdHSecManagerID.Click += new EventHandler(this.cmdHSecManagerID_Click);
            // 
            // cmdHSupID
            // 
            this.cmdHSupID.BackColor = Color.Transparent;
            this.cmdHSupID.Image = (Image)resources.GetObject("cmdHSupID.Image");
            this.cmdHSupID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHSupID.Location = new Point(541, 45);
            this.cmdHSupID.Name = "cmdHSupID";
            this.cmdHSupID.Size = new Size(22, 22);
            this.cmdHSupID.TabIndex = 88;
            this.cmdHSupID.UseVisualStyleBackColor = false;
            this.cmdHSupID.Click += new EventHandler(this.cmdHEmpID_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(31, 50);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 86;
            this.label1.Text = "加工单位";
            // 
            // txtHSupID
            // 
            this.txtHSupID.BackColor = Color.Beige;
            this.txtHSupID.ImeMode = ImeMode.NoControl;
            this.txtHSupID.Location = new Point(90, 46);
            this.txtHSupID.Name = "txtHSupID";
            this.txtHSupID.Size = new Size(451, 21);
            this.txtHSupID.TabIndex = 87;
            this.txtHSupID.Tag = "0";
            this.txtHSupID.TextChanged += new EventHandler(this.txtHEmpID_TextChanged);
            this.txtHSupID.KeyDown += new KeyEventHandler(this.txtHSupID_KeyDown);
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = Color.Beige;
            this.txtHDeptID.ImeMode = ImeMode.NoControl;
            this.txtHDeptID.Location = new Point(665, 47);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new Size(166, 21);
            this.txtHDeptID.TabIndex = 85;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new EventHandler(this.txtHDeptID_TextChanged);
            this.txtHDeptID.KeyDown += new KeyEventHandler(this.txtHDeptID_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(593, 51);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 84;
            this.label3.Text = "部    门";
            // 
            // cmdHKeeperID
            // 
            this.cmdHKeeperID.Image = (Image)resources.GetObject("cmdHKeeperID.Image");
            this.cmdHKeeperID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHKeeperID.Location = new Point(541, 72);
            this.cmdHKeeperID.Name = "cmdHKeeperID";
            this.cmdHKeeperID.Size = new Size(22, 22);
            this.cmdHKeeperID.TabIndex = 83;
            this.cmdHKeeperID.UseVisualStyleBackColor = true;
            this.cmdHKeeperID.Click += new EventHandler(this.cmdHKeeperID_Click);
            // 
            // txtHKeeperID
            // 
            this.txtHKeeperID.BackColor = Color.Beige;
            this.txtHKeeperID.ImeMode = ImeMode.NoControl;
            this.txtHKeeperID.Location = new Point(375, 73);
            this.txtHKeeperID.Name = "txtHKeeperID";
            this.txtHKeeperID.Size = new Size(166, 21);
            this.txtHKeeperID.TabIndex = 82;
            this.txtHKeeperID.TextChanged += new EventHandler(this.txtHKeeperID_TextChanged);
            this.txtHKeeperID.KeyDown += new KeyEventHandler(this.txtHKeeperID_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(314, 77);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 81;
            this.label6.Text = "保 管 员";
            // 
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.ImeMode = ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new Point(665, 20);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.Size = new Size(188, 21);
            this.txtHInnerBillNo.TabIndex = 80;
            // 
            // cmdHManagerID
            // 
            this.cmdHManagerID.BackColor = Color.Transparent;
            this.cmdHManagerID.Image = (Image)resources.GetObject("cmdHManagerID.Image");
            this.cmdHManagerID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHManagerID.Location = new Point(256, 99);
            this.cmdHManagerID.Name = "cmdHManagerID";
            this.cmdHManagerID.Size = new Size(22, 22);
            this.cmdHManagerID.TabIndex = 79;
            this.cmdHManagerID.UseVisualStyleBackColor = false;
            this.cmdHManagerID.Click += new EventHandler(this.cmdHManagerID_Click);
            // 
            // cmdHWHID
            // 
            this.cmdHWHID.BackColor = Color.Transparent;
            this.cmdHWHID.Image = (Image)resources.GetObject("cmdHWHID.Image");
            this.cmdHWHID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHWHID.Location = new Point(831, 73);
            this.cmdHWHID.Name = "cmdHWHID";
            this.cmdHWHID.Size = new Size(22, 22);
            this.cmdHWHID.TabIndex = 78;
            this.cmdHWHID.UseVisualStyleBackColor = false;
            this.cmdHWHID.Click += new EventHandler(this.cmdHWHID_Click);
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = Color.Transparent;
            this.cmdHDeptID.Image = (Image)resources.GetObject("cmdHDeptID.Image");
            this.cmdHDeptID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new Point(831, 46);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new Size(22, 22);
            this.cmdHDeptID.TabIndex = 77;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new EventHandler(this.cmdHDeptID_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(593, 78);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 62;
            this.label5.Text = "收料仓库";
            // 
            // txtHWHID
            // 
            this.txtHWHID.ImeMode = ImeMode.NoControl;
            this.txtHWHID.Location = new Point(665, 74);
            this.txtHWHID.Name = "txtHWHID";
            this.txtHWHID.Size = new Size(166, 21);
            this.txtHWHID.TabIndex = 63;
            this.txtHWHID.Tag = "0";
            this.txtHWHID.TextChanged += new EventHandler(this.txtHWHID_TextChanged);
            this.txtHWHID.KeyDown += new KeyEventHandler(this.txtHWHID_KeyDown);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = ImeMode.NoControl;
            this.txtHRemark.Location = new Point(90, 129);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new Size(763, 54);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new Point(31, 131);
            this.label20.Name = "label20";
            this.label20.Size = new Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // txtHManagerID
            // 
            this.txtHManagerID.ImeMode = ImeMode.NoControl;
            this.txtHManagerID.Location = new Point(90, 100);
            this.txtHManagerID.Name = "txtHManagerID";
            this.txtHManagerID.Size = new Size(166, 21);
            this.txtHManagerID.TabIndex = 44;
            this.txtHManagerID.Tag = "0";
            this.txtHManagerID.TextChanged += new EventHandler(this.txtHManagerID_TextChanged);
            this.txtHManagerID.KeyDown += new KeyEventHandler(this.txtHManagerID_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new Point(31, 103);
            this.label16.Name = "label16";
            this.label16.Size = new Size(53, 12);
            this.label16.TabIndex = 43;
            this.label16.Text = "主    管";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(593, 24);
            this.label10.Name = "label10";
            this.label10.Size = new Size(53, 12);
            this.label10.TabIndex = 35;
            this.label10.Text = "辅助字段";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = ImeMode.NoControl;
            this.dtpHDate.Location = new Point(375, 20);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(314, 24);
            this.label9.Name = "label9";
            this.label9.Size = new Size(53, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Lavender;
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
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(41, 666);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(937, 76);
            this.panel2.TabIndex = 32;
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = Color.Transparent;
            this.txtHDeleteDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new Point(725, 47);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = Color.Transparent;
            this.label25.ForeColor = SystemColors.ControlDarkDark;
            this.label25.Location = new Point(666, 50);
            this.label25.Name = "label25";
            this.label25.Size = new Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = Color.Transparent;
            this.txtHDeleteMan.ForeColor = SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new Point(725, 12);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = Color.Transparent;
            this.label27.ForeColor = SystemColors.ControlDarkDark;
            this.label27.Location = new Point(666, 12);
            this.label27.Name = "label27";
            this.label27.Size = new Size(41, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = Color.Transparent;
            this.txtHUpDateDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new Point(562, 47);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = Color.Transparent;
            this.label23.ForeColor = SystemColors.ControlDarkDark;
            this.label23.Location = new Point(503, 47);
            this.label23.Name = "label23";
            this.label23.Size = new Size(53, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = Color.Transparent;
            this.txtHUpDater.ForeColor = SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new Point(562, 12);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = Color.Transparent;
            this.label21.ForeColor = SystemColors.ControlDarkDark;
            this.label21.Location = new Point(503, 12);
            this.label21.Name = "label21";
            this.label21.Size = new Size(41, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = Color.Transparent;
            this.txtHCloseDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new Point(397, 47);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.ForeColor = SystemColors.ControlDarkDark;
            this.label19.Location = new Point(338, 50);
            this.label19.Name = "label19";
            this.label19.Size = new Size(53, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = Color.Transparent;
            this.txtHCloseMan.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new Point(396, 13);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.ForeColor = SystemColors.ControlDarkDark;
            this.label17.Location = new Point(338, 16);
            this.label17.Name = "label17";
            this.label17.Size = new Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = Color.Transparent;
            this.txtHCheckDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new Point(234, 47);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.ForeColor = SystemColors.ControlDarkDark;
            this.label15.Location = new Point(175, 50);
            this.label15.Name = "label15";
            this.label15.Size = new Size(53, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = Color.Transparent;
            this.txtHChecker.ForeColor = SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new Point(234, 13);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new Size(98, 15);
            this.txtHChecker.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.ForeColor = SystemColors.ControlDarkDark;
            this.label13.Location = new Point(175, 16);
            this.label13.Name = "label13";
            this.label13.Size = new Size(41, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = Color.Transparent;
            this.txtHMakeDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new Point(71, 47);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.ForeColor = SystemColors.ControlDarkDark;
            this.label11.Location = new Point(12, 50);
            this.label11.Name = "label11";
            this.label11.Size = new Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = Color.Transparent;
            this.txtHMaker.ForeColor = SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new Point(71, 13);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new Size(98, 15);
            this.txtHMaker.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.ForeColor = SystemColors.ControlDarkDark;
            this.label8.Location = new Point(12, 16);
            this.label8.Name = "label8";
            this.label8.Size = new Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "制单人";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(41, 692);
            this.panel1.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Dock = DockStyle.Right;
            this.panel3.Location = new Point(978, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(39, 692);
            this.panel3.TabIndex = 34;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = Color.WhiteSmoke;
            this.grdMain.BorderStyle = BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = DockStyle.Fill;
            this.grdMain.ImeMode = ImeMode.NoControl;
            this.grdMain.Location = new Point(41, 278);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new Size(937, 344);
            this.grdMain.TabIndex = 44;
            this.grdMain.Scroll += new ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.MouseUp += new MouseEventHandler(this.grdMain_MouseUp);
            this.grdMain.CellEndEdit += new DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.KeyDown += new KeyEventHandler(this.grdMain_KeyDown);
            this.grdMain.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new Point(809, 543);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new Size(25, 24);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = DockStyle.Bottom;
            this.grdSum.Location = new Point(41, 622);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = ScrollBars.None;
            this.grdSum.Size = new Size(937, 19);
            this.grdSum.TabIndex = 56;
            // 
            // panel6
            // 
            this.panel6.BackColor = SystemColors.GradientInactiveCaption;
            this.panel6.BorderStyle = BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.lblHStockQty);
            this.panel6.Dock = DockStyle.Bottom;
            this.panel6.Location = new Point(41, 641);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(937, 25);
            this.panel6.TabIndex = 55;
            // 
            // lblHStockQty
            // 
            this.lblHStockQty.AutoSize = true;
            this.lblHStockQty.Location = new Point(8, 6);
            this.lblHStockQty.Name = "lblHStockQty";
            this.lblHStockQty.Size = new Size(0, 12);
            this.lblHStockQty.TabIndex = 0;
            // 
            // Kf_EntrustInBill
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(1017, 742);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = Color.Black;
            this.KeyPreview = true;
            this.Name = "Kf_EntrustInBill";
            this.Text = "委外加工入库单编辑";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.Kf_EntrustInBill_Load);
            this.Paint += new PaintEventHandler(this.Kf_EntrustInBill_Paint);
            this.FormClosing += new FormClosingEventHandler(this.Kf_EntrustInBill_FormClosing);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pic1).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.grdMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.grdPrint).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.grdSum).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
