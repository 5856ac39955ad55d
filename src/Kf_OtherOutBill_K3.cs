/*
 * Edits one kind of stock bill in a Windows Forms window: a header of lookup fields, a detail grid
 * whose column layout is fixed by the index constants, and footer audit fields for maker, checker,
 * closer, canceller and updater. BillOld holds the bill loaded through the DAL class, and its
 * omodel.HInterID keys every reload, delete, check, close and cancellation; Sub_SaveBill builds
 * BillNew from the controls and passes it to AddBill or ModifyBill. BillStatus (show, new or edit)
 * is the shared state: each action sets it and then calls Sub_OperStatus, which enables buttons
 * and locks or unlocks the header and grid from that status and from the footer text. The first
 * bill appears when timer1 fires, after Load has wired oSumGrid to grdMain and grdSum. Lookups by
 * F7 or by the cmd buttons store IDs in hidden cells or in text box Tags, which saving reads back,
 * and printing fills a GridppReport from the same controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


using DBUtility;

namespace WarM
{
    public partial class Kf_OtherOutBill_K3 : Form
    {
        /// <summary>
        /// Holds the bill being written. Sub_AddBill and Sub_SaveBill replace it with a fresh
        /// instance, so nothing from an earlier save carries over. Its BillType supplies the next
        /// bill number, and after AddBill its omodel.HInterID is copied into BillOld.
        /// </summary>
        public DAL.ClsKf_OtherOutBill_K3 BillNew = new DAL.ClsKf_OtherOutBill_K3();
        /// <summary>
        /// Holds the bill on screen. Its omodel.HInterID is the key passed to ShowBill, DeleteBill,
        /// CheckBill, CloseBill and the other calls. Sub_First, Sub_Last, Sub_AddBill and
        /// Sub_DeleteBill replace it with a fresh instance whose HInterID is 0 until a bill is
        /// loaded into it.
        /// </summary>
        public DAL.ClsKf_OtherOutBill_K3 BillOld = new DAL.ClsKf_OtherOutBill_K3();
        /// <summary>
        /// Links grdMain to the grdSum totals grid. Load sets NoCol, ogrdMain and oGridsum, and the
        /// SetSumGrid calls made by the grid events depend on that wiring.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();

        /// <summary>
        /// The text box of the cell being edited. EditingControlShowing subscribes its KeyDown and
        /// CellEndEdit unsubscribes it and sets this to null, so each edit session holds one
        /// subscription.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Replaced with a new report object on every Sub_SetReport call, and the two report events
        /// are hooked onto that new object.
        /// </summary>
        private grproLib.GridppReport Report;
        public Kf_OtherOutBill_K3()
        {
            InitializeComponent();
        }
        //HTag
        public const short HTagCol = 0;
        /// <summary>
        /// Column indices into grdMain, running without gaps from the tag column at 0 to 31;
        /// initGrid sets ColumnCount to 32 to match, so adding a column means a new constant and a
        /// larger count. HSnoCol is handed to oSumGrid as its row-number column.
        /// </summary>
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HUnitIDCol = 6;
        public const short HUnitNumberCol = 7;
        public const short HUnitNameCol = 8;
        public const short HBatchNoCol = 9;
        public const short HSecUnitIDCol = 10;
        public const short HSecUnitNumberCol = 11;
        public const short HSecUnitNameCol = 12;
        public const short HSecUnitRateCol = 13;
        public const short HQtyMustCol = 14;
        public const short HQtyCol = 15;
        public const short HAuxQtyCol = 16;
        public const short HAuxQtyMustCol = 17;
        public const short HAuxPriceCol = 18;
        public const short HAuxPlanPriceCol = 19;
        public const short HAmountCol = 20;
        public const short HDCStockIDCol = 21;
        public const short HDCStockNumberCol = 22;
        public const short HDCStockNameCol = 23;
        public const short HDCSPIDCol = 24;
        public const short HDCSPNumberCol = 25;
        public const short HDCSPNameCol = 26;
        public const short HRemarkCol = 27;
        public const short HSourceInterIDCol = 28;
        public const short HSourceEntryIDCol = 29;
        public const short HSourceBillNoCol = 30;
        public const short HSourceBillTypeCol = 31;

        /// <summary>
        /// ModName is passed to the template picker as sBillName in yl_Click. ModCaption becomes
        /// the window title, the caption label text and the picker's sBillModel.
        /// </summary>
        public const string ModName = "10";
        public const string ModCaption = "其他入库单";
        /// <summary>
        /// Set to true after successful saves, checks, closes, cancellations and their reversals,
        /// and after a delete whether or not it succeeds.
        /// </summary>
        public bool BillChange = false;//单据是否改变
        /// <summary>
        /// When HPPBomID is nonzero, Sub_AddBill passes it with HQty to ll, which fills the new
        /// bill's grid from a stored procedure. Both are public, so they are set from outside
        /// before a new bill starts.
        /// </summary>
        public long HPPBomID = 0;
        public int HQty = 0;

        /// <summary>
        /// Drives Sub_OperStatus, the choice between AddBill and ModifyBill in Sub_SaveBill, and
        /// the choice between showing and adding in timer1_Tick.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID = 0;
        /// <summary>
        /// True only in new and edit status, as set by Sub_OperStatus. Sub_GridKey,
        /// grdMain_RowColChange and grdMain_CellLeave return early while it is false, and it is
        /// passed to AllowEdit when a cell edit begins.
        /// </summary>
        public bool grdStatus = false;

        /// <summary>
        /// Empties the header group box through the shared helper, resets the ten footer audit
        /// boxes, and rebuilds the grid columns and sum settings with initGrid. Only the maker is
        /// prefilled, with the current user; the make date stays blank here and Sub_CopyBill is the
        /// routine that sets it.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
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
        /// Reloads the bill from the database before deciding, so the checked test sees the stored
        /// HChecker and not what the screen shows. A checked bill, or one that cannot be read,
        /// stays in show status.
        /// </summary>
        private void Sub_EditBill()
        {
            string sInfo = "";
            //读取单据
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // The status must be set before Sub_OperStatus, because that switch reads it to unlock
            // the header and grid.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsEdit;

            Sub_OperStatus();

            //更新用户名
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            // The bill number box is locked while editing, so the number sent to IsExistBillNo and
            // saved by ModifyBill is the one that was loaded.
            txtHBillNo.Enabled = false;
        }
        /// <summary>
        /// Deletes the loaded bill after reloading it, rejecting checked bills, and asking for
        /// confirmation. After a delete it moves to a neighbouring bill, or clears the form when
        /// none is left.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sInfo = "";
            //读取单据
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.OK)
            {

                //删除单据
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID,
                    ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" +
                        Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }

                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                //删除成功,转到下一单
                BillOld = new DAL.ClsKf_OtherOutBill_K3();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                // Sub_ShowBill already refreshes the buttons when a bill is found, but the
                // cleared-form path needs this call to leave the controls in show state.
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsShow;

                Sub_OperStatus();
            }
        }
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current grdMain column layout under this form's Name; mrlk_Click restores
            // the default layout under the same key.
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        /// <summary>
        /// Adding and deleting rows go through oSumGrid, so the totals grid is handled by the same
        /// helper as grdMain.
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
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            this.oSumGrid.LeaveCell();
        }
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            // Outside new or edit status, moving between cells does not recompute the totals.
            if (!grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        /// <summary>
        /// Acts only in new or edit status and after confirmation. The discard is done by loading
        /// the first stored bill through Sub_First, or a blank new bill when the table is empty,
        /// rather than by reloading the bill that was being edited.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsNew || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsEdit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        #region "一些控制"
        /// <summary>
        /// Draws a one-pixel gray line along the bottom edge of each of the ten footer audit boxes,
        /// using each box's Left, Top, Width and Height. For example, a box at Left 10, Top 20,
        /// Width 100 and Height 21 gets a line from (10,41) to (110,41) on panel2.
        /// </summary>
        private void Kf_OtherOutBill_K3_Paint(object sender, PaintEventArgs e)
        {
            Graphics gp = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            gp.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            gp.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            gp.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            gp.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            gp.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            gp.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            gp.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            gp.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            gp.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            gp.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        private void Sub_ControlLocation()
        {

        }

        /// <summary>
        /// Only prepares the form: today's date, the oSumGrid wiring and the captions. The bill
        /// itself is loaded later in timer1_Tick.
        /// </summary>
        private void Kf_OtherOutBill_K3_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = DateTime.Today;
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        #endregion
        /// <summary>
        /// Starts from a fresh BillOld. If GetFirstBill finds no bill, the form opens a new bill
        /// instead, so an empty table starts in new status.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsShow;
            BillOld = new DAL.ClsKf_OtherOutBill_K3();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        /// <summary>
        /// Searches from the number in txtHBillNo using the current BillOld. BillStatus is set to
        /// show before the lookup, but the screen and buttons change only when a bill is found.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsShow;
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsShow;
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Unlike Sub_Prev and Sub_Next, this starts from a fresh BillOld. If nothing is found, the
        /// screen is left as it was.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsShow;
            BillOld = new DAL.ClsKf_OtherOutBill_K3();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// On success the checker box gets the current user and the check date comes from
        /// BillOld.omodel.HCheckDate. Sub_OperStatus then sees a non-empty checker and switches to
        /// the checked buttons and image.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Clearing the checker boxes is what makes Sub_OperStatus fall back to the unchecked
        /// state, where the bill can be edited and deleted again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Filling the close boxes moves Sub_OperStatus into its closed branch, where the only
        /// check or close action left enabled is hf, whose handler calls Sub_Cancel.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Reverses a close through CancelClose. Clearing the close boxes returns Sub_OperStatus to
        /// the checked-but-open state.
        /// </summary>
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// On success the cancel boxes are filled, and Sub_OperStatus's deletion branch then
        /// disables editing, saving, checking and closing and enables zc, whose handler calls
        /// Sub_AbandonCancelltion.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Reverses the cancellation through AbandonCancelltion and clears the two cancel boxes, so
        /// Sub_OperStatus enables zf again.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// These click handlers only forward to the Sub_ routines. Which of them can fire at a
        /// given time is decided by Sub_OperStatus enabling or disabling the matching controls.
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
            // Closing the form runs Kf_OtherOutBill_K3_FormClosing, which also stores the grid
            // layout.
            this.Close();
        }
        private void Kf_OtherOutBill_K3_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Locks or unlocks the header group box and colours grdMain with the edit or view colour.
        /// Grid cell editing itself is governed through grdStatus and AllowEdit, not by this
        /// method.
        /// </summary>
        private void Sub_LrtextStatus(Boolean TextEnabled)
        {
            if (TextEnabled)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
            }

        }
        /// <summary>
        /// Keeps the header and grid values on screen and turns them into a new bill: status new,
        /// the next number from the K3 connection, the maker as the current user, a server date as
        /// the make date, and the other audit boxes emptied. BillOld is not replaced, so its
        /// HInterID is still the copied bill's when Sub_AllowSave calls IsExistBillNo, while saving
        /// goes through AddBill because the status is new.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsNew;
            Sub_OperStatus();
            SQLHelper.ClsCNK3 sql = new SQLHelper.ClsCNK3();
            txtHBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, sql);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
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
        /// <summary>
        /// Disables itself first so the body runs once. Whatever status the form has at this point
        /// decides the route: show displays the bill whose HInterID is already in BillOld, and any
        /// other status starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsShow)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// The grid layout is saved under the form name each time the window closes, after the
        /// status is set to new.
        /// </summary>
        private void Kf_OtherOutBill_K3_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsNew;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #region "一些操作"
        /// <summary>
        /// Fresh BillNew and BillOld give HInterID 0, so the later save goes through AddBill.
        /// Sub_OperStatus runs before Sub_ClearBill, which means the header is already unlocked
        /// when it is cleared and the maker is filled.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsKf_OtherOutBill_K3();
            BillOld = new DAL.ClsKf_OtherOutBill_K3();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsNew;
            Sub_OperStatus();
            Sub_ClearBill();

            SQLHelper.ClsCNK3 sql = new SQLHelper.ClsCNK3();
            // The number comes from the K3 helper for this bill type, and the box stays enabled so
            // the user can change it. Sub_AllowSave later rejects a duplicate number.
            txtHBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, sql);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            // With a nonzero HPPBomID, the cleared grid is prefilled by ll, for example with
            // HPPBomID 15 and HQty 3.
            if (HPPBomID != 0)
            {
                ll(HPPBomID, HQty);
            }
        }
        /// <summary>
        /// Sets every toolbar control from BillStatus. In show status the footer boxes decide the
        /// sub-state, so they must be filled before this runs. Checker empty gives the unchecked
        /// state; checker set and closer empty gives checked; both set gives closed. A non-empty
        /// canceller then overrides all of these. For example, checker set, closer empty and
        /// canceller empty gives sh off, qsh and gb on, and the Checked image.
        /// </summary>
        public void Sub_OperStatus()
        {
            //按钮状态
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.bsShow:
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

                    // Unchecked: the check action is available and editing and deleting stay
                    // enabled.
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
                    else
                    {
                        // Within this else branch the checker is already known to be non-empty, so
                        // the close box alone decides between checked-open and closed.
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // The status images are read from the Pic folder under AppPath on
                            // every call. Image.FromFile throws if the file is missing.
                            pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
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
                            pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                    }

                    // Checked after the check and close branches so a cancelled bill ends with the
                    // Deleted image and with only zc, plus navigation, new, copy and exit, left
                    // enabled.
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
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Show status locks the header, shows the view colour, and turns grdStatus
                    // off, which stops F7 lookups and row-change recalculation.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // New and edit status set the controls identically. Saving, abandoning and row add
                // or delete are enabled, and navigation, checking and printing are disabled.
                case Pub_Class.ClsPub.Enum_BillStatus.bsNew:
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
                case Pub_Class.ClsPub.Enum_BillStatus.bsEdit:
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
        /// Reloads BillOld by HInterID and rebuilds the whole screen from it. Each header ID is
        /// resolved through a view's GetInfoByID, with the name shown as Text and the ID stored as
        /// Tag, which is what Sub_SaveBill reads back. The footer boxes come next, then the grid
        /// rows, the totals, and finally the buttons.
        /// </summary>
        public void Sub_ShowBill()
        {
            DAL.ClsK3_Employee_View Employee = new DAL.ClsK3_Employee_View();
            DAL.ClsK3_Employee_View Manager = new DAL.ClsK3_Employee_View();
            DAL.ClsK3_Employee_View FManager = new DAL.ClsK3_Employee_View();
            DAL.ClsK3_Employee_View SManager = new DAL.ClsK3_Employee_View();
            DAL.ClsK3_Department_View Department = new DAL.ClsK3_Department_View();
            DAL.ClsK3_Warehouse_View Warehouse = new DAL.ClsK3_Warehouse_View();
            DAL.ClsK3_Supplier_View Supplier = new DAL.ClsK3_Supplier_View();

            //读取单据
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            if (Department.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Tag = Department.omodel.HItemID.ToString().Trim();
                txtHDeptID.Text = Department.omodel.HName;
            }
            else
            {
                txtHDeptID.Text = "";
            }
            if (Supplier.GetInfoByID(BillOld.omodel.HSupplyID))
            {
                txtHSupplyID.Tag = Supplier.omodel.HItemID.ToString().Trim();
                txtHSupplyID.Text = Supplier.omodel.HName;
            }
            else
            {
                txtHSupplyID.Text = "";
            }
            // The header warehouse is stored as HSCWHID. This Warehouse view object is reused
            // later for each detail row's warehouse.
            if (Warehouse.GetInfoByID(BillOld.omodel.HSCWHID))
            {
                txtHWHID.Text = Warehouse.omodel.HName;
                txtHWHID.Tag = Warehouse.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHWHID.Text = "";
            }
            if (Employee.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = Employee.omodel.HName;
                txtHEmpID.Tag = Employee.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHEmpID.Text = "";
            }
            if (Manager.GetInfoByID(BillOld.omodel.HManagerID))
            {
                txtHManagerID.Text = Manager.omodel.HName;
                txtHManagerID.Tag = Manager.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHManagerID.Text = "";
            }
            if (FManager.GetInfoByID(BillOld.omodel.HFManagerID))
            {
                txtHFManagerID.Text = FManager.omodel.HName;
                txtHFManagerID.Tag = FManager.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHFManagerID.Text = "";
            }
            // HSManagerID is shown in txtHKeeperID, and Sub_SaveBill writes txtHKeeperID.Tag back
            // to HSManagerID, so the round trip matches.
            if (SManager.GetInfoByID(BillOld.omodel.HSManagerID))
            {
                txtHKeeperID.Text = SManager.omodel.HName;
                txtHKeeperID.Tag = SManager.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHKeeperID.Text = "";
            }
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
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
            //显示明细
            DAL.ClsK3_Material_View omaterial = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View Unit = new DAL.ClsK3_Unit_View();
            DAL.ClsK3_Unit_View SecUnit = new DAL.ClsK3_Unit_View();
            // A row is added only when i reaches the grid's last row, which leaves one blank row
            // at the bottom. If the grid starts with one row and the bill has two detail lines:
            // i=0 meets 0 so a row is added, and i=1 meets 1 so another is added, giving three
            // rows with the last empty.
            int i = 0;
            foreach (Model.ClsKf_OtherOutBillSub_K3 omodel in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                // The "*" in the hidden tag column marks the row as filled. The report fill is
                // also given HTagCol.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HMaterIDCol].Value = omodel.HMaterID.ToString();
                if (omaterial.GetInfoByID(omodel.HMaterID))
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = omaterial.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = omaterial.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = omaterial.omodel.HModel;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
                grdMain.Rows[i].Cells[HUnitIDCol].Value = omodel.HUnitID.ToString();
                if (Unit.GetInfoByID(omodel.HUnitID))
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = Unit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = Unit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HDCStockIDCol].Value = omodel.HDCStockID.ToString();
                if (Warehouse.GetInfoByID(omodel.HDCStockID))
                {
                    grdMain.Rows[i].Cells[HDCStockNumberCol].Value = Warehouse.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDCStockNameCol].Value = Warehouse.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDCStockNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HDCStockNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSecUnitIDCol].Value = omodel.HSecUnitID.ToString();
                if (SecUnit.GetInfoByID(omodel.HSecUnitID))
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = SecUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = SecUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HBatchNoCol].Value = omodel.HBatchNo;
                // Numbers are written as text. Sub_SaveBill converts them back with isLong and
                // isDoule.
                grdMain.Rows[i].Cells[HSecUnitRateCol].Value = omodel.HSecUnitRate.ToString().Trim();
                grdMain.Rows[i].Cells[HRemarkCol].Value = omodel.HRemark;
                grdMain.Rows[i].Cells[HAuxPriceCol].Value = omodel.HAuxprice.ToString();
                grdMain.Rows[i].Cells[HQtyCol].Value = omodel.HQty.ToString();
                grdMain.Rows[i].Cells[HQtyMustCol].Value = omodel.HQtyMust.ToString();
                grdMain.Rows[i].Cells[HAmountCol].Value = omodel.HAmount.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = omodel.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = omodel.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = omodel.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = omodel.HSourceBillType.Trim();
                i++;
            }
            // Sub_OperStatus must come after the footer boxes are filled, because it reads the
            // checker, closer and canceller text to pick the button state.
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);

            Sub_OperStatus();
        }
        /// <summary>
        /// Stops at the first failure with a message. The checks are, in order: a department Tag
        /// that converts to a nonzero number, a bill number that IsExistBillNo does not report as
        /// taken for this status and HInterID, and at least one grid row that IsNullRow does not
        /// treat as empty.
        /// </summary>
        private Boolean Sub_AllowSave()
        {
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            //判断单据号是否重复
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            //判断明细行
            Boolean bHasRow = false;
            // The scan stops at the first non-empty row, since one is enough.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    bHasRow = true;
                    break;
                }
            }
            if (!bHasRow)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;
        }

        private Boolean Sub_SaveBill()
        {
            // Moving focus off the grid ends any cell edit in progress, so a value still being
            // typed is in the cell before the rows are read.
            label1.Focus();
            BillNew = new DAL.ClsKf_OtherOutBill_K3();
            if (!Sub_AllowSave())
            {
                return false;
            }

            //写入模型
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsEdit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            // Year and period come from the bill date, so a bill dated in month 3 gets HPeriod 3.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HDeptID = Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HSCWHID = Pub_Class.ClsPub.isLong(txtHWHID.Tag);
            BillNew.omodel.HSManagerID = Pub_Class.ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HSupplyID = Pub_Class.ClsPub.isLong(txtHSupplyID.Tag);
            BillNew.omodel.HFManagerID = Pub_Class.ClsPub.isLong(txtHFManagerID.Tag);
            BillNew.omodel.HEmpID = Pub_Class.ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HManagerID = Pub_Class.ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            BillNew.DetailColl = new List<Model.ClsKf_OtherOutBillSub_K3>();
            // Rows whose material ID converts to 0 are skipped. HEntryID is the grid position plus
            // one, so skipped rows leave gaps: if rows 0 and 2 hold materials, the entries get IDs
            // 1 and 3.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    Model.ClsKf_OtherOutBillSub_K3 omodel = new Model.ClsKf_OtherOutBillSub_K3();
                    omodel.HEntryID = i + 1;
                    // Each filled row must have a quantity the checker accepts, a unit and a
                    // warehouse. The first failing row stops the save with its 1-based row number,
                    // before anything is written to the database.
                    if (!BLL.ClsCheckGridView.Fun_CheckQty(grdMain, HQtyCol, i))
                    { MessageBox.Show("第" + Convert.ToString(i + 1) + "行,数量小于等于0！不允许保存"); return false; }
                    if (!BLL.ClsCheckGridView.Fun_CheckUnit(grdMain, HUnitIDCol, i))
                    { MessageBox.Show("第" + Convert.ToString(i + 1) + "行,计量单位为空！不允许保存"); return false; }
                    if (!BLL.ClsCheckGridView.Fun_CheckWareHouse(grdMain, HDCStockIDCol, i))
                    { MessageBox.Show("第" + Convert.ToString(i + 1) + "行,仓库为空！不允许保存"); return false; }
                    omodel.HMaterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    omodel.HUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    omodel.HSecUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    omodel.HSecUnitRate = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    omodel.HDCStockID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HDCStockIDCol].Value);
                    omodel.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    omodel.HQtyMust = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    omodel.HAmount = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HAmountCol].Value);
                    omodel.HAuxprice = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HAuxPriceCol].Value);
                    omodel.HBatchNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    omodel.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    omodel.HSourceInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    omodel.HSourceEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    omodel.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    omodel.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    BillNew.DetailColl.Add(omodel);
                }
            }

            // Status new inserts through AddBill. Any other status updates through ModifyBill
            // using the HInterID copied above.
            bool bSaved = false;
            //写入数据库
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsNew)
            {
                bSaved = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                bSaved = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            if (bSaved)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an insert, the new HInterID from BillNew.omodel is given to BillOld and
                // the bill is reloaded so the footer shows the stored audit fields. After an edit,
                // only the status flips back to show.
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsNew)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsShow;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else
                    if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsEdit)
                    {
                        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsShow;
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
        /// <summary>
        /// 中间的grdmain
        /// </summary>
        private void initGrid()
        {
            // Must match the column constants, which run from 0 to 31.
            grdMain.ColumnCount = 32;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HBatchNoCol].HeaderText = "批号";
            grdMain.Columns[HAmountCol].HeaderText = "金额";
            grdMain.Columns[HAuxPriceCol].HeaderText = "单价";
            grdMain.Columns[HQtyCol].HeaderText = "实发数量";
            grdMain.Columns[HQtyMustCol].HeaderText = "应发数量";
            grdMain.Columns[HUnitIDCol].HeaderText = "计量单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位";
            grdMain.Columns[HSecUnitIDCol].HeaderText = "辅助计量单位ID";
            grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位";
            grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
            grdMain.Columns[HDCStockIDCol].HeaderText = "仓库ID";
            grdMain.Columns[HDCStockNumberCol].HeaderText = "仓库代码";
            grdMain.Columns[HDCStockNameCol].HeaderText = "仓库名称";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";

            // ID columns stay hidden. The visible number and name columns show the lookup results,
            // and the hidden ID cells are what Sub_SaveBill reads.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HDCStockIDCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HDCSPIDCol].Visible = false;
            grdMain.Columns[HDCSPNumberCol].Visible = false;
            grdMain.Columns[HDCSPNameCol].Visible = false;
            grdMain.Columns[HAuxQtyCol].Visible = false;
            grdMain.Columns[HAuxQtyMustCol].Visible = false;
            grdMain.Columns[HAuxPlanPriceCol].Visible = false;

            grdMain.Columns[HSecUnitNumberCol].Visible = false;
            grdMain.Columns[HSecUnitNameCol].Visible = false;
            grdMain.Columns[HSecUnitRateCol].Visible = false;

            string sSumCol;
            // The short constants concatenate as decimal text, so this list is
            // "3,9,7,22,11,13,20,18,15,27" and the next one is "20,18,15". Both are handed to
            // initGridLast together with oSumGrid.
            sSumCol = HMaterNumberCol + "," + HBatchNoCol + "," + HUnitNumberCol + "," + HDCStockNumberCol + "," +
                HSecUnitNumberCol + "," + HSecUnitRateCol + "," +
                HAmountCol + "," + HAuxPriceCol + "," + HQtyCol + "," +
                HRemarkCol;

            string sSumCol1;
            sSumCol1 = HAmountCol + "," + HAuxPriceCol + "," + HQtyCol;
            Xt_BaseBillFun.initGridLast(sSumCol, sSumCol1, this.oSumGrid);
        }
        private void RowCount(int sRow, int sTag)
        {
        }
        /// <summary>
        /// Filters the department lookup by the text already typed. cmdHDeptID_Click_1 opens the
        /// same lookup with no filter. On success both store the name as Text and the ID as Tag.
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Department_View oDept = new DAL.ClsK3_Department_View();
            oDept.WherePart = txtHDeptID.Text.Trim();
            if (oDept.RefreshView())
            {
                txtHDeptID.Text = oDept.oModel.HName;
                txtHDeptID.Tag = oDept.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // When the department name is erased its Tag becomes "0", so Sub_AllowSave reports
            // that no department is selected instead of saving a stale ID.
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }
        #endregion
        #region "grid操作"
        /// <summary>
        /// Returns false for the material ID and unit ID columns. For any other column it marks the
        /// row with "*" and clears oSumGrid.EditStatus.
        /// </summary>
        public Boolean CheckGridCell(Pub_Class.Cell oCell)
        {
            int Row;
            int Col;
            Row = oCell.Row;
            Col = oCell.Col;
            if (Col == HMaterIDCol)
            {
                return false;
            }
            if (Col == HUnitIDCol)
            {
                return false;
            }
            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }
        private Boolean IsNullRow(int Row)
        {
            // A row counts as empty according to its material ID column, the same column
            // Sub_SaveBill uses to skip rows.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }
        private Boolean CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell;
            oCell = new Pub_Class.Cell();
            int Col = 0;

            for (Col = 0; Col < grdMain.ColumnCount; Col++)
            {
                oCell.Row = Row;
                oCell.Col = Col;
            }
            return true;
        }
        /// <summary>
        /// Handles keys typed into a grid cell, and only in new or edit status. F7 in a material,
        /// unit, warehouse or secondary unit number column opens that lookup with no filter. On
        /// success it writes the ID, number and name cells and puts the number into the editor, so
        /// ending the edit keeps the chosen number. On cancel the ID becomes 0 and the text cells
        /// are emptied.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, System.Windows.Forms.DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsK3_Material_View omaterial = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View Unit = new DAL.ClsK3_Unit_View();
            DAL.ClsK3_Warehouse_View Warehouse = new DAL.ClsK3_Warehouse_View();
            if (!grdStatus)
            {
                return;
            }
            // Marks that an edit is in progress before the lookup runs. CheckGridCell clears the
            // flag again.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            omaterial.WherePart = "";
                            if (omaterial.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = omaterial.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = omaterial.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = omaterial.omodel.HName;
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value = omaterial.omodel.HModel;
                                oEdit.Text = omaterial.oModel.HNumber;
                            }
                            else
                            {
                                // An ID of 0 makes Sub_SaveBill and IsNullRow treat the row as
                                // having no material.
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                            }
                            break;
                        case HUnitNumberCol:
                            Unit.WherePart = "";
                            if (Unit.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = Unit.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = Unit.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = Unit.oModel.HName;
                                oEdit.Text = Unit.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                            }
                            break;
                        case HDCStockNumberCol:
                            Warehouse.WherePart = "";
                            if (Warehouse.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HDCStockIDCol].Value = Warehouse.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HDCStockNumberCol].Value = Warehouse.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HDCStockNameCol].Value = Warehouse.oModel.HName;
                                oEdit.Text = Warehouse.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HDCStockIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HDCStockNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HDCStockNameCol].Value = "";
                            }
                            break;
                        case HSecUnitNumberCol:
                            Unit.WherePart = "";
                            if (Unit.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSecUnitIDCol].Value = Unit.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value = Unit.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSecUnitNameCol].Value = Unit.oModel.HName;
                                oEdit.Text = Unit.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSecUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSecUnitNameCol].Value = "";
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
        #endregion
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 填充选中数据
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData(List<BillSelect> oList)
        {
            // Changelock is held on while the rows are rebuilt and released before the totals are
            // recomputed once at the end. initGrid runs first to reset the grid. Only selections
            // whose BillType is "376001" produce rows, each with its own index i.
            SQLHelper.ClsCN sql = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            //清空单据上的数据
            initGrid();
            int i = -1;

            foreach (BillSelect oSelect in oList)
            {
                //投料
                if (oSelect.BillType == "376001")
                {
                    i++;
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";

                    /*投料过程中的关联数量即为入库单采购数量
                     */
                    DataSet ds = sql.RunProcReturn("select * from " + " where hmainid=" + oSelect.BillMainID + " and hsubid=" + oSelect.BillSubID, "h_v_Sc_CombingTechnicsBillList");
                    Sub_WriteInForm(ds.Tables[0], i);
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }
        /// <summary>
        /// Copies the first row of the query result into grid row i. Quantity and must-quantity
        /// both get the total minus the already-linked amount, so 100 and 30 give 70. The source
        /// IDs, type and number tie the line back to the selected bill.
        /// </summary>
        private void Sub_WriteInForm(System.Data.DataTable oTable, int i)
        {
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["纤维名称"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["纤维代码"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批号"].ToString();
            grdMain.Rows[i].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["总投量"]) - Pub_Class.ClsPub.isDoule(oTable.Rows[0]["关联数量"]);
            grdMain.Rows[i].Cells[HQtyMustCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["总投量"]) - Pub_Class.ClsPub.isDoule(oTable.Rows[0]["关联数量"]);
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
        }
        private void cmdHDeptID_Click_1(object sender, EventArgs e)
        {
            DAL.ClsK3_Department_View oDept = new DAL.ClsK3_Department_View();
            if (oDept.RefreshView())
            {
                txtHDeptID.Text = oDept.oModel.HName;
                txtHDeptID.Tag = oDept.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            if (oEmp.RefreshView())
            {
                txtHEmpID.Text = oEmp.oModel.HName;
                txtHEmpID.Tag = oEmp.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled whenever Xt_BaseBillFun.AllowEdit returns true for the current
            // column, given grdStatus and oSumGrid.
            int Col = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, Col))
            {
                e.Cancel = true;
            }
        }
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Totals are refreshed after each edit, and the KeyDown handler is removed. The grid
            // can reuse the same editing control for the next cell, and without the removal each
            // key would reach Sub_GridKey more than once.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors are hooked, which is where F7 lookups are typed.
            if (grdMain.CurrentCell != null && e.Control is
                   DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }
        private void EditingControl_KeyDown(object sender,
                    KeyEventArgs e)
        {
            // e.KeyValue is compared with (int)Keys.F7 inside Sub_GridKey, and the current row and
            // column pick the cells to fill.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index,
                grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling re-aligns the totals grid and keeps the current row indicator in view.
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.oSumGrid.DisplayCurRow();
        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // The template path comes from the picker in yl_Click. FetchRecord fills the detail
            // records and BeforePostRecord fills the header fields.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        #region "套打"
        private void ReportBeforePostRecord()
        {
            // Header fields are taken from the on-screen text, so the preview shows what is
            // displayed, whether or not it has been saved.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("内部单据号").AsString = txtHInnerBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        private void ReportFetchRecordByDataTable()
        {
            // Detail records come from grdMain through grdPrint, with HTagCol passed along with
            // them.
            BLL.Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, true, HTagCol);
        }
        #endregion
        private void yl_Click(object sender, EventArgs e)
        {
            // Opens the template picker for this bill. A preview is built only when the picker
            // reports Ok.
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == Pub_Class.ClsPub.Enum_OKTag.Ok)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            // On success the keeper box gets the employee name as Text and the ID as Tag. A
            // cancelled lookup empties the Text.
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            if (oEmp.RefreshView())
            {
                txtHKeeperID.Text = oEmp.oModel.HName;
                txtHKeeperID.Tag = oEmp.oModel.HItemID.ToString();
            }
            else
            {
                txtHKeeperID.Text = "";
            }
        }
        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            // This lookup fills txtHFManagerID, which Sub_SaveBill stores as HFManagerID.
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            if (oEmp.RefreshView())
            {
                txtHFManagerID.Text = oEmp.oModel.HName;
                txtHFManagerID.Tag = oEmp.oModel.HItemID.ToString();
            }
            else
            {
                txtHFManagerID.Text = "";
            }
        }
        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            // The chosen employee fills txtHManagerID, which is saved as HManagerID.
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            if (oEmp.RefreshView())
            {
                txtHManagerID.Text = oEmp.oModel.HName;
                txtHManagerID.Tag = oEmp.oModel.HItemID.ToString();
            }
            else
            {
                txtHManagerID.Text = "";
            }
        }
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            // The chosen warehouse fills the header box, which is saved as HSCWHID.
            DAL.ClsK3_Warehouse_View oWh = new DAL.ClsK3_Warehouse_View();
            if (oWh.RefreshView())
            {
                txtHWHID.Text = oWh.oModel.HName;
                txtHWHID.Tag = oWh.oModel.HItemID.ToString();
            }
            else
            {
                txtHWHID.Text = "";
            }
        }
        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            // This handler and the ones below reset a box's Tag to "0" when its text is erased, so
            // a cleared field saves as ID 0. txtHSecManagerID_TextChanged acts on txtHFManagerID.
            if (txtHKeeperID.Text.Trim() == "")
            {
                txtHKeeperID.Tag = "0";
            }
        }
        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            if (txtHFManagerID.Text.Trim() == "")
            {
                txtHFManagerID.Tag = "0";
            }
        }
        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            if (txtHManagerID.Text.Trim() == "")
            {
                txtHManagerID.Tag = "0";
            }
        }
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }
        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            if (txtHWHID.Text.Trim() == "")
            {
                txtHWHID.Tag = "0";
            }
        }

        /// <summary>
        /// Runs the h_p_Sc_TouLiao procedure with the two numbers appended, for example "exec
        /// h_p_Sc_TouLiao 15,3". Result row i goes to grid row i: column 0 as the material ID,
        /// whose number, name and model are looked up, and column 1 as the quantity. Rows whose
        /// material lookup fails keep the ID and quantity but no names.
        /// </summary>
        private void ll(long HPPBomID, int HQty)
        {
            DAL.ClsK3_Material_View oMater = new DAL.ClsK3_Material_View();
            SQLHelper.ClsCN sql = new SQLHelper.ClsCN();
            DataSet ds = sql.RunProcReturn("exec h_p_Sc_TouLiao " + HPPBomID + "," + HQty, "Xt_xtgnb");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HMaterIDCol].Value = ds.Tables[0].Rows[i][0];
                if (oMater.GetInfoByID(Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i][0])))
                {
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = oMater.omodel.HModel;

                }
                grdMain.Rows[i].Cells[HQtyCol].Value = ds.Tables[0].Rows[i][1];
            }
        }
        private void cmdHSupplyID_Click(object sender, EventArgs e)
        {
            // On success the supplier name and ID go to txtHSupplyID, and Sub_SaveBill reads the
            // Tag as HSupplyID.
            DAL.ClsK3_Supplier_View oSup = new DAL.ClsK3_Supplier_View();
            if (oSup.RefreshView())
            {
                txtHSupplyID.Text = oSup.oModel.HName;
                txtHSupplyID.Tag = oSup.oModel.HItemID.ToString();
            }
            else
            {
                txtHSupplyID.Text = "";
            }
        }
    }
}
