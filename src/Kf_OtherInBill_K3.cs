/*
 * Edits one other-inbound stock bill at a time, with a header group, a 37-column detail grid over
 * a summary grid, and audit labels along the bottom. BillStatus (Browse, Add or Edit) decides
 * through Sub_OperStatus which toolbar buttons and inputs work. BillOld holds the bill loaded from
 * the database, and BillNew is the one built for saving. After Load binds the grids, a one-shot
 * timer either shows BillOld's bill or starts a new one. Rows are filled by F7 lookups, by
 * spreading a quantity over stock places, or by a BOM expansion. Saving reads header Tags and row
 * cells back into BillNew.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DAL;
using DBUtility;
using Pub_Class;
using BLL;
using SQLHelper;
using grproLib;
namespace WarM
{
    public partial class Kf_OtherInBill_K3 : Form
    {
        /// <summary>
        /// Grid column indices. initGrid sets ColumnCount to 37, so every constant here must stay
        /// within 0 to 36. Each lookup field comes as an ID, code and name triple, and of each
        /// triple Sub_SaveBill reads back only the ID cell; the code and name cells are for
        /// display.
        /// </summary>
        public const short HTagCol = 0;               //表体行标志列
        public const short HSnoCol = 1;               //序号列
        public const short HMaterIDCol = 2;           //物料内码
        public const short HMaterNumberCol = 3;       //物料代码
        public const short HMaterNameCol = 4;         //物料名称
        public const short HMaterModelCol = 5;        //型号
        public const short HPropertyIDCol = 6;        //属性内码
        public const short HPropertyNumberCol = 7;    //属性代码
        public const short HPropertyNameCol = 8;      //属性名称
        public const short HUnitIDCol = 9;            //单位ID
        public const short HUnitNumberCol = 10;       //单位代码
        public const short HUnitNameCol = 11;         //单位
        public const short HBatchNoCol = 12;          //批号类
        public const short HSecUnitIDCol = 13;        //辅计量单位ID
        public const short HSecUnitNumberCol = 14;    //辅计量单位代码
        public const short HSecUnitNameCol = 15;      //辅计量单位
        public const short HSecUnitRateCol = 16;      //辅计量单位换算率
        /// <summary>
        /// Sub_SaveBill reads these two columns for both the main and the auxiliary quantity fields
        /// of a detail; the auxiliary quantity columns themselves are hidden and are not read.
        /// </summary>
        public const short HQtyMustCol = 17;          //应发数量
        public const short HQtyCol = 18;              //实发数量
        public const short HAuxQtyCol = 19;           //辅计量单位数量
        public const short HAuxQtyMustCol = 20;       //辅计量单位应发数量
        public const short HAuxPriceCol = 21;         //单价
        public const short HAuxPlanPriceCol = 22;     //计划单价
        public const short HAmountCol = 23;           //金额
        public const short HDCStockIDCol = 24;        //目标仓库ID
        public const short HDCStockNumberCol = 25;    //目标仓库代码
        public const short HDCStockNameCol = 26;      //目标仓库
        public const short HDCSPIDCol = 27;           //目标仓位ID
        public const short HDCSPNumberCol = 28;       //目标仓位代码
        public const short HDCSPNameCol = 29;         //目标仓位
        public const short HRemarkCol = 30;           //备注
        public const short HSourceInterIDCol = 31;    //源单主表内码
        public const short HSourceEntryIDCol = 32;    //源单子表内码
        public const short HSourceBillNoCol = 33;     //源单号
        public const short HSourceBillTypeCol = 34;   //源单类型
        /// <summary>
        /// Per-row decimal places. Both columns are passed to the material lookup, written by
        /// Sub_WriteInForm, and read by RowCount when it converts price and quantities. Both are
        /// hidden.
        /// </summary>
        public const short HQtyDecimalCol = 35;       //数量精度
        public const short HPriceDecimalCol = 36;     //价格精度
        /// <summary>
        /// ModName and ModCaption are handed to the print-template chooser in yl_Click. Load also
        /// sets ModCaption as the window title and the caption label.
        /// </summary>
        public const string ModName = "10";
        public const string ModCaption = "其他入库单";
        /// <summary>
        /// Replaced by Sub_AddBill and rebuilt from the screen on every save; its BillType is what
        /// a new bill number is generated for.
        /// </summary>
        public DAL.ClsKf_OtherInBill_K3 BillNew = new ClsKf_OtherInBill_K3();
        /// <summary>
        /// Set to true after every check, close, void, restore or successful save; nothing in this
        /// form sets it back to false.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// The bill loaded from the database. Its omodel.HInterID identifies the bill that every
        /// reload, check, close and void call acts on. Sub_First, Sub_Last and Sub_AddBill replace
        /// it with a fresh instance, while Sub_Prev and Sub_Next reuse it.
        /// </summary>
        public DAL.ClsKf_OtherInBill_K3 BillOld = new ClsKf_OtherInBill_K3();
        /// <summary>
        /// When HPPBomID is non-zero, Sub_AddBill pre-fills the grid by passing it and HQty to ll,
        /// so both must be set before a new bill is started.
        /// </summary>
        public long HPPBomID = 0;
        public int HQty = 0;
        /// <summary>
        /// Read by Sub_OperStatus, by the first timer tick and by Sub_SaveBill to pick its branch.
        /// Sub_OperStatus only reads it, so it has to be assigned before that call.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// Ties grdMain to grdSum. Load binds it to both grids and to HSnoCol, and it is then
        /// handed to the shared row, edit and summary helpers.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        public long KeyID = 0;
        /// <summary>
        /// True only in Add and Edit status, as set by Sub_OperStatus. Grid key handling, row
        /// change and cell leave return early while it is false, and it is passed to AllowEdit.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// The text editor the grid is currently showing, with EditingControl_KeyDown attached. Set
        /// in EditingControlShowing and cleared again in CellEndEdit.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        public Kf_OtherInBill_K3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the screen to an empty bill. Shared code clears the inputs in gbUp, the maker
        /// label takes the current user, the other audit labels are blanked, and initGrid rebuilds
        /// grdMain. Sub_ShowBill calls it before filling, so the previous screen does not mix with
        /// the loaded bill.
        /// </summary>
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp );            //清空表头数据
            //初始化数据:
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
            // initGrid sets the grid back to 37 columns and 50 rows, and headers and hidden
            // columns are applied again.
            initGrid();
        }

        //编辑单据
        private void Sub_EditBill()
        {
            // The bill is reloaded by its internal ID before the test, so the checked state tested
            // below comes from the database and not from the labels on screen.
            string sErr = "";
            if (!(BillOld.ShowBill(BillOld.omodel.HInterID, ref sErr)))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // Any non-empty checker name blocks editing; an empty string means the bill is
            // unchecked.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Edit status opens the header and grid through Sub_OperStatus. The bill number is
            // then disabled so an edit cannot renumber the bill.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        //删除单据
        private void Sub_DeleteBill()
        {
            MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }

        /// <summary>
        /// Stores grdMain's current column layout under this form's Name; mrlk_Click restores the
        /// default layout under the same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain,this.Name);
        }

        /// <summary>
        /// Row insertion and removal go through oSumGrid, the object Load bound to grdMain and
        /// grdSum.
        /// </summary>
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
            Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);
        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// Does nothing outside Add and Edit status. Otherwise it refreshes the summary grid and
        /// walks the row last left, which oSumGrid.OldCell records.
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
            }
        }

        /// <summary>
        /// Acts only while a bill is being added or edited. After the user confirms, Sub_First
        /// replaces the screen with the first stored bill, or with another new bill when none
        /// exists. Cancelling the prompt keeps the unsaved input. In Browse status nothing happens.
        /// </summary>
        private void Sub_AbandonBill()
        {
            //如果单据尚未保存,则放弃时自动调入第一笔单据:
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Add
                || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Draws a one-pixel gray line along the bottom edge of each audit value label on panel2,
        /// so the labels read as fill-in fields. For txtHMaker at (71, 13) with size 98×15, the
        /// line runs from (71, 28) to (169, 28).
        /// </summary>
        private void Kf_OtherInBill_K3_Paint(object sender, PaintEventArgs e)
        {
            //绘制下划线:
            Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Runs before the first timer tick. It sets the date to today and binds oSumGrid to
        /// grdMain, grdSum and the number column, which every later SetSumGrid call relies on.
        /// </summary>
        private void Kf_OtherInBill_K3_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = System.DateTime.Today;
            oSumGrid.NoCol = Kf_OtherInBill_K3.HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = Kf_OtherInBill_K3.ModCaption;
            this.lblCaption.Text = Kf_OtherInBill_K3.ModCaption;
        }

        //第一笔
        private void Sub_First()
        {
            // Status becomes Browse before loading, and a fresh BillOld is asked for the first
            // bill. When there is none, the form falls back to a new bill, so the screen ends up
            // either showing a bill or ready for input.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Browse;
            BillOld = new ClsKf_OtherInBill_K3();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        //上一笔
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Browse;
            // Moves relative to the number currently in txtHBillNo. When no earlier bill is found
            // the screen stays as it was, although BillStatus has already been set to Browse.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        //下一笔
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Browse;
            // Same as Sub_Prev but moves forward from the number in txtHBillNo; without a later
            // bill the screen is unchanged.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        //最后一笔
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Browse;
            // A fresh BillOld is asked for the last bill. Unlike Sub_First, finding none leaves
            // the screen untouched rather than starting a new bill.
            BillOld = new ClsKf_OtherInBill_K3();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        //审核单据
        private void Sub_CheckBill()
        {
            // On success the checker label takes the current user, and the check date is read from
            // BillOld.omodel after the call. Sub_OperStatus decides the buttons from the audit
            // labels, so the labels are filled before it runs.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHChecker.Text = ClsPub.CurUserName;
                this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        //反审核单据
        private void Sub_AbandonCheck()
        {
            // Clearing both check labels before Sub_OperStatus sends Browse into its unchecked
            // branch, which turns check, edit and delete back on.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHChecker.Text = "";
                this.txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        //关闭单据
        private void Sub_CloseBill()
        {
            // The close labels are filled before Sub_OperStatus, so Browse lands in its
            // checked-and-closed branch and only restore stays available.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHCloseMan.Text = ClsPub.CurUserName;
                this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        //恢复关闭
        private void Sub_Cancel()
        {
            // Blanking the close labels returns Browse to its checked-but-not-closed branch, where
            // uncheck and close are available again.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHCloseMan.Text = "";
                this.txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        //作废单据
        private void Sub_Cancelltion()
        {
            // A non-empty void label makes Sub_OperStatus disable every change to the bill and
            // show the voided stamp, whatever the check and close state.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHDeleteMan.Text = ClsPub.CurUserName;
                this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        //恢复作废单据
        private void Sub_AbandonCancelltion()
        {
            // Blanking the void labels lets Sub_OperStatus fall back to the check and close state
            // for the buttons.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHDeleteMan.Text = "";
                this.txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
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

        /// <summary>
        /// The first, previous, next and last handlers each pass straight to the matching Sub_
        /// navigation method.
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
            Close();
        }

        private void Kf_OtherInBill_K3_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables or disables the whole header group at once and colours the grid, using EditColor
        /// while input is allowed and ViewColor while browsing.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled == true)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;    //不能录入表头信息
                this.grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        /// <summary>
        /// Turns the bill on screen into a new one. Header and grid contents are kept, status
        /// becomes Add, a fresh number is generated, and the audit labels restart with the current
        /// user and the server date. BillOld is not replaced, so its HInterID is what Sub_AllowSave
        /// passes to the duplicate-number check.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Add;
            Sub_OperStatus();
            //增加单据编码的处理
            ClsCNK3 oCnk3 = new ClsCNK3();
            txtHBillNo.Text = DBUtility.Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, oCnk3);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = ClsPub.GetServerDate();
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
        /// The designer enables timer1 with its default interval, so this runs once shortly after
        /// Load and then switches the timer off. Browse status shows the bill BillOld already
        /// identifies; any other status starts a new bill. To open an existing bill, BillStatus and
        /// BillOld.omodel.HInterID must be set before this tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // The summary grid is refreshed last because the grid has been filled by this point.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Saves the column layout under the form's Name, as the save-width button does.
        /// </summary>
        private void Kf_OtherInBill_K3_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus =Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Add;
            Xt_BaseBillFun.SaveGrid(grdMain,this.Name);
        }

        //单据新增
        private void Sub_AddBill()
        {
            // Both bill objects are replaced so no ID from an earlier bill carries into the new
            // one. The bill number is generated after Sub_ClearBill, because clearing gbUp would
            // otherwise wipe it.
            BillNew = new DAL.ClsKf_OtherInBill_K3();
            BillOld = new ClsKf_OtherInBill_K3();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Add;
            Sub_OperStatus();
            Sub_ClearBill();
            //增加单据编码的处理
            ClsCNK3 oCnk3 = new ClsCNK3();
            txtHBillNo.Text = DBUtility.Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, oCnk3);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            // With a BOM ID set by the opener, ll writes the BOM expansion into the rows that
            // Sub_ClearBill just laid out.
            if (HPPBomID != 0)
            {
                ll(HPPBomID, HQty);
            }
        }

        //操作界面状态,增加,修改,审核,关闭
        public void Sub_OperStatus()
        {
            // Sets every toolbar button's Enabled flag, the header lock, the grid colour,
            // grdStatus and the status stamp from BillStatus and, in Browse, from the audit
            // labels. The designer hides the check, uncheck, close, restore, void, normal and copy
            // buttons, so their flags only matter once those buttons are made visible.
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Browse:                                  //浏览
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
                    // Browse splits three ways on the labels. With no checker the bill can be
                    // checked, edited or deleted. When it is checked but not closed, uncheck and
                    // close are allowed and the checked stamp shows. When it is checked and
                    // closed, only restore is allowed and the closed stamp shows.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        this.pic1.Visible = true;
                        // The stamp picture is loaded from the Pic folder under ClsPub.AppPath
                        // each time this branch runs.
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + @"/Pic/Checked.jpg");
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + @"/Pic/Closed.jpg");
                    }
                    //作废通用
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else
                    {
                        // A voided bill overrides the branch above. Everything that changes the
                        // bill is switched off, restore-from-void stays on, and the voided stamp
                        // replaces any other stamp.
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
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + @"/Pic/Deleted.jpg");
                    }
                    // Browse always locks the header and grid input, whatever the audit labels
                    // say.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add enables row editing, save and abandon, and disables check, close, void, copy
                // and navigation-free buttons until the bill is saved or abandoned.
                case Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Add:         //增加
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
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
                // Edit uses exactly the same button set and input state as Add.
                case Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Edit:        //编辑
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
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
                default:
                    break;
            }
        }

        //显示单据信息
        public void Sub_ShowBill()
        {
            // Reloads BillOld from the database by its HInterID and clears the screen. It then
            // resolves every stored ID to a display name through the lookup views, keeping each ID
            // in the input's Tag. It ends with Sub_OperStatus, so the buttons follow the audit
            // labels just written.
            DAL.ClsK3_Employee_View oK3Emp = new DAL.ClsK3_Employee_View();
            DAL.ClsK3_Employee_View oK3Emp1 = new DAL.ClsK3_Employee_View();
            DAL.ClsK3_Employee_View oK3Emp2 = new DAL.ClsK3_Employee_View();
            DAL.ClsK3_Employee_View oK3Emp3 = new DAL.ClsK3_Employee_View();
            DAL.ClsK3_Department_View oK3Dept = new DAL.ClsK3_Department_View();
            DAL.ClsK3_Warehouse_View oK3Wh = new DAL.ClsK3_Warehouse_View();
            DAL.ClsK3_Supplier_View oK3Sup=new DAL.ClsK3_Supplier_View();
            DAL.ClsK3_Property_View oK3Pro = new DAL.ClsK3_Property_View();
            DAL.ClsK3_StockPlace_View oK3SP = new DAL.ClsK3_StockPlace_View();
            // A failed reload only shows the reason and leaves the screen as it was.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            // Each header lookup puts the name in Text and the found ID in Tag. A failed lookup
            // blanks Text only and leaves Tag to the box's TextChanged handler, which txtHSupplyID
            // does not have.
            if (oK3Dept.GetInfoByID(BillOld.omodel.HDeptID) == true)
            {
                txtHDeptID.Tag = oK3Dept.omodel.HItemID.ToString().Trim();
                txtHDeptID.Text = oK3Dept.omodel.HName;
            }
            else
            {
                txtHDeptID.Text = "";
            }
            if (oK3Sup.GetInfoByID(BillOld.omodel.HSupplyID) == true)
            {
                txtHSupplyID.Tag = oK3Sup.omodel.HItemID.ToString().Trim();
                txtHSupplyID.Text = oK3Sup.omodel.HName;
            }
            else
            {
                txtHSupplyID.Text = "";
            }
            // The header warehouse comes from the bill's HSCWHID. oK3Wh is reused below for each
            // row's target warehouse.
            if (oK3Wh.GetInfoByID(BillOld.omodel.HSCWHID) == true)
            {
                txtHWHID.Text = oK3Wh.omodel.HName;
                txtHWHID.Tag = oK3Wh.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHWHID.Text = "";
            }
            if (oK3Emp.GetInfoByID(BillOld.omodel.HEmpID) == true)
            {
                txtHEmpID.Text = oK3Emp.omodel.HName;
                txtHEmpID.Tag = oK3Emp.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHEmpID.Text = "";
            }
            if (oK3Emp1.GetInfoByID(BillOld.omodel.HManagerID) == true)
            {
                txtHManagerID.Text = oK3Emp1.omodel.HName;
                txtHManagerID.Tag = oK3Emp1.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHManagerID.Text = "";
            }
            if (oK3Emp2.GetInfoByID(BillOld.omodel.HFManagerID) == true)
            {
                txtHFManagerID.Text = oK3Emp2.omodel.HName;
                txtHFManagerID.Tag = oK3Emp2.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHFManagerID.Text = "";
            }
            // The keeper box is filled from HSManagerID, the same field Sub_SaveBill writes from
            // txtHKeeperID.
            if (oK3Emp3.GetInfoByID(BillOld.omodel.HSManagerID) == true)
            {
                txtHKeeperID.Text = oK3Emp3.omodel.HName;
                txtHKeeperID.Tag = oK3Emp3.omodel.HItemID.ToString().Trim();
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

            //表体信息
            DAL.ClsK3_Material_View ov_Mater = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View ov_Unit = new DAL.ClsK3_Unit_View();
            DAL.ClsK3_Unit_View ov_SecUnit = new DAL.ClsK3_Unit_View();
            int i = 0;
            // Rows are filled from index 0 in DetailColl order. A row is appended whenever the
            // index reaches the last row, so one spare row stays below the details. With 60
            // details the grid grows from 50 to 61 rows.
            foreach (Model.ClsKf_OtherInBillSub_K3 oSub in BillOld.DetailColl)
            {
                if (i >= this.grdMain.RowCount - 1)
                {
                    this.grdMain.Rows.Add();
                }
                // The "*" tag marks the row as holding data; HTagCol is also the column passed to
                // the print routine.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";                          //表体标志
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();              //物料ID
                if (ov_Mater.GetInfoByID(oSub.HMaterID) == true)
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = ov_Mater.omodel.HNumber;   //代码
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = ov_Mater.omodel.HName;     //名称
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = ov_Mater.omodel.HModel;    //型号
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";          //代码
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";            //名称
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
                grdMain.Rows[i].Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                if (ov_Unit.GetInfoByID(oSub.HUnitID) == true)
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = ov_Unit.omodel.HNumber; //代码
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = ov_Unit.omodel.HName;   //名称
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";             //代码
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";              //名称
                }
                //仓库
                grdMain.Rows[i].Cells[HDCStockIDCol].Value = oSub.HDCStockID.ToString();
                if (oK3Wh.GetInfoByID(oSub.HDCStockID) == true)
                {
                    grdMain.Rows[i].Cells[HDCStockNumberCol].Value = oK3Wh.omodel.HNumber; //代码
                    grdMain.Rows[i].Cells[HDCStockNameCol].Value = oK3Wh.omodel.HName;   //名称
                }
                else
                {
                    grdMain.Rows[i].Cells[HDCStockNumberCol].Value = "";             //代码
                    grdMain.Rows[i].Cells[HDCStockNameCol].Value = "";              //名称
                }

                grdMain.Rows[i].Cells[HSecUnitIDCol].Value = oSub.HSecUnitID.ToString();
                if (ov_SecUnit.GetInfoByID(oSub.HSecUnitID) == true)
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = ov_SecUnit.omodel.HNumber; //代码
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = ov_SecUnit.omodel.HName;   //名称
                }
                else
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = "";             //代码
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = "";              //名称
                }
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = oSub.HPropertyID.ToString();
                if (oK3Pro.GetInfoByID(oSub.HPropertyID) == true)
                {
                    grdMain.Rows[i].Cells[HPropertyNumberCol].Value = oK3Pro.omodel.HNumber; //代码
                    grdMain.Rows[i].Cells[HPropertyNameCol].Value = oK3Pro.omodel.HName;   //名称
                }
                else
                {
                    grdMain.Rows[i].Cells[HPropertyNumberCol].Value = "";             //代码
                    grdMain.Rows[i].Cells[HPropertyNameCol].Value = "";              //名称
                }
                //根据仓位内码查找仓位代码和仓位名称。
                grdMain.Rows[i].Cells[HDCSPIDCol].Value = oSub.HDCSPID.ToString();
                // The place ID cell is overwritten with the ID the view returns, or set to 0 when
                // the place is not found, so an unresolved place reads as ID 0 at save time.
                if (oK3SP.GetInfoByID(oSub.HDCSPID) == true)
                {
                    grdMain.Rows[i].Cells[HDCSPIDCol].Value = oK3SP.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDCSPNumberCol].Value = oK3SP.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDCSPNameCol].Value = oK3SP.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDCSPIDCol].Value = 0;             //代码
                    grdMain.Rows[i].Cells[HDCSPNumberCol].Value = "";             //代码
                    grdMain.Rows[i].Cells[HDCSPNameCol].Value = "";              //名称
                }

                // Prices, quantities and amounts are copied as stored; RowCount is not run here.
                grdMain.Rows[i].Cells[HBatchNoCol].Value = oSub.HBatchNo;
                grdMain.Rows[i].Cells[HSecUnitRateCol].Value = oSub.HSecUnitRate.ToString().Trim();
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HAuxPriceCol].Value = oSub.HAuxprice.ToString();
                grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                grdMain.Rows[i].Cells[HQtyMustCol].Value = oSub.HQtyMust.ToString();
                grdMain.Rows[i].Cells[HAmountCol].Value = oSub.HAmount.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType.Trim();
                i++;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        //保存数据合法性检查
        private bool Sub_AllowSave()
        {
            // Department, keeper and acceptance person are required. Their IDs live in each box's
            // Tag, and 0 means none is chosen. Warehouse, supplier, salesman and manager are not
            // checked here.
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHFManagerID.Tag) == 0)
            {
                MessageBox.Show("验收没有选择！", "提示");
                return false;
            }
            // Besides the number, the duplicate test is given the current status and BillOld's
            // HInterID.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, this.BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            // At least one row must have a material ID; empty rows anywhere else are allowed and
            // skipped at save.
            bool OKTag = false;
            for (int i = 0; i < this.grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    OKTag = true;
                    break;
                }
            }
            if (OKTag == false)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;
        }

        //保存单据
        private bool Sub_SaveBill()
        {
            // Validates the input, builds a fresh BillNew from the header and grid, and calls
            // AddBill. Only Add status reaches the database; any other status shows a message and
            // returns false. On success the saved bill is reloaded in Browse status through
            // Sub_ShowBill.
            Model.ClsKf_OtherInBillSub_K3 oSub = new Model.ClsKf_OtherInBillSub_K3();
            this.label1.Focus();
            BillNew = new ClsKf_OtherInBill_K3();
            if (Sub_AllowSave() == false)
            {
                return false;
            }
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            // Year and period are taken from the bill date.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            // HPeriod is the calendar month, from 1 to 12, so a bill dated in March is period 3.
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            // Header IDs come from the Tags, not the visible names; an optional box left unset is
            // stored as 0.
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HSCWHID = ClsPub.isLong(txtHWHID.Tag);
            BillNew.omodel.HSManagerID = ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HSupplyID = ClsPub.isLong(txtHSupplyID.Tag);
            BillNew.omodel.HFManagerID = ClsPub.isLong(txtHFManagerID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            BillNew.DetailColl = new List<Model.ClsKf_OtherInBillSub_K3>();
            // Each grid row with a non-zero material ID becomes one detail. Rows without one are
            // skipped silently, even when other cells hold values.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    oSub = new Model.ClsKf_OtherInBillSub_K3();
                    // HEntryID is the grid position plus one, not a running count, so details from
                    // rows 0 and 3 get entry IDs 1 and 4.
                    oSub.HEntryID = i + 1;

                    // The first row that fails a check aborts the whole save, showing its 1-based
                    // row number; no detail is sent.
                    if (BLL.ClsCheckGridView.Fun_CheckQty(grdMain, HQtyCol, i) == false)
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行,数量小于等于0！不允许保存");
                        return false;
                    }
                    if (BLL.ClsCheckGridView.Fun_CheckUnit(grdMain, HUnitIDCol, i) == false)
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行,计量单位为空！不允许保存");
                        return false;
                    }
                    if (BLL.ClsCheckGridView.Fun_CheckWareHouse(grdMain, HDCStockIDCol, i) == false)
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行,仓库为空！不允许保存");
                        return false;
                    }
                    if (BLL.ClsCheckGridView.Fun_CheckStockPlace(grdMain, HDCSPIDCol, i) == false)
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行,仓位为空！不允许保存");
                        return false;
                    }

                    oSub.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);            //物料ID
                    oSub.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);        //属性
                    oSub.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value); //单位
                    oSub.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);//辅助计量单位
                    oSub.HSecUnitRate = ClsPub.isDoule(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    oSub.HDCStockID = ClsPub.isLong(grdMain.Rows[i].Cells[HDCStockIDCol].Value);         //目标仓库
                    oSub.HDCSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HDCSPIDCol].Value);     //目标仓位
                    oSub.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    oSub.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oSub.HAuxqty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    oSub.HAuxQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oSub.HAmount = ClsPub.isDoule(grdMain.Rows[i].Cells[HAmountCol].Value);
                    oSub.HAuxprice = ClsPub.isDoule(grdMain.Rows[i].Cells[HAuxPriceCol].Value);
                    oSub.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    oSub.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oSub.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oSub.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    BillNew.DetailColl.Add(oSub);
                }
            }
            bool GetTag;
            // Only a new bill is written. For any other status the message directs the user
            // elsewhere, and nothing is saved.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Add)
            {
                GetTag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);        //保存单据
            }
            else
            {
                MessageBox.Show("请到金蝶中修改单据");
                return false;
            }
            if (GetTag == true)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Add)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Browse;
                    // BillOld takes the ID held by BillNew after AddBill, so Sub_ShowBill reloads
                    // the bill just stored.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();                                         //显示单据
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Edit)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.enumStatus_Browse;
                }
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
        /// Sizes grdMain to the 37 columns the constants address and to 50 rows, and lets shared
        /// code apply the stored layout for this form's Name. It then sets the headers and hides
        /// the ID and helper columns. Changing the column constants means changing ColumnCount here
        /// too.
        /// </summary>
        private void initGrid()
        {
            this.grdMain.ColumnCount = 37;
            this.grdMain.RowCount = 50;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[Kf_OtherInBill_K3.HSnoCol].HeaderText = "序号";
            grdMain.Columns[Kf_OtherInBill_K3.HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[Kf_OtherInBill_K3.HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[Kf_OtherInBill_K3.HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[Kf_OtherInBill_K3.HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[Kf_OtherInBill_K3.HPropertyNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[Kf_OtherInBill_K3.HPropertyNameCol].HeaderText = "辅助属性名称";
            grdMain.Columns[Kf_OtherInBill_K3.HBatchNoCol].HeaderText = "批号";
            grdMain.Columns[Kf_OtherInBill_K3.HAmountCol].HeaderText = "金额";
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
            grdMain.Columns[HDCSPIDCol].HeaderText = "仓位ID";
            grdMain.Columns[HDCSPNumberCol].HeaderText = "仓位代码";
            grdMain.Columns[HDCSPNameCol].HeaderText = "仓位名称";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            //设置列不可见
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HDCStockIDCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HDCSPIDCol].Visible = false;
            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HAuxQtyCol].Visible = false;
            grdMain.Columns[HAuxQtyMustCol].Visible = false;
            grdMain.Columns[HAuxPlanPriceCol].Visible = false;
            grdMain.Columns[HSecUnitNumberCol].Visible = false;
            grdMain.Columns[HSecUnitNameCol].Visible = false;
            grdMain.Columns[HSecUnitRateCol].Visible = false;
            grdMain.Columns[HQtyDecimalCol].Visible = false;
            grdMain.Columns[HPriceDecimalCol].Visible = false;
            // Both settings are comma-separated column indices for the summary setup. The first
            // expands to "30,25,28,3,21,23" and the second to "23,21,18".
            string sSetringsSum, sSetringsAvg;
            //设置列是否具有汇总功能
            sSetringsSum = HRemarkCol.ToString() + "," + HDCStockNumberCol.ToString() + "," +
                HDCSPNumberCol.ToString() + "," + HMaterNumberCol.ToString() + "," +
                HAuxPriceCol.ToString() + "," + HAmountCol.ToString();

            sSetringsAvg = HAmountCol.ToString() + "," + HAuxPriceCol.ToString() + "," + HQtyCol.ToString();
            Xt_BaseBillFun.initGridLast(sSetringsSum, sSetringsAvg, oSumGrid);
        }

        //重新计算
        private void RowCount(int sRow, int sTag)
        {
            // Tag 0 converts price and both quantities with the precision held in the row's
            // decimal columns, then sets amount to price × quantity at 2 places; price 2.5 and
            // quantity 4 give amount 10. Tag 1 derives price as amount ÷ quantity, so amount 10
            // and quantity 4 give 2.5. A zero quantity gives price 0 instead of dividing.
            if (sTag == 0)
            {
                grdMain.Rows[sRow].Cells[HAuxPriceCol].Value = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HAuxPriceCol].Value, ClsPub.isInt(grdMain.Rows[sRow].Cells[HPriceDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HQtyCol].Value = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value, ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HQtyMustCol].Value = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyMustCol].Value, ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
                double dSum = 0;
                dSum = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HAuxPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HAmountCol].Value = ClsPub.isDoule(dSum, 2);
            }
            else if (sTag == 1)
            {
                double dPrice = 0;
                if (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value) != 0)
                {
                    dPrice = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HAmountCol].Value) / ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                }
                else
                {
                    dPrice = 0;
                }
                grdMain.Rows[sRow].Cells[HAuxPriceCol].Value = ClsPub.isDoule(dPrice, ClsPub.isInt(grdMain.Rows[sRow].Cells[HPriceDecimalCol].Value));
            }
        }

        /// <summary>
        /// Opens the department picker filtered by the text already typed. Picking one sets the
        /// name and the ID Tag. Cancelling blanks the name, and TextChanged then resets the Tag to
        /// "0".
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Department_View oDept = new DAL.ClsK3_Department_View();
            oDept.WherePart = txtHDeptID.Text.Trim();
            if (oDept.RefreshView() == true)
            {
                txtHDeptID.Text = oDept.oModel.HName;
                txtHDeptID.Tag = oDept.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        /// <summary>
        /// Keeps Tag in step with Text: a blank name means department ID 0, which Sub_AllowSave
        /// rejects.
        /// </summary>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }

        /// <summary>
        /// Returns false for the material ID and unit ID columns. For any other column it marks the
        /// row with "*", clears oSumGrid.EditStatus and returns true.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int iRow = oCell.Row, iCol = oCell.Col;
            if (iCol == HMaterIDCol)     //物料
            {
                return false;

            }
            if (iCol == HUnitIDCol)     //计量单位
            {
                return false;

            }

            grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// A row counts as empty by its material ID column alone.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        /// <summary>
        /// Returns true for any row; the loop only sets oCell to each cell of the row in turn.
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            int i;
            for (i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }

        /// <summary>
        /// Handles keys typed into a grid cell editor; only F7 does anything. It opens the lookup
        /// that matches the column and writes ID, code and name into the row. Each branch ends by
        /// putting the code into the editor, because the grid stores the editor's text in the cell
        /// when editing ends and would otherwise replace the looked-up code with what was typed.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsK3_Unit_View dalUnit = new DAL.ClsK3_Unit_View();
            DAL.ClsK3_Warehouse_View dalWh = new DAL.ClsK3_Warehouse_View();
            DAL.ClsK3_Property_View dalPro = new DAL.ClsK3_Property_View();
            Kf_EditQty frmEit = new Kf_EditQty();
            // In Browse status every key is ignored; otherwise EditStatus is raised before any
            // lookup runs.
            if (grdStatus == false)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // F7 opens a lookup for the column being edited. Other keys fall through with no
                // effect.
                case (int)Keys.F7: //F7--选择
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            // Material lookup needs the header warehouse first, because the
                            // quantity split in Sub_SetMaterAndBatch searches stock places in that warehouse.
                            if (ClsPub.isLong(txtHWHID.Tag) == 0)
                            {
                                MessageBox.Show("请先选择仓库！");
                                return;
                            }
                            // The material picker fills this row's ID, code, name, model, unit and
                            // decimal columns. The quantity dialog then shows that material.
                            BLL.ClsBaseSelect_K3.SetGridByMater_K3(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol,HQtyDecimalCol,HPriceDecimalCol);
                            frmEit.txtHMaterNumber.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            frmEit.txtHMaterName.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNameCol].Value);
                            frmEit.txtHMaterModel.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterModelCol].Value);
                            frmEit.txtHMaterUnit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNameCol].Value);
                            frmEit.ShowDialog();
                            // Confirming the dialog spreads its quantity over stock places from
                            // this row onward. Cancelling leaves the material with quantity 1.
                            if (frmEit.bOK)
                            {
                                Sub_SetMaterAndBatch(ClsPub.isDoule(frmEit.txtHQty.Text), ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value), ClsPub.isLong(txtHWHID.Tag), sRow);
                                // Reads the place ID back from row sRow only, so rows added by the
                                // split in Sub_SetMaterAndBatch get no warehouse from this call.
                                Sub_SetStockByStockPlace(ClsPub.isLong(grdMain.Rows[sRow].Cells[HDCSPIDCol].Value), sRow, "DC");
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                            }
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            // Unit picker with no filter. A cancelled pick sets unit ID 0 with
                            // blank code and name, which then fails the unit check at save.
                            dalUnit.WherePart = "";
                            if (dalUnit.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = dalUnit.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = dalUnit.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = dalUnit.oModel.HName;
                                oEdit.Text = dalUnit.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                            }
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HDCStockNumberCol:
                            // Target warehouse picker with no filter. A cancelled pick clears the
                            // row's warehouse to ID 0, and Fun_CheckWareHouse is run on that
                            // column at save.
                            dalWh.WherePart = "";
                            if (dalWh.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HDCStockIDCol].Value = dalWh.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HDCStockNumberCol].Value = dalWh.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HDCStockNameCol].Value = dalWh.oModel.HName;
                                oEdit.Text = dalWh.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HDCStockIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HDCStockNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HDCStockNameCol].Value = "";
                            }
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HDCStockNumberCol].Value);
                            break;
                        case HSecUnitNumberCol:
                            // The auxiliary unit uses the same unit picker, but writes to the
                            // secondary unit columns, which initGrid hides.
                            dalUnit.WherePart = "";
                            if (dalUnit.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HSecUnitIDCol].Value = dalUnit.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value = dalUnit.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSecUnitNameCol].Value = dalUnit.oModel.HName;
                                oEdit.Text = dalUnit.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSecUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSecUnitNameCol].Value = "";
                                oEdit.Text = "";
                            }
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                        case HDCSPNumberCol:
                            // The stock place picker is filtered by this row's material, and the
                            // target warehouse is then derived from the chosen place.
                            BLL.ClsBaseSelect_K3.SetGridByStockPlace_K3(grdMain, sRow, ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value), HDCSPIDCol, HDCSPNumberCol, HDCSPNameCol);
                            Sub_SetStockByStockPlace(ClsPub.isLong(grdMain.Rows[sRow].Cells[HDCSPIDCol].Value), sRow, "DC");
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HDCSPNumberCol].Value);
                            break;
                        case HPropertyNumberCol:
                            // Property picker with no filter; cancelling clears the property to ID
                            // 0 and blank code and name.
                            dalPro.WherePart = "";
                            if (dalPro.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = dalPro.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = dalPro.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = dalPro.oModel.HName;
                                oEdit.Text = dalPro.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";

                            }
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        
        //根据物料ID及总数量,获取总批次,数量
        private void Sub_SetMaterAndBatch(double dSumQty, long HMaterID, long HWhID, int cRow)
        {
            // Spreads dSumQty of one material over the stock places the procedure returns for the
            // header warehouse, filling rows cRow, cRow+1 and so on. Each result row gives a place
            // (FSPID, fnumber, fname) and its capacity HQty, less what the grid already put there.
            // Example: with 120 wanted and places holding 50 and 100, row cRow gets 50 and row
            // cRow+1 gets 70. If the places held only 50 and 30, the rows get 50 and 30 and 40 is
            // reported as left over.
            ClsCN oCn = new ClsCN();
            DataSet Ds;
            double dTemp = 0;
            int intRow = 0;
            string sSPID="";
       
            // The first argument is the empty sSPID, so the procedure receives '' followed by the
            // material ID and warehouse ID.
            Ds = oCn.RunProcReturn("exec h_p_K3_GetStockPlaceByStock '"+sSPID.ToString()+"',"+HMaterID.ToString()+"," + HWhID.ToString(), "gy_czygl");
            // With no place at all, the method stops before any row is touched.
            if (Ds == null || Ds.Tables[0].Rows.Count == 0) //没有效数据
            {
                MessageBox.Show("没有找到可放置的仓位！");
                return;
            }
            bool bOk;
            bOk = false;

            for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
            {
                // dTemp totals what grid rows of any material already hold at place i. With
                // capacity 50 and rows of 20 and 10 there, dTemp becomes 30 and 20 is left. A row
                // whose quantity meets or exceeds what remains sets dTemp to the full capacity,
                // and the place counts as full.
                dTemp = 0;
                if (bOk == false)
                {
                    for (int j = 0; j < grdMain.RowCount; j++)  // '总数量小于当前数量
                    {
                        if (ClsPub.isLong(grdMain.Rows[j].Cells[HMaterIDCol].Value) != 0 && ClsPub.isDoule(Ds.Tables[0].Rows[i]["HQty"]) > 0
                            && ClsPub.isLong(grdMain.Rows[j].Cells[HDCSPIDCol].Value) == ClsPub.isLong(Ds.Tables[0].Rows[i]["FSPID"]))
                        {
                            if ((ClsPub.isDoule(Ds.Tables[0].Rows[i]["HQty"]) - dTemp) > ClsPub.isDoule(grdMain.Rows[j].Cells[HQtyCol].Value))
                            {
                                dTemp = dTemp + ClsPub.isDoule(grdMain.Rows[j].Cells[HQtyCol].Value);
                            }
                            else
                            {
                                dTemp = ClsPub.isDoule(Ds.Tables[0].Rows[i]["HQty"]);
                                break;
                            }
                        }
                        // bOk is set only on the last iteration, so a break out of this loop leaves
                        // bOk false and the next stock place is scanned again.
                        if (j == grdMain.RowCount - 1)
                        {
                            bOk = true;
                        }
                    }
                }

                // The remaining capacity replaces HQty in the result table; isLong on that value
                // decides whether anything is left to use.
                Ds.Tables[0].Rows[i]["HQty"] = ClsPub.isDoule(Ds.Tables[0].Rows[i]["HQty"]) - dTemp;  // 计算数量
                if (ClsPub.isLong(Ds.Tables[0].Rows[i]["HQty"]) > 0)  // 是否已取完
                {
                    if (dSumQty >= 0)
                    {
                        // When the rest fits, this row takes it, SetMaterInfo fills its material
                        // and unit, and the method returns without the leftover message.
                        if (dSumQty <= ClsPub.isDoule(Ds.Tables[0].Rows[i]["HQty"]))
                        {
                            grdMain.Rows[cRow + intRow].Cells[HQtyCol].Value = ClsPub.isDoule(dSumQty, 2);
                            grdMain.Rows[cRow + intRow].Cells[HMaterIDCol].Value = HMaterID;
                            grdMain.Rows[cRow + intRow].Cells[HBatchNoCol].Value = BLL.ClsK3Pub_BLL.Fun_GetBatchNo_K3(HMaterID, ClsPub.VersionNum);
                            grdMain.Rows[cRow + intRow].Cells[HDCSPIDCol].Value = Ds.Tables[0].Rows[i]["FSPID"];
                            grdMain.Rows[cRow + intRow].Cells[HDCSPNumberCol].Value = Ds.Tables[0].Rows[i]["fnumber"];
                            grdMain.Rows[cRow + intRow].Cells[HDCSPNameCol].Value = Ds.Tables[0].Rows[i]["fname"];
                            SetMaterInfo(cRow + intRow);
                            return;
                        }
                        else
                        {
                            // Otherwise the row takes the place's whole remainder, dSumQty drops
                            // by that amount, and a row is appended at the end of the grid before
                            // the next place is tried.
                            grdMain.Rows[cRow + intRow].Cells[HQtyCol].Value = ClsPub.isDoule(Ds.Tables[0].Rows[i]["HQty"], 2);
                            dSumQty = dSumQty - ClsPub.isDoule(Ds.Tables[0].Rows[i]["HQty"]);
                            grdMain.Rows[cRow + intRow].Cells[HMaterIDCol].Value = HMaterID;
                            grdMain.Rows[cRow + intRow].Cells[HBatchNoCol].Value = BLL.ClsK3Pub_BLL.Fun_GetBatchNo_K3(HMaterID, ClsPub.VersionNum);
                            grdMain.Rows[cRow + intRow].Cells[HDCSPIDCol].Value = Ds.Tables[0].Rows[i]["FSPID"];
                            grdMain.Rows[cRow + intRow].Cells[HDCSPNumberCol].Value = Ds.Tables[0].Rows[i]["fnumber"];
                            grdMain.Rows[cRow + intRow].Cells[HDCSPNameCol].Value = Ds.Tables[0].Rows[i]["fname"];
                            SetMaterInfo(cRow + intRow);
                            grdMain.Rows.Add();
                        }
                    }
                    // intRow advances only for places that still have capacity, so a full place
                    // uses no grid row.
                    intRow = intRow + 1;
                }

            }
            // The message shows whatever quantity is still unplaced after every place has been
            // tried.
            if (dSumQty > 0)
            {
                MessageBox.Show("没有找到可放置的仓位，剩余数量：" + dSumQty.ToString(), "提示");
            }
        }
        //根据仓位取仓库
        private void Sub_SetStockByStockPlace(long HSPID, int cRow, string sType)
        {
            // Looks up the warehouse that owns stock place HSPID. Values from the first result row
            // (FItemID, FNumber, FName) go into row cRow's target warehouse cells. Only sType "DC"
            // writes anything. An empty result shows a message and leaves the row unchanged.
            ClsCN oCn = new ClsCN();
            DataSet Ds;
            Ds = oCn.RunProcReturn("exec h_p_K3_GetStockByStockPlace " + HSPID.ToString(), "gy_czygl");
            if (Ds == null || Ds.Tables[0].Rows.Count == 0) //没有效数据
            {
                MessageBox.Show("没有找到仓库！");
                return;
            }
            if (sType == "DC")
            {
                grdMain.Rows[cRow].Cells[HDCStockIDCol].Value = Ds.Tables[0].Rows[0]["FItemID"];
                grdMain.Rows[cRow].Cells[HDCStockNumberCol].Value = Ds.Tables[0].Rows[0]["FNumber"];
                grdMain.Rows[cRow].Cells[HDCStockNameCol].Value = Ds.Tables[0].Rows[0]["FName"];
            }
        }

        //设置物料细部信息
        private void SetMaterInfo(int i)
        {
            // Refills row i's code, name and model from the material ID already in the row, and
            // sets the unit to the material's own unit. An unknown material resets the material
            // and unit IDs to "0" and blanks their names, so the row has material ID 0 when saved.
            DAL.ClsK3_Material_View omv = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View ouv = new DAL.ClsK3_Unit_View();
            if (omv.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value)))
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = omv.omodel.HItemID.ToString();
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = omv.omodel.HNumber;
                grdMain.Rows[i].Cells[HMaterNameCol].Value = omv.omodel.HName;
                grdMain.Rows[i].Cells[HMaterModelCol].Value = omv.omodel.HModel;
                if (ouv.GetInfoByID(omv.omodel.HUnitID))
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = ouv.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = ouv.omodel.HName;
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = ouv.omodel.HItemID.ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
            }
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the grid from selected source lines. Only selections of type "376001" are used;
        /// each is read from the source view by its main and sub ID and written to the next row
        /// from 0. oSumGrid.Changelock stays true during the fill and is released before the
        /// summary grid refreshes.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet Ds;
            ClsCN oCn = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (DBUtility.BillSelect oSelect in oList)
            {
                // i counts only the selections that add a row, so it is the index of that row.
                if (oSelect.BillType == "376001") //梳理技术
                {
                    i++;
                    // Each used selection also appends a row at the end, so the grid grows by one
                    // row per selection beyond the 50 that initGrid set.
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    // Sub_WriteInForm reads row 0 of this result, so the view must return a row
                    // for each selected main and sub ID.
                    Ds = oCn.RunProcReturn("select * from h_v_Sc_CombingTechnicsBillList where hmainid=" + ClsPub.isLong(oSelect.BillMainID).ToString() + " and hsubid=" + ClsPub.isLong(oSelect.BillSubID).ToString(), "h_v_Sc_CombingTechnicsBillList");
                    Sub_WriteInForm(Ds.Tables[0], i);
                }
            }

            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Copies row 0 of a source result into grid row i: material, unit, batch, decimals, and
        /// the source bill's IDs, type and number. Quantity and must-quantity both take total input
        /// minus the linked quantity, for example 100 − 30 = 70. RowCount then computes the amount
        /// from the row's price.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            DAL.ClsK3_Material_View oMat = new DAL.ClsK3_Material_View();
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["纤维名称"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["纤维代码"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批号"].ToString();
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["总投量"]) - ClsPub.isDoule(oTable.Rows[0]["关联数量"]);
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["总投量"]) - ClsPub.isDoule(oTable.Rows[0]["关联数量"]);
            grdMain.Rows[i].Cells[HQtyDecimalCol].Value = oTable.Rows[0]["HQtyDecimal"].ToString();
            grdMain.Rows[i].Cells[HPriceDecimalCol].Value = oTable.Rows[0]["HPriceDecimal"].ToString();
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            RowCount(i, 0);
        }

        /// <summary>
        /// Department picker without a filter; the result is handled as in the filtered version.
        /// </summary>
        private void cmdHDeptID_Click_1(object sender, EventArgs e)
        {
            DAL.ClsK3_Department_View oDept = new DAL.ClsK3_Department_View();
            if (oDept.RefreshView() == true)
            {
                txtHDeptID.Text = oDept.oModel.HName;
                txtHDeptID.Tag = oDept.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        /// <summary>
        /// The salesman box is filled by the shared employee selector, which receives the text box
        /// itself.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_K3.SetTextByEmp_K3(txtHEmpID);
        }

        /// <summary>
        /// The edit is cancelled whenever AllowEdit returns true for the current cell's column,
        /// given grdStatus and oSumGrid.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdMain.CurrentCell.ColumnIndex;
            //判断单元格是否允许修改
            if (DBUtility.Xt_BaseBillFun.AllowEdit(this.grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// After each edit the summary is refreshed and the edited row is recalculated with
        /// RowCount tag 0. The KeyDown handler is then removed and EditingControl cleared. The grid
        /// reuses its editor, and EditingControlShowing attaches the handler again next time, so
        /// leaving it attached would run Sub_GridKey twice per key.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        /// <summary>
        /// Outside Add and Edit status this does nothing; otherwise it refreshes the summary and
        /// walks the row recorded in oSumGrid.OldCell.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (grdStatus == false)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
            }
        }

        /// <summary>
        /// Column resizes, row-header resizes and scrolling all refresh the summary grid so it
        /// stays aligned with grdMain.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Only text box editors get the F7 handler; other kinds of cell editor are left alone.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = ((DataGridViewTextBoxEditingControl)e.Control);
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        /// <summary>
        /// KeyValue is the key code that Sub_GridKey compares with Keys.F7; the row and column come
        /// from the current cell.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Besides realigning the summary, scrolling has oSumGrid show the current row again.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        //打印预览
        private void yl_Click(object sender, EventArgs e)
        {
            // The user picks a print template for module ModName. On OK, a report is loaded from
            // that template and previewed.
            Gy_OpenTmp frmOp = new Gy_OpenTmp();
            frmOp.sBillName = ModName;// 模块编号。
            frmOp.sBillModel = ModCaption;// 模块名称。
            frmOp.ShowDialog();
            if (frmOp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frmOp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created on each preview, so event handlers from an earlier
            // preview are not carried over. BeforePostRecord supplies the header fields, and
            // FetchRecord supplies the detail rows.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            // Header values are taken from the screen, not from BillOld, so unsaved edits print
            // too. The date uses DateTime's default string form, which includes the time.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("内部单据号").AsString = txtHInnerBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail records come from grdMain through the hidden grdPrint, with HTagCol passed as
            // the marker column.
            BLL.Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, true, HTagCol);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            // Keeper picker without a filter. Cancelling blanks the name, and
            // txtHKeeperID_TextChanged then sets the Tag to "0", which Sub_AllowSave rejects.
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            if (oEmp.RefreshView() == true)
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
            // Fills the acceptance box, txtHFManagerID, which the designer wires to this handler.
            // Cancelling blanks the name so its Tag resets to "0".
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            if (oEmp.RefreshView() == true)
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
            // Manager picker. The manager is optional at save, and a blank name is stored as ID 0.
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            if (oEmp.RefreshView() == true)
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
            // Header warehouse picker. Material F7 lookups refuse to run while this box's Tag is
            // 0, and the stock-place split searches this warehouse.
            DAL.ClsK3_Warehouse_View oWh = new DAL.ClsK3_Warehouse_View();
            if (oWh.RefreshView() == true)
            {
                txtHWHID.Text = oWh.oModel.HName;
                txtHWHID.Tag = oWh.oModel.HItemID.ToString();
            }
            else
            {
                txtHWHID.Text = "";
            }
        }

        /// <summary>
        /// Blanking the keeper name resets its ID Tag to "0", which Sub_AllowSave treats as not
        /// chosen.
        /// </summary>
        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            if (txtHKeeperID.Text.Trim() == "")
            {
                txtHKeeperID.Tag = "0";
            }
        }

        /// <summary>
        /// Same Tag reset for the acceptance box, which the designer wires to this handler.
        /// </summary>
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

        /// <summary>
        /// Same Tag reset for the salesman; its ID is optional and is saved as 0 when blank.
        /// </summary>
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }

        /// <summary>
        /// Resetting this Tag to "0" when the name is cleared also blocks material F7 lookups until
        /// a warehouse is picked again.
        /// </summary>
        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            if (txtHWHID.Text.Trim() == "")
            {
                txtHWHID.Tag = "0";
            }
        }
        /// <summary>
        /// Pre-fills the grid from the procedure's result for BOM HPPBomID and quantity HQty.
        /// Column 0 of each result row is the material ID and column 1 the quantity; they are
        /// written into rows 0, 1, 2 and so on, with name, code and model looked up. Units,
        /// warehouses and places are not filled, and no rows are added, so the result must fit
        /// within the rows the grid already has.
        /// </summary>
        private void ll(long HPPBomID, int HQty)
        {
            DAL.ClsK3_Material_View omv = new DAL.ClsK3_Material_View();
            ClsCN oBomExp = new ClsCN();
            DataSet oDs = oBomExp.RunProcReturn("exec h_p_Sc_TouLiao " + HPPBomID + "," + HQty, "Xt_xtgnb");
            for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
            {
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oDs.Tables[0].Rows[i][0];
                if (omv.GetInfoByID(ClsPub.isLong(oDs.Tables[0].Rows[i][0])))
                {
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = omv.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = omv.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = omv.omodel.HModel;
                }
                grdMain.Rows[i].Cells[HQtyCol].Value = oDs.Tables[0].Rows[i][1];

            }
        }

        private void cmdHSupplyID_Click(object sender, EventArgs e)
        {
            // Supplier picker. The supplier is optional, since Sub_AllowSave does not check it.
            DAL.ClsK3_Supplier_View oSup = new DAL.ClsK3_Supplier_View();
            if (oSup.RefreshView() == true)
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
