/*
 * Runs a Windows Forms editor for stock-count bills. The screen has a header (warehouse, date,
 * keeper, managers), a detail grid of materials with book, real and gain-or-loss quantities, and a
 * footer of audit names and dates. BillOld holds the bill on screen and is loaded by its HInterID
 * through ShowBill. Sub_SaveBill builds a fresh BillNew from the controls and passes it to AddBill
 * or ModifyBill. BillStatus (browse, add, edit) is the shared state that Sub_OperStatus turns into
 * enabled buttons and editable panels, so navigation and edit routines set it before calling
 * Sub_OperStatus. Grid cells are addressed only through the H…Col constants, and oSumGrid keeps
 * the totals strip grdSum in step with grdMain.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using DBUtility;
using Model;
using BLL;
using DAL;
using Pub_Class;
using Pub_Control;

namespace WarM
{
    public class Kf_CheckStockBill : System.Windows.Forms.Form
    {
        #region 窗体变量

        //列定义(与表格列号对应，注：实际操作中，不要信任"_Col"，因为删除了，相应的列定义也要删除)
        public const short HTagCol = 0;//标志
        /// <summary>
        /// These indexes must match initGrid, which sets ColumnCount to 25 for constants 0 through
        /// 24 and sets every header and visibility through them. Adding a column means raising that
        /// count and adding a constant here.
        /// </summary>
        public const short HSnoCol = 1;//序号
        /// <summary>
        /// Each looked-up item uses an internal ID column plus code and name columns. Sub_SaveBill
        /// reads only the ID columns back, with isLong. IsNullRow treats a row as blank when this
        /// material ID parses to 0.
        /// </summary>
        public const short HMaterIDCol = 2;//物料内码
        public const short HMaterNumberCol = 3;//物料代码
        public const short HMaterNameCol = 4;//物料名称
        public const short HMaterModelCol = 5;//物料规格
        public const short HPropertyIDCol = 6;//属性内码
        public const short HPropertyNumberCol = 7;//属性代码
        public const short HPropertyNameCol = 8;//属性名称
        public const short HUnitIDCol = 9;//计量单位ID
        public const short HUnitNumberCol = 10;//计量单位代码
        public const short HUnitNameCol = 11;//计量单位
        /// <summary>
        /// The secondary unit columns are filled from HSecUnitID in Sub_ShowBill and by an F7 pick
        /// on HSecUnitNumberCol. Only HSecUnitIDCol is hidden by initGrid.
        /// </summary>
        public const short HSecUnitIDCol = 12;//辅助计量单位ID
        public const short HSecUnitNumberCol = 13;//辅助计量单位代码
        public const short HSecUnitNameCol = 14;//辅助计量单位
        /// <summary>
        /// Read back with isDoule on save. Sub_ShowBill writes it trimmed from HSecUnitRate.
        /// </summary>
        public const short HSecUnitRateCol = 15;//换算率
        /// <summary>
        /// Book quantity comes from the stock lookup after an F7 material pick. Real quantity is
        /// never stored: Sub_SaveBill writes only HQtyMust and HQty. Sub_ShowBill rebuilds real
        /// quantity as book plus gain-or-loss, e.g. 100 + (-5) = 95.
        /// </summary>
        public const short HQtyMustCol = 16;//账面数量
        public const short HQtyRelCol = 17;//实存数量
        /// <summary>
        /// RowCount sets this to real minus book after each cell edit. initGrid hides it when the
        /// quantity right check fails.
        /// </summary>
        public const short HQtyCol = 18;//盈亏数量
        public const short HPriceCol = 19;//单价
        /// <summary>
        /// RowCount sets this to price times the gain-or-loss quantity. It is hidden together with
        /// the price column when the money right check fails.
        /// </summary>
        public const short HMoneyCol = 20;//盈亏金额
        /// <summary>
        /// The row warehouse can differ from the header warehouse. Picking a header warehouse or an
        /// F7 material pushes the header value in through SetGridWarehouse.
        /// </summary>
        public const short HWHIDCol = 21;//仓库ID
        public const short HWHNumberCol = 22;//仓库代码
        public const short HWHNameCol = 23;//仓库
        public const short HRemarkCol = 24;//备注

        /// <summary>
        /// Module code passed to ClsPub.CreateBillCode whenever a new or copied bill needs a
        /// number.
        /// </summary>
        public const string ModName = "1208";
        public const string ModCaption = "盘点单";
        /// <summary>
        /// InitializeComponent also uses this as the form's Name. The this.Name passed to SaveGrid,
        /// DefaultGridView, initGridFst, HideGridView and the hidden-column dialog therefore equals
        /// this string, and renaming it changes the key those helpers receive.
        /// </summary>
        public const string ModRightName = "Kf_CheckStockBill";
        public const string ModRightNameEdit = "Kf_CheckStockBill_Edit";
        public const string ModRightNameCheck = "Kf_CheckStockBill_Check";
        public const string ModRightNameClose = "Kf_CheckStockBill_Close";
        public const string ModRightNameDelete = "Kf_CheckStockBill_Delete";
        /// <summary>
        /// initGrid checks this and the quantity right below with FunView to decide whether the
        /// money, price and gain-or-loss columns are shown.
        /// </summary>
        public const string ModRightNameMoney = "Kf_CheckStockBill_Money";
        public const string ModRightNameQty = "Kf_CheckStockBill_Qty";


        #endregion

        #region 窗体声明
        /// <summary>
        /// Set to true after delete attempts (successful or not), check, uncheck, close, reopen,
        /// void, unvoid and successful saves.
        /// </summary>
        public bool BillChange = false;//该单据发生过更改操作（供调用窗体刷新数据参考）
        /// <summary>
        /// Rebuilt from the controls on every save attempt, so lines from an earlier failed save
        /// never linger. It is only read by Sub_AllowSave and Sub_SaveBill.
        /// </summary>
        public ClsKf_CheckStockBill BillNew = new ClsKf_CheckStockBill();
        /// <summary>
        /// The bill currently displayed. Its omodel.HInterID selects what Sub_ShowBill loads and
        /// which stored bill the check, close, void and delete calls act on.
        /// </summary>
        public ClsKf_CheckStockBill BillOld = new ClsKf_CheckStockBill();
        /// <summary>
        /// Drives Sub_OperStatus and decides what the first timer tick does. It is public, so a
        /// caller can set it before the form shows.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus = new ClsPub.Enum_BillStatus();
        /// <summary>
        /// Wired to grdMain and grdSum in the Load handler. Every totals refresh, row add or remove
        /// and scroll sync goes through it.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        public long KeyID;
        /// <summary>
        /// True only in add and edit mode. CellBeginEdit cancels edits and CellLeave skips totals
        /// while it is false.
        /// </summary>
        public bool grdStatus = false;
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The text editor of the cell being edited. EditingControlShowing sets it and subscribes
        /// its KeyDown; CellEndEdit unsubscribes and nulls it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxEditingControl EditingControl;

        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton xz;
        private System.Windows.Forms.ToolStripButton xg;
        private System.Windows.Forms.ToolStripButton sc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton bc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton fq;
        private System.Windows.Forms.ToolStripButton sh;
        private System.Windows.Forms.ToolStripButton qsh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton sz;
        private System.Windows.Forms.ToolStripButton syz;
        private System.Windows.Forms.ToolStripButton xyz;
        private System.Windows.Forms.ToolStripButton mz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.TextBox txtHExplanation;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label txtHMaker;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label txtHUpDateDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label txtHUpDater;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label txtHCloseDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label txtHCloseMan;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label txtHCheckDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label txtHChecker;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label txtHMakeDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label txtHDeleteDate;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label txtHDeleteMan;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton AddRow;
        private System.Windows.Forms.ToolStripButton DelRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.DateTimePicker dtpHDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox gbUp;
        private System.Windows.Forms.Button cmdHWHID;
        private System.Windows.Forms.TextBox txtHWHID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ToolStripButton fz;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.Button cmdHMangerID;
        private System.Windows.Forms.TextBox txtHManagerID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtHInnerBillNo;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtHRemark;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.Button cmdHKeeperID;
        private System.Windows.Forms.TextBox txtHKeeperID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button cmdHSecManagerID;
        private System.Windows.Forms.TextBox txtHSecManagerID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.DataGridView grdMain;
        /// <summary>
        /// Totals strip docked under grdMain. oSumGrid fills it and keeps its columns aligned with
        /// the main grid.
        /// </summary>
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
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
        private ToolStripButton redblue;
        /// <summary>
        /// InitializeComponent does not create this control or add it to the form, so
        /// Sub_ChangeSourceBill checks it for null before rebuilding its items.
        /// </summary>
        private ComboBox cmbSourceBillType;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;

        /// <summary>
        /// Only builds the controls. Grid layout, status and the first bill come later, from the
        /// Load handler and the first timer tick.
        /// </summary>
        public Kf_CheckStockBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Recomputes the totals row through oSumGrid from the current grdMain contents.
        /// </summary>
        private void Total()
        {
            oSumGrid.Total();
        }

        //清空单据
        public void Sub_ClearBill()
        {
            // Only the direct children of gbUp are reset, matched by exact type name, so nested or
            // derived controls are skipped. Clearing a TextBox fires its TextChanged handler,
            // which resets the picker boxes' Tag to "0" when the text really changed.
            foreach (Control ctlChild in gbUp.Controls)
            {
                switch (ctlChild.GetType().Name)
                {
                    case "ListBox":
                        ((ListBox)ctlChild).Items.Clear();
                        break;
                    case "CheckBox":
                        ((CheckBox)ctlChild).Checked = false;
                        break;
                    case "RadioButton":
                        // Radio buttons are matched but left as they are.
                        break;
                    case "ComboBox":
                        ((ComboBox)ctlChild).SelectedIndex = 0;
                        break;
                    case "TextBox":
                        ((TextBox)ctlChild).Text = "";
                        break;
                    case "DateTimePicker":
                        ((DateTimePicker)ctlChild).Value = System.DateTime.Today;
                        break;
                }
            }

            // The audit labels sit on panel2, outside gbUp, so the loop above does not reach them
            // and they are reset one by one. The maker defaults to the current user.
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

            // initGrid runs on every clear, so column headers, right-based visibility and the
            // totals column lists are reapplied each time.
            initGrid();
        }

        //修改单据
        private void Sub_EditBill()
        {
            // A bill counts as checked when HChecker is non-empty. Only unchecked bills may enter
            // edit mode.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            else
            {
                // BillStatus must be set before Sub_OperStatus, which reads it to unlock the
                // header, the grid and the save button.
                BillStatus = ClsPub.Enum_BillStatus.billEdit;
                Sub_OperStatus();
                txtHUpDater.Text = ClsPub.CurUserName;

                // The bill number is locked while editing. Sub_SaveBill still runs the
                // duplicate-number check with BillOld's id.
                txtHBillNo.Enabled = false;
            }
        }

        //删除单据
        private void Sub_DeleteBill()
        {
            // Deleting is refused on the same condition as editing: a non-empty HChecker.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The delete targets BillOld's HInterID. BillChange is set in both outcomes so the
                // calling window refreshes either way.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // After a successful delete the form looks for a neighbour. A fresh BillOld
                    // searches forward from the number still shown in txtHBillNo, then backward,
                    // and the form is cleared if HInterID is still 0 after both.
                    BillOld = new ClsKf_CheckStockBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                        Sub_Prev();
                    if (BillOld.omodel.HInterID == 0)
                        Sub_ClearBill();
                    // The form ends in browse mode whether a neighbour was found or the form was
                    // cleared.
                    BillStatus = ClsPub.Enum_BillStatus.billBrow;
                    Sub_OperStatus();
                }
            }
        }

        //保存列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current grdMain column widths under the form name.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default widths for grdMain under the same form name key.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void grdMain_LeaveCell(System.Object sender, EventArgs e)
        {
            // Forwarded to oSumGrid, which tracks the cell being left.
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, System.EventArgs e)
        {
            // Re-lays out the totals strip and recomputes the sums whenever the current row or
            // column changes.
            oSumGrid.SetGridsum();
            oSumGrid.Total();
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {

            }
        }

        //放弃编辑
        private void Sub_AbandonBill()
        {
            // Abandoning only applies in add or edit mode. On confirmation the typed data is
            // discarded by jumping to the first bill, which itself starts a new bill when none
            // exist.
            if (BillStatus == ClsPub.Enum_BillStatus.billAdd || BillStatus == ClsPub.Enum_BillStatus.billEdit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        private void Kf_CheckStockBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel gray underline below each of the ten audit labels on panel2. It
            // uses panel2.CreateGraphics inside the form's own Paint, so the lines are redrawn
            // only when the form repaints.
            Graphics chartGp = panel2.CreateGraphics();
            Pen pp1 = new Pen(Color.Gray);
            pp1.Width = 1;
            chartGp.DrawLine(pp1, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height)
                , new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            chartGp.DrawLine(pp1, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height)
                , new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            chartGp.DrawLine(pp1, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height)
                , new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            chartGp.DrawLine(pp1, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height)
                , new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            chartGp.DrawLine(pp1, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height)
                , new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            chartGp.DrawLine(pp1, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height)
                , new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            chartGp.DrawLine(pp1, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height)
                , new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            chartGp.DrawLine(pp1, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height)
                , new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            chartGp.DrawLine(pp1, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height)
                , new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            chartGp.DrawLine(pp1, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height)
                , new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        //调整位置
        private void Sub_ControlLocation()
        {
            // Keeps gbUp inset inside P1. For example, a P1 of 963 by 135 gives gbUp a width of
            // 943 at left 10 and a height of 100 at top 30.
            gbUp.Width = P1.Width - 20;
            gbUp.Left = 10;

            gbUp.Height = P1.Height - 35;
            gbUp.Top = 30;
        }

        private void Kf_CheckStockBill_Load(object sender, EventArgs e)
        {
            // Load runs before the first timer tick. oSumGrid is therefore wired here, before
            // Sub_ShowBill or Sub_AddBill call initGrid or Total.
            dtpHDate.Value = System.DateTime.Today;

            //窗体初始显示代码 
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            // The window title and the caption bar both show ModCaption.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        //第一张单据
        private void Sub_First()
        {
            // Starts from a fresh BillOld. When GetFirstBill finds nothing, it falls into
            // Sub_AddBill, so an empty table opens straight in add mode.
            BillStatus = ClsPub.Enum_BillStatus.billBrow;
            BillOld = new ClsKf_CheckStockBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        //上一张单据
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.billBrow;
            // Uses the number shown in txtHBillNo as the position and keeps the current BillOld.
            // When no earlier bill exists the screen stays as it was, although BillStatus has
            // already been set to browse.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        //下一张单据
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.billBrow;
            // Mirrors Sub_Prev, searching forward from the displayed bill number.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        //末张单据
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.billBrow;
            // Like Sub_First, it begins from a fresh BillOld. When there is no last bill, nothing
            // is shown and the form is not switched to add mode.
            BillOld = new ClsKf_CheckStockBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_CheckBill()
        {
            // The labels are written before Sub_OperStatus because it chooses buttons and the
            // status picture from the text of txtHChecker, txtHCloseMan and txtHDeleteMan, not
            // from BillOld. The check date is read from BillOld.omodel after CheckBill returns.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;

                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_AbandonCheck()
        {
            // Blanking the checker label is what lets Sub_OperStatus re-enable checking, editing
            // and deleting and hide the status picture.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;

                txtHChecker.Text = "";
                txtHCheckDate.Text = "";

                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_CloseBill()
        {
            // The closed picture appears only when both the checker and the close man are set. A
            // closed bill with an empty checker falls into the unchecked branch of Sub_OperStatus.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_Cancel()
        {
            // Reopening blanks the close labels, so Sub_OperStatus goes back to the checked
            // picture when a checker is still shown.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_Cancelltion()
        {
            // A non-empty void label makes Sub_OperStatus disable editing, deleting, saving and
            // checking, and it shows the void picture over any other state.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_AbandonCancelltion()
        {
            // Blanking the void labels lets Sub_OperStatus fall back to the checked, closed or
            // unchecked state.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Toolbar handlers only forward to the Sub_ routines. The menu items under the drop-down
        /// button reach the same routines, so both paths behave alike.
        /// </summary>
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

        /// <summary>
        /// The navigation buttons are enabled only in browse mode, so these never run over unsaved
        /// add or edit input.
        /// </summary>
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

        private void tc_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, whose handler resets BillStatus.
            Close();
        }

        private void Kf_CheckStockBill_Resize(object sender, EventArgs e)
        {
            // Each resize re-applies the gbUp margins inside P1.
            Sub_ControlLocation();
        }

        private void grdMain_KeyDownEdit(System.Object sender, KeyEventArgs e)
        {
            // Passes the key with the current row and column to Sub_GridKey, the same routine the
            // editing control's KeyDown uses.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index,
                grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_KeyDownEvent(System.Object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index,
                grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
        }

        #region 编辑状态
        //编辑状态(标志,文本框,表格)
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enabling or disabling gbUp locks every header input at once. The grid colour only
            // signals the mode; grid editing itself is gated by grdStatus in CellBeginEdit.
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
        #endregion

        //复制单据
        private void Sub_CopyBill()
        {
            // Copying keeps the header and grid exactly as displayed and switches to add mode, so
            // saving creates a new bill with the copied lines. Only the number, maker, make date
            // and audit labels are reset.
            BillStatus = ClsPub.Enum_BillStatus.billAdd;
            Sub_OperStatus();

            // A fresh number is generated because the copied one belongs to the stored bill and
            // would fail the duplicate check.
            txtHBillNo.Text = ClsPub.CreateBillCode(
                ModName, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            txtHMaker.Text = ClsPub.CurUserName;
            // The make date comes from ClsPub.GetServerDate rather than the local clock.
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);

            txtHChecker.Text = "";
            txtHCloseDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 is enabled in InitializeComponent and turns itself off here, so this runs
            // once after the form is shown. If BillStatus is browse it shows whatever
            // BillOld.omodel.HInterID holds; any other status starts a new bill.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.billBrow)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // Runs after the grid has been built, so the totals strip matches the final column
            // layout.
            oSumGrid.SetGridsum();
        }

        private void Kf_CheckStockBill_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Sets BillStatus to add as the form closes.
            BillStatus = ClsPub.Enum_BillStatus.billAdd;
        }

        //新增单据
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so BillOld no longer refers to the bill that was on
            // screen and the entry is saved as new.
            BillNew = new ClsKf_CheckStockBill();
            BillOld = new ClsKf_CheckStockBill();
            // Status first, so Sub_OperStatus unlocks the header and grid. Sub_ClearBill comes
            // next and rebuilds the grid, and the number is generated last because clearing
            // empties txtHBillNo.
            BillStatus = ClsPub.Enum_BillStatus.billAdd;
            Sub_OperStatus();

            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(ModName, ref ClsPub.sExeReturnInfo, true);
            // In add mode the number stays editable, unlike edit mode.
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        //操作状态(工具条,编辑)
        public void Sub_OperStatus()
        {
            //查看状态
            if (BillStatus == ClsPub.Enum_BillStatus.billBrow)
            {
                // Browse mode turns on navigation, new, edit, delete and copy, and turns off row
                // editing, save and abandon; the audit checks below can narrow this.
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

                // The split reads the audit labels. No checker means unchecked and hides the
                // picture. A checker with no close man shows the checked picture. Both set shows
                // the closed picture. Each image is loaded from the Pic folder under
                // ClsPub.AppPath.
                if (txtHChecker.Text.Trim() == "")
                {
                    sh.Enabled = true;
                    qsh.Enabled = false;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                }
                else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                {
                    sh.Enabled = false;
                    qsh.Enabled = true;
                    xg.Enabled = false;
                    sc.Enabled = false;

                    pic1.Visible = true;
                    pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                }
                else
                {
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;

                    pic1.Visible = true;
                    pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                }

                // Checked after the three-way split so a voided bill overrides every other state,
                // including its picture.
                if (txtHDeleteMan.Text.Trim() != "")
                {
                    xg.Enabled = false;
                    sc.Enabled = false;

                    AddRow.Enabled = false;
                    DelRow.Enabled = false;

                    bc.Enabled = false;
                    fq.Enabled = false;
                    sh.Enabled = false;
                    qsh.Enabled = false;

                    pic1.Visible = true;
                    pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");

                }
                // Browse locks the header and the grid until an add or edit routine calls
                // Sub_OperStatus again.
                Sub_LrtextStatus(false);
                grdStatus = false;
            }
            //编辑状态
            else if (BillStatus == ClsPub.Enum_BillStatus.billAdd)
            {
                // Add mode: saving, abandoning and row editing are on; navigation, new, edit,
                // delete, check, preview and copy are off; exit stays available.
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
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.billEdit)
            {
                // Edit mode uses the same toolbar and editing settings as add mode; only
                // Sub_SaveBill treats the two differently.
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
            }
        }

        //显示单据
        public void Sub_ShowBill()
        {
            // Each view object is reused for several lookups. GetInfoByID overwrites its omodel,
            // so results are read right after each call.
            ClsGy_Warehouse_View oWareHouseView = new ClsGy_Warehouse_View();
            ClsGy_Employee_View oEmpView = new ClsGy_Employee_View();
            ClsGy_Customer_View oCusView = new ClsGy_Customer_View();
            ClsGy_Department_View oDepView = new ClsGy_Department_View();
            ClsGy_Material_View oMaterView = new ClsGy_Material_View();
            ClsGy_Property_View oPropertyView = new ClsGy_Property_View();
            ClsGy_Unit_View oUnitView = new ClsGy_Unit_View();

            // Loads the stored header and details for BillOld's HInterID. On failure the message
            // is shown and the form keeps its previous contents and state.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID,//传递参数
                     ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }

            
            // Clearing first resets the header, the picker Tags and the grid. The maker set to the
            // current user by the clear is overwritten below with the stored value.
            Sub_ClearBill();

            // A found item fills the name and puts its ID in Tag. A missing one blanks the text,
            // whose TextChanged handler then resets Tag to "0", which Sub_SaveBill reads as no
            // selection.
            if (oWareHouseView.GetInfoByID(BillOld.omodel.HWHID))
            {
                txtHWHID.Text = oWareHouseView.omodel.HName;
                txtHWHID.Tag = oWareHouseView.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHWHID.Text = "";
            }
            // oEmpView serves the manager, the second manager and the keeper in turn.
            if (oEmpView.GetInfoByID(BillOld.omodel.HManagerID))
            {
                txtHManagerID.Text = oEmpView.omodel.HName;
                txtHManagerID.Tag = oEmpView.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHManagerID.Text = "";
            }
            if (oEmpView.GetInfoByID(BillOld.omodel.HSecManagerID))
            {
                txtHSecManagerID.Text = oEmpView.omodel.HName;
                txtHSecManagerID.Tag = oEmpView.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHSecManagerID.Text = "";
            }
            if (oEmpView.GetInfoByID(BillOld.omodel.HKeeperID))
            {
                txtHKeeperID.Text = oEmpView.omodel.HName;
                txtHKeeperID.Tag = oEmpView.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHKeeperID.Text = ""; 
            }


            // Header and audit fields are copied straight from the stored model, so the labels
            // Sub_OperStatus reads now reflect the stored bill.
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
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
            int i = 0;
            // Existing rows are reused while i is below RowCount - 1; otherwise a row is appended.
            // With 3 rows and 5 details, rows 0 and 1 are reused, rows are added at i = 2, 3 and
            // 4, and one blank row stays at the end.
            foreach (ClsKf_CheckStockBillSub oModel in BillOld.DetailColl)
            {
                if (i < grdMain.RowCount - 1) { }
                else
                    grdMain.Rows.Add();

                // The hidden tag column marks loaded rows with "*".
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oModel.HMaterID.ToString();
                if (oMaterView.GetInfoByID(oModel.HMaterID))
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = oMaterView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oMaterView.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = oMaterView.omodel.HModel;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = oModel.HPropertyID.ToString();
                if (oPropertyView.GetInfoByID(oModel.HPropertyID))
                {
                    grdMain.Rows[i].Cells[HPropertyNumberCol].Value = oPropertyView.oModel.HNumber;
                    grdMain.Rows[i].Cells[HPropertyNameCol].Value = oPropertyView.oModel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPropertyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPropertyNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HUnitIDCol].Value = oModel.HUnitID.ToString();
                if (oUnitView.GetInfoByID(oModel.HUnitID))
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = oUnitView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = oUnitView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HWHIDCol].Value = oModel.HWHID.ToString();
                if (oWareHouseView.GetInfoByID(oModel.HWHID))
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = oWareHouseView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWHNameCol].Value = oWareHouseView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWHNameCol].Value = "";
                }
                // oUnitView is reused here for the secondary unit, after the main unit lookup
                // above.
                grdMain.Rows[i].Cells[HSecUnitIDCol].Value = oModel.HSecUnitID.ToString();
                if (oUnitView.GetInfoByID(oModel.HSecUnitID))
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = oUnitView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = oUnitView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSecUnitRateCol].Value = oModel.HSecUnitRate.ToString().Trim();
                grdMain.Rows[i].Cells[HRemarkCol].Value = oModel.HRemark;
                grdMain.Rows[i].Cells[HPriceCol].Value = oModel.HPrice.ToString();
                grdMain.Rows[i].Cells[HQtyCol].Value = oModel.HQty.ToString();
                // Real quantity is derived as book plus gain-or-loss, since it has no stored field
                // of its own.
                grdMain.Rows[i].Cells[HQtyRelCol].Value = (oModel.HQtyMust + oModel.HQty).ToString();
                grdMain.Rows[i].Cells[HQtyMustCol].Value = oModel.HQtyMust.ToString();
                grdMain.Rows[i].Cells[HMoneyCol].Value = oModel.HMoney.ToString();
                i++;
            }
            // Totals are refreshed after all rows are written. Sub_OperStatus then reads the audit
            // labels just filled.
            Total();
            Sub_OperStatus();

        }

        //允许保存
        private bool Sub_AllowSave()
        {
            //单号不能为空
            if (txtHBillNo.Text.ToString().Trim() == "")
            {
                // The bill number must be non-empty after trimming.
                MessageBox.Show("单据号不能为空！", "提示");
                return false;
            }
            //单号不能重复
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo,
                    txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                // IsExistBillNo gets the trimmed number, the current BillStatus and BillOld's
                // HInterID.
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            //保管员
            if (txtHKeeperID.Tag.ToString().Trim() == "0")
            {
                // The keeper is required. Its Tag holds the chosen employee ID and returns to "0"
                // whenever the text box is cleared.
                MessageBox.Show("保管员没有选择！", "提示");
                return false;
            }

            //明细行不能为空
            bool AllowSaveRow = false;
            // At least one row must carry a non-zero material ID. Rows without one count as blank
            // here and are skipped when details are built.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    AllowSaveRow = true;
                    break;
                }
            }
            if (!AllowSaveRow)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }

            return true;
        }

        //保存单据
        //单据编辑包括(新增、修改)
        private bool Sub_SaveBill()
        {
            ClsKf_CheckStockBillSub oModel = new ClsKf_CheckStockBillSub();
            //清空
            BillNew = new ClsKf_CheckStockBill();
            // Validation runs before anything is taken from the controls, so a failed check leaves
            // the new BillNew empty and the form untouched.
            if (!Sub_AllowSave()) return false;

            //期间检查
            int CheckYear = 0;
            int CheckPeriod = 0;
            // Periods are compared as year * 100 + period. For example, year 10 period 11 gives
            // 1011 and the current year 11 period 1 gives 1101, so the date falls in a closed
            // period and is refused. A date without a period is refused outright.
            if (ClsPub.Sub_GetPeriodByDate(ClsPub.isDate(dtpHDate.Value, 0),
                ref CheckYear, ref CheckPeriod))
            {
                if (CheckYear * 100 + CheckPeriod <
                    (ClsPub.CurYear * 100 + ClsPub.CurPeriod))
                {
                    MessageBox.Show("您选择的日期的会计期间已结账！请与管理员联系", "提示");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("您选择的日期不属于合理的会计期间！请与管理员联系", "提示");
                return false;
            }

            // Edit and billAgain carry BillOld's id so ModifyBill overwrites the stored bill. In
            // add mode the id is left for AddBill.
            if (BillStatus == ClsPub.Enum_BillStatus.billEdit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == ClsPub.Enum_BillStatus.billAgain)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            BillNew.omodel.HYear = CheckYear;
            BillNew.omodel.HPeriod = CheckPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            // Header IDs come from the picker Tags through isLong. A Tag of "0" saves as 0, and
            // HSCWHID is always written as 0.
            BillNew.omodel.HWHID = ClsPub.isLong(txtHWHID.Tag.ToString());
            BillNew.omodel.HSCWHID = 0;
            BillNew.omodel.HKeeperID = ClsPub.isLong(txtHKeeperID.Tag.ToString());
            BillNew.omodel.HSecManagerID = ClsPub.isLong(txtHSecManagerID.Tag.ToString());
            BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag.ToString());
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            BillNew.omodel.HInnerBillNo = txtHInnerBillNo.Text.Trim();

            //明细 
            BillNew.DetailColl = new List<ClsKf_CheckStockBillSub>();
            // Only rows with a non-zero material ID become details. HEntryID is the grid position
            // plus one, so rows 0 and 2 filled with row 1 blank give entry IDs 1 and 3.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    ClsKf_CheckStockBillSub oDetail = new ClsKf_CheckStockBillSub();
                    oDetail.HEntryID = i + 1;
                    oDetail.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oDetail.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    oDetail.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    oDetail.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    oDetail.HSecUnitRate = ClsPub.isDoule(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    oDetail.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    oDetail.HSCWHID =0;
                    oDetail.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    oDetail.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oDetail.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    oDetail.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oDetail.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    BillNew.DetailColl.Add(oDetail);
                }
            }

            //保存
            bool isSaveOk;
            // Only add mode calls AddBill. Edit and billAgain both go to ModifyBill with the id
            // copied above.
            if (BillStatus == ClsPub.Enum_BillStatus.billAdd)
            {
                //保存单据
                isSaveOk = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                isSaveOk = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }

            if (isSaveOk)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillOld takes the id BillNew holds after AddBill and the bill is
                // reloaded, so the screen shows the stored version. After an edit the form only
                // switches to browse and keeps what was typed.
                if (BillStatus == ClsPub.Enum_BillStatus.billAdd)
                {
                    BillStatus = ClsPub.Enum_BillStatus.billBrow;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.billEdit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.billBrow;
                }
                // Re-evaluated after the save so the toolbar leaves add or edit mode.
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        //初始表格
        private void initGrid()
        {
            // 25 columns cover constants 0 through 24; a constant past 24 would index a missing
            // column.
            grdMain.ColumnCount = 25;
            // Called before the headers are set, with the form name that the width and
            // hidden-column settings are keyed by.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            //设置第一行列头
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HPropertyIDCol].HeaderText = "辅助属性ID";
            grdMain.Columns[HPropertyNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[HPropertyNameCol].HeaderText = "辅助属性名称";
            grdMain.Columns[HMoneyCol].HeaderText = "亏盈金额";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HQtyCol].HeaderText = "盈亏数量";
            grdMain.Columns[HQtyMustCol].HeaderText = "帐存数量";
            grdMain.Columns[HQtyRelCol].HeaderText = "实存数量";
            grdMain.Columns[HUnitIDCol].HeaderText = "计量单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位";
            grdMain.Columns[HSecUnitIDCol].HeaderText = "辅助计量单位ID";
            grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位";
            grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
            grdMain.Columns[HWHIDCol].HeaderText = "仓库ID";
            grdMain.Columns[HWHNumberCol].HeaderText = "仓库代码";
            grdMain.Columns[HWHNameCol].HeaderText = "仓库名称";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            // The tag column and the material, unit, warehouse, property and secondary unit ID
            // columns are hidden. The property code and name columns are hidden too.
            grdMain.Columns[HTagCol].Visible = false;

            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HWHIDCol].Visible = false;

            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HPropertyNumberCol].Visible = false;
            grdMain.Columns[HPropertyNameCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;

            // When Security_Log returns false for the quantity right, the gain-or-loss quantity
            // column is hidden; otherwise it is shown again, because initGrid reruns on every
            // clear.
            if (!ClsPub.Security_Log(ModRightNameQty, (short)ClsPub.Enum_FunPara.FunView, false, ClsPub.CurUserName))
            {
                grdMain.Columns[HQtyCol].Visible = false;
            }
            else
            {
                grdMain.Columns[HQtyCol].Visible = true;
            }

            // The money right controls the price and amount columns together.
            if (!ClsPub.Security_Log(ModRightNameMoney, (short)ClsPub.Enum_FunPara.FunView,
                false, ClsPub.CurUserName))
            {
                grdMain.Columns[HMoneyCol].Visible = false;
                grdMain.Columns[HPriceCol].Visible = false;
            }
            else
            {
                grdMain.Columns[HMoneyCol].Visible = true;
                grdMain.Columns[HPriceCol].Visible = true;
            }

            //设置合计行的对应列
            string fRowhead = HMaterNumberCol + "," + HPropertyNumberCol + "," +
                HSecUnitNumberCol + "," + HSecUnitRateCol + "," + HUnitNumberCol + "," +
                HQtyMustCol + "," + HQtyRelCol + "," + HPriceCol + "," +
                HMoneyCol + "," + HWHNumberCol + "," + HRemarkCol;
            // With the current constants, fRowhead evaluates to "3,7,13,15,10,16,17,19,20,22,24"
            // and fRowBody to "18,16,17,20". Renumbering a constant changes these lists as well.
            string fRowBody = HQtyCol + "," + HQtyMustCol + "," + HQtyRelCol + "," +
                HMoneyCol;
            Xt_BaseBillFun.initGridLast(fRowhead, fRowBody, oSumGrid);
        }

        //行运算（）
        private void RowCount(int sRow, int sTag)
        {
            // Only tag 0 is handled. For example, real 120 and book 100 give a gain of 20, and a
            // price of 3.5 makes an amount of 70; real 95 and book 100 give -5 and an amount of
            // -17.5.
            if (sTag == 0)
            {
                double dQty = 0;
                double dMoney = 0;
                dQty = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyRelCol].Value)
                    - ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyMustCol].Value);

                dMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value)
                    * dQty;

                // Results are stored as strings, the same way Sub_ShowBill fills these cells.
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = dMoney.ToString();
                grdMain.Rows[sRow].Cells[HQtyCol].Value = dQty.ToString();
            }
        }

        //增行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row insertion and removal go through oSumGrid so the totals strip stays in step.
            oSumGrid.Sub_AddRow();
        }

        //删行
        private void DelRow_Click(object sender, EventArgs e)
        {
            oSumGrid.Sub_DelRow();
        }

        #region 选内码

        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            // The picker sets txtHWHID and its Tag, and that Tag is read right after, so the
            // header pick must come first.
            ClsBaseSelect.SetTextByWarehouse(txtHWHID);
            // Choosing a header warehouse pushes it into the grid's warehouse ID, code and name
            // columns.
            ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain,
                HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
            
        }

        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            // Opens the employee picker for the manager box, which fills its text and Tag.
            ClsBaseSelect.SetTextByEmp(txtHManagerID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(txtHSecManagerID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text resets Tag to "0", the value Sub_SaveBill saves as no selection.
            if (txtHSecManagerID.Text.Trim() == "")
            {
                txtHSecManagerID.Tag = "0";
            }
        }

        private void txtHWHID_TextChanged_1(object sender, EventArgs e)
        {
            // This handler is the one InitializeComponent attaches to txtHWHID, so clearing the
            // warehouse text resets its Tag to "0".
            if (txtHWHID.Text.Trim() == "")
            {
                txtHWHID.Tag = "0";
            }
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            if (txtHWHID.Text.Trim() == "") txtHWHID.Tag = "0";
        }
        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            if (txtHManagerID.Text.Trim() == "") txtHManagerID.Tag = "0";
        }

        #endregion

        //检查当前单元格是否正确
        public bool CheckGridCell(Cell oCell)
        {
            // Marks the row with "*" in the hidden tag column, appends "1" to the caption, clears
            // oSumGrid.EditStatus and returns true.
            int i = oCell.Row;

            lblCaption.Text = lblCaption.Text + "1";
            grdMain.Rows[i].Cells[HTagCol].Value = "*";

            oSumGrid.EditStatus = false;
            return true;
        }

        //检查当前行是否空行
        private bool IsNullRow(int Row)
        {
            // A row is blank exactly when its material ID cell parses to 0 through isLong.
            // Sub_AllowSave uses this test, and Sub_SaveBill applies the same test inline.
            if (ClsPub.isLong(grdMain.Rows[Row].Cells[HMaterIDCol].Value) == 0)
            {
                return true;
            }
            else
                return false;
        }

        //检查当前行是否正确
        private bool CheckGridRow(int Row)
        {
            // Walks oCell across every column index of the row and returns true, so callers always
            // get true.
            Cell oCell = new Cell();
            //检查数据正确性
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }

        //表格回车判断(code,行,列)
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Property_View oPropertyView = new ClsGy_Property_View();
            // Starts as "0", which is what lands in the book quantity cell if the stock lookup
            // does not change it.
            string sResult = "0";

            // Every key routed here sets the edit flag on oSumGrid; CheckGridCell clears it again.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // F7 opens a picker for the current column. Columns without a case here ignore
                // F7.
                case (int)Keys.F7://F7
                    switch (sCol)
                    {
                        case HMaterNumberCol://选择物料
                            // SetGridByMater fills the material and unit columns of this row. The
                            // header warehouse ID is then passed to SetGridWarehouse for this row.
                            ClsBaseSelect.SetGridByMater(grdMain, sRow, HMaterIDCol,
                                HMaterNumberCol, HMaterNameCol, HMaterModelCol,
                                HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag),
                                grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                            // The book quantity is looked up only after the material and the row
                            // warehouse have been filled by the two calls above.
                            // Reordering these calls would query with a stale or zero ID.
                            BillOld.Get_ICInventoryQty(ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value),
                                ClsPub.isLong(grdMain.Rows[sRow].Cells[HWHIDCol].Value), ref sResult, ref ClsPub.sExeReturnInfo);
                            // The looked-up book quantity goes into the row. Real and gain-or-loss
                            // are recomputed by RowCount only when the cell edit ends.
                            grdMain.Rows[sRow].Cells[HQtyMustCol].Value = sResult;

                            // The active editor's text is replaced with the picked code. Without
                            // this, ending the edit would commit whatever was typed over the
                            // picked value.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HUnitNumberCol://单位
                            ClsBaseSelect.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HWHNumberCol:
                            ClsBaseSelect.SetGridByWareHouse(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        case HPropertyNumberCol:
                            // Properties use a view with an empty filter instead of a
                            // ClsBaseSelect helper. A cancelled or failed pick clears the property
                            // columns.
                            oPropertyView.WherePart = "";
                            if (oPropertyView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value =
                                    oPropertyView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value =
                                    oPropertyView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value =
                                    oPropertyView.oModel.HName;
                                oEdit.Text = oPropertyView.oModel.HNumber;
                            }
                            else
                            {
                                // The ID cell is set to numeric 0, which isLong reads back as 0 on
                                // save.
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                            }
                            break;
                        case HSecUnitNumberCol://单位
                            ClsBaseSelect.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                    }
                    break;

                case (int)Keys.F6://F6 批量选择物料
                    // F6 only shows a message; no rows are added.
                    MessageBox.Show("此功能尚未开放！", "提示");
                    break;

            }
        }

        private void cmdSourceBillNo_Click(object sender, System.EventArgs e)
        {
        }

        private void FillSelectData(List<BillSelect> oList)
        {
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            if (txtHKeeperID.Text.Trim() == "") txtHKeeperID.Tag = "0";
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(txtHKeeperID);
        }

        private void gbUp_Enter(object sender, EventArgs e)
        {

        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Editing is refused in browse mode, and for any column oSumGrid does not list as
            // editable; either check alone cancels the edit.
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
            // Totals are refreshed first. RowCount then rewrites the gain-or-loss quantity and
            // amount for the edited row.
            oSumGrid.SetGridsum();
            oSumGrid.Total();

            RowCount(e.RowIndex, 0);
            // The handler is detached here because DataGridView reuses its editing control.
            // Otherwise each later edit would add another subscription and one key press would run
            // Sub_GridKey several times.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(
                    EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Totals are only refreshed while the grid is editable.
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

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Resizing a column realigns the totals strip under it.
            oSumGrid.SetGridsum();
        }

        private void grdMain_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text editing controls are hooked, so other cell types never reach Sub_GridKey.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        private void EditingControl_KeyDown(Object sender, KeyEventArgs
            e)
        {
            // Keys pressed inside the cell editor reach Sub_GridKey with the current cell
            // position; F7 and F6 are the keys it acts on.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            oSumGrid.SetGridsum();
            oSumGrid.Total();
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the totals strip showing columns in step with the scrolled grid.
            oSumGrid.DisplayCurRow();
        }

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog receives the grid and the form-name key, and HideGridView then applies
            // the saved hidden columns.
            Gy_GridView_Hide ofrm = new Gy_GridView_Hide();
            ofrm.KeyItem = this.Name;
            ofrm.oGrd = grdMain;
            ofrm.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        /// <summary>
        /// Menu items call the same routines as the toolbar check and uncheck buttons.
        /// </summary>
        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void redblue_Click(object sender, EventArgs e)
        {
            // The check state is flipped first. Sub_ChangeSourceBill flips it back if the user
            // cancels.
            if (redblue.Checked)
            {
                redblue.Checked = false;
            }
            else
            {
                redblue.Checked = true;
            }
            Sub_ChangeSourceBill();
        }

        private void Sub_ChangeSourceBill()
        {
            // Only add and edit mode ask anything. In browse mode the flipped check state simply
            // stays and nothing else happens.
            if (BillStatus == ClsPub.Enum_BillStatus.billAdd || BillStatus == ClsPub.Enum_BillStatus.billEdit)
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    if (redblue.Checked)
                    {
                        redblue.Checked = false;
                    }
                    else
                    {
                        redblue.Checked = true;
                    }
                }
                else
                {
                    // The source type list is rebuilt with two entries and the first is selected,
                    // then a new bill is started, which discards the unsaved input.
                    if (cmbSourceBillType != null)
                    {
                        cmbSourceBillType.Items.Clear();
                        if (!redblue.Checked)
                        {
                            this.cmbSourceBillType.Items.Add("采购入库单");
                            this.cmbSourceBillType.Items.Add("手工录入");
                            this.cmbSourceBillType.SelectedIndex = 0;
                        }
                        else if (redblue.Checked)
                        {
                            this.cmbSourceBillType.Items.Add("采购入库单");
                            this.cmbSourceBillType.Items.Add("手工录入");
                            this.cmbSourceBillType.SelectedIndex = 0;
                        }
                    }
                    Sub_AddBill();
                }
            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing it also stops and releases the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_CheckStockBill));
            this.Tool = new System.Windows.Forms.ToolStrip();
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
            this.sz = new System.Windows.Forms.ToolStripButton();
            this.syz = new System.Windows.Forms.ToolStripButton();
            this.xyz = new System.Windows.Forms.ToolStripButton();
            this.mz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.fz = new System.Windows.Forms.ToolStripButton();
            this.redblue = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.qt = new System.Windows.Forms.ToolStripDropDownButton();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤销作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.隐藏列设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.txtHExplanation = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.cmdHSecManagerID = new System.Windows.Forms.Button();
            this.txtHSecManagerID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdHKeeperID = new System.Windows.Forms.Button();
            this.txtHKeeperID = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmdHMangerID = new System.Windows.Forms.Button();
            this.txtHManagerID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdHWHID = new System.Windows.Forms.Button();
            this.txtHWHID = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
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
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            this.gbUp.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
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
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.toolStripSeparator3,
            this.fz,
            this.toolStripSeparator7,
            this.redblue,
            this.toolStripSeparator6,
            this.qt,
            this.toolStripSeparator9,
            this.tc,
            this.toolStripSeparator13,
            this.mrlk,
            this.toolStripSeparator11,
            this.bclk,
            this.toolStripSeparator10});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1017, 50);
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
            // redblue
            // 
            this.redblue.AutoSize = false;
            this.redblue.Image = ((System.Drawing.Image)(resources.GetObject("redblue.Image")));
            this.redblue.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.redblue.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.redblue.ImageTransparentColor = System.Drawing.Color.White;
            this.redblue.Name = "redblue";
            this.redblue.Size = new System.Drawing.Size(35, 47);
            this.redblue.Text = "红字";
            this.redblue.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.redblue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.redblue.Click += new System.EventHandler(this.redblue_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
            // 
            // qt
            // 
            this.qt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关闭ToolStripMenuItem,
            this.反关闭ToolStripMenuItem,
            this.toolStripSeparator15,
            this.审核ToolStripMenuItem,
            this.反审核ToolStripMenuItem,
            this.toolStripSeparator14,
            this.作废ToolStripMenuItem,
            this.撤销作废ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.隐藏列设置ToolStripMenuItem});
            this.qt.Image = ((System.Drawing.Image)(resources.GetObject("qt.Image")));
            this.qt.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = System.Drawing.Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new System.Drawing.Size(45, 47);
            this.qt.Text = "其他";
            this.qt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 反关闭ToolStripMenuItem
            // 
            this.反关闭ToolStripMenuItem.Name = "反关闭ToolStripMenuItem";
            this.反关闭ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.反关闭ToolStripMenuItem.Text = "反关闭";
            this.反关闭ToolStripMenuItem.Click += new System.EventHandler(this.反关闭ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(149, 6);
            // 
            // 审核ToolStripMenuItem
            // 
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.审核ToolStripMenuItem.Text = "审核";
            this.审核ToolStripMenuItem.Click += new System.EventHandler(this.审核ToolStripMenuItem_Click);
            // 
            // 反审核ToolStripMenuItem
            // 
            this.反审核ToolStripMenuItem.Name = "反审核ToolStripMenuItem";
            this.反审核ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.反审核ToolStripMenuItem.Text = "反审核";
            this.反审核ToolStripMenuItem.Click += new System.EventHandler(this.反审核ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(149, 6);
            // 
            // 作废ToolStripMenuItem
            // 
            this.作废ToolStripMenuItem.Name = "作废ToolStripMenuItem";
            this.作废ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.作废ToolStripMenuItem.Text = "作废";
            this.作废ToolStripMenuItem.Click += new System.EventHandler(this.作废ToolStripMenuItem_Click);
            // 
            // 撤销作废ToolStripMenuItem
            // 
            this.撤销作废ToolStripMenuItem.Name = "撤销作废ToolStripMenuItem";
            this.撤销作废ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.撤销作废ToolStripMenuItem.Text = "撤销作废";
            this.撤销作废ToolStripMenuItem.Click += new System.EventHandler(this.撤销作废ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // 隐藏列设置ToolStripMenuItem
            // 
            this.隐藏列设置ToolStripMenuItem.Name = "隐藏列设置ToolStripMenuItem";
            this.隐藏列设置ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.隐藏列设置ToolStripMenuItem.Text = "隐藏列设置";
            this.隐藏列设置ToolStripMenuItem.Click += new System.EventHandler(this.隐藏列设置ToolStripMenuItem_Click);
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
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 50);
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(17, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(91, 21);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExplanation.Location = new System.Drawing.Point(385, 75);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new System.Drawing.Size(472, 21);
            this.txtHExplanation.TabIndex = 30;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(313, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 29;
            this.label7.Text = "摘    要";
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.P1.Controls.Add(this.gbUp);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(27, 97);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(963, 135);
            this.P1.TabIndex = 31;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.gbUp.Controls.Add(this.cmdHSecManagerID);
            this.gbUp.Controls.Add(this.txtHSecManagerID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.cmdHKeeperID);
            this.gbUp.Controls.Add(this.txtHKeeperID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.cmdHMangerID);
            this.gbUp.Controls.Add(this.txtHManagerID);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.cmdHWHID);
            this.gbUp.Controls.Add(this.txtHWHID);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.txtHExplanation);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUp.Location = new System.Drawing.Point(0, 0);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(963, 135);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            this.gbUp.Enter += new System.EventHandler(this.gbUp_Enter);
            // 
            // cmdHSecManagerID
            // 
            this.cmdHSecManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSecManagerID.Image")));
            this.cmdHSecManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSecManagerID.Location = new System.Drawing.Point(258, 75);
            this.cmdHSecManagerID.Name = "cmdHSecManagerID";
            this.cmdHSecManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSecManagerID.TabIndex = 69;
            this.cmdHSecManagerID.UseVisualStyleBackColor = true;
            this.cmdHSecManagerID.Click += new System.EventHandler(this.cmdHSecManagerID_Click);
            // 
            // txtHSecManagerID
            // 
            this.txtHSecManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSecManagerID.Location = new System.Drawing.Point(92, 75);
            this.txtHSecManagerID.Name = "txtHSecManagerID";
            this.txtHSecManagerID.Size = new System.Drawing.Size(166, 21);
            this.txtHSecManagerID.TabIndex = 68;
            this.txtHSecManagerID.Tag = "0";
            this.txtHSecManagerID.TextChanged += new System.EventHandler(this.txtHSecManagerID_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(17, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 67;
            this.label1.Text = "经 办 人";
            // 
            // cmdHKeeperID
            // 
            this.cmdHKeeperID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHKeeperID.Image")));
            this.cmdHKeeperID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHKeeperID.Location = new System.Drawing.Point(258, 48);
            this.cmdHKeeperID.Name = "cmdHKeeperID";
            this.cmdHKeeperID.Size = new System.Drawing.Size(22, 22);
            this.cmdHKeeperID.TabIndex = 66;
            this.cmdHKeeperID.UseVisualStyleBackColor = true;
            this.cmdHKeeperID.Click += new System.EventHandler(this.cmdHKeeperID_Click);
            // 
            // txtHKeeperID
            // 
            this.txtHKeeperID.BackColor = System.Drawing.Color.Beige;
            this.txtHKeeperID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHKeeperID.Location = new System.Drawing.Point(92, 48);
            this.txtHKeeperID.Name = "txtHKeeperID";
            this.txtHKeeperID.Size = new System.Drawing.Size(166, 21);
            this.txtHKeeperID.TabIndex = 65;
            this.txtHKeeperID.Tag = "0";
            this.txtHKeeperID.TextChanged += new System.EventHandler(this.txtHKeeperID_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(17, 51);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 64;
            this.label16.Text = "保 管 员";
            // 
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new System.Drawing.Point(668, 48);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.Size = new System.Drawing.Size(187, 21);
            this.txtHInnerBillNo.TabIndex = 59;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(594, 51);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 58;
            this.label22.Text = "内部单据号";
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(92, 106);
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(765, 21);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(17, 109);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // cmdHMangerID
            // 
            this.cmdHMangerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHMangerID.Image")));
            this.cmdHMangerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHMangerID.Location = new System.Drawing.Point(551, 48);
            this.cmdHMangerID.Name = "cmdHMangerID";
            this.cmdHMangerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHMangerID.TabIndex = 52;
            this.cmdHMangerID.UseVisualStyleBackColor = true;
            this.cmdHMangerID.Click += new System.EventHandler(this.cmdHManagerID_Click);
            // 
            // txtHManagerID
            // 
            this.txtHManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHManagerID.Location = new System.Drawing.Point(385, 48);
            this.txtHManagerID.Name = "txtHManagerID";
            this.txtHManagerID.Size = new System.Drawing.Size(166, 21);
            this.txtHManagerID.TabIndex = 51;
            this.txtHManagerID.Tag = "0";
            this.txtHManagerID.TextChanged += new System.EventHandler(this.txtHManagerID_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(312, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 50;
            this.label6.Text = "主    管";
            // 
            // cmdHWHID
            // 
            this.cmdHWHID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHWHID.Image")));
            this.cmdHWHID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHWHID.Location = new System.Drawing.Point(834, 20);
            this.cmdHWHID.Name = "cmdHWHID";
            this.cmdHWHID.Size = new System.Drawing.Size(22, 22);
            this.cmdHWHID.TabIndex = 39;
            this.cmdHWHID.UseVisualStyleBackColor = true;
            this.cmdHWHID.Click += new System.EventHandler(this.cmdHWHID_Click);
            // 
            // txtHWHID
            // 
            this.txtHWHID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWHID.Location = new System.Drawing.Point(667, 21);
            this.txtHWHID.Name = "txtHWHID";
            this.txtHWHID.Size = new System.Drawing.Size(166, 21);
            this.txtHWHID.TabIndex = 38;
            this.txtHWHID.Tag = "0";
            this.txtHWHID.TextChanged += new System.EventHandler(this.txtHWHID_TextChanged_1);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(593, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 37;
            this.label12.Text = "仓     库";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(384, 21);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(184, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(312, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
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
            this.panel2.Location = new System.Drawing.Point(27, 649);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(963, 93);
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
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 50);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(27, 692);
            this.panel4.TabIndex = 42;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel3.Controls.Add(this.pic1);
            this.panel3.Controls.Add(this.lblCaption);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(27, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(963, 47);
            this.panel3.TabIndex = 44;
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
            this.lblCaption.Size = new System.Drawing.Size(963, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(990, 50);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(27, 692);
            this.panel5.TabIndex = 43;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain.Location = new System.Drawing.Point(27, 232);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(963, 398);
            this.grdMain.TabIndex = 45;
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
            this.grdSum.Location = new System.Drawing.Point(27, 630);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(963, 19);
            this.grdSum.TabIndex = 46;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // Kf_CheckStockBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1017, 742);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.Tool);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = ModRightName;
            this.Text = "单据编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Kf_CheckStockBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Kf_CheckStockBill_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Kf_CheckStockBill_FormClosing);
            this.Resize += new System.EventHandler(this.Kf_CheckStockBill_Resize);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
