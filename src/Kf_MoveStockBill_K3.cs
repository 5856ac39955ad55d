/*
 * A Windows Forms editor for a stock transfer bill (caption "KD调拨单") that moves material from an
 * out-warehouse and bin to an in-warehouse and bin. It has a header group, a 52-column line grid
 * (grdMain) kept in step with a totals grid (grdSum) through oSumGrid, and a toolbar whose enabled
 * buttons follow BillStatus through Sub_OperStatus. A stored bill is read into BillOld and drawn
 * by Sub_ShowBill. Every status action (check, close, void and their reversals) calls BillOld and
 * then redraws it, while saving builds BillNew from the form and inserts it only when the bill is
 * new. Lines come either from lookups opened inside the grid editor or from a stock selection,
 * whose chosen quantity Sub_SetMaterAndBatch spreads across target bins. Printing loads a template
 * picked in a dialog and feeds it header fields and grid rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using Pub_Class;
using DAL;
using BLL;
using Model;
using DBUtility;
using SQLHelper;

namespace WarM
{
    public partial class Kf_MoveStockBill_K3 : Form
    {
        /// <summary>
        /// Column indexes into grdMain, numbered 0 to 51 with no gaps. initGrid sets ColumnCount to
        /// 52 to match, so a new column needs both a new constant here and a higher count there.
        /// They are also case labels in Sub_GridKey's switch, which requires constants.
        /// </summary>
        public const short  HTagCol=0;
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HPropertyIDCol = 6;
        public const short HPropertyNumberCol = 7;
        public const short HPropertyNameCol = 8;
        public const short HSecUnitIDCol = 9;
        public const short HSecUnitNumberCol = 10;
        public const short HSecUnitNameCol = 11;
        public const short HSecUnitRateCol = 12;
        public const short HBatchNoCol = 13;
        public const short HUnitNumberCol = 14;
        public const short HUnitNameCol = 15;
        public const short HQtyMustCol = 16;
        public const short HQtyCol = 17;
        public const short HPriceCol = 18;
        public const short HMoneyCol = 19;
        public const short HWHIDCol = 20;
        public const short HWHNumberCol = 21;
        public const short HWHNameCol = 22;
        public const short HSPIDCol = 23;
        public const short HSPNumberCol = 24;
        public const short HSPNameCol = 25;
        public const short HSCWHIDCol = 26;
        public const short HSCWHNumberCol = 27;
        public const short HSCWHNameCol = 28;
        public const short HSCSPIDCol = 29;
        public const short HSCSPNumberCol = 30;
        public const short HSCSPNameCol = 31;
        public const short HPOOrderInterIDCol = 32;
        public const short HPOOrderEntryIDCol = 33;
        public const short HPOOrderBillNoCol = 34;
        public const short HSeOrderInterIDCol = 35;
        public const short HSeOrderEntryIDCol = 36;
        public const short HSeOrderBillNoCol = 37;
        public const short HRemarkCol = 38;
        public const short HSourceInterIDCol = 39;
        public const short HSourceEntryIDCol = 40;
        public const short HSourceBillNoCol = 41;
        public const short HSourceBillTypeCol = 42;
        public const short HRelationQtyCol = 43;
        public const short HRelationMoneyCol = 44;
        public const short HCloseManCol = 45;
        public const short HEntryCloseDateCol = 46;
        public const short HCloseTypeCol = 47;
        public const short HEntryIDCol = 48;
        public const short HUnitIDCol = 49;
        public const short HQtyDecimalCol = 50;
        public const short HPriceDecimalCol = 51;
        /// <summary>
        /// ModName and ModCaption are handed to the template dialog as sBillName and sBillModel in
        /// yl_Click, dy_Click and set_Click. ModCaption also becomes the window title and caption
        /// label text in Load.
        /// </summary>
        public const string ModName = "41";
        public const string ModCaption = "KD调拨单";
        public const string ModRightName = "Kf_MoveStockBill_K3";
        public const string ModRightNameEdit = "Kf_MoveStockBill_K3_Edit";
        /// <summary>
        /// Right names passed to ClsPub.Security_Log before status actions. Check guards both check
        /// and uncheck, Close guards both close and restore, and Delete guards both void and
        /// unvoid.
        /// </summary>
        public const string ModRightNameCheck = "Kf_MoveStockBill_K3_Check";
        public const string ModRightNameClose = "Kf_MoveStockBill_K3_Close";
        public const string ModRightNameDelete = "Kf_MoveStockBill_K3_Delete";
        public const string ModRightNameMoney = "Kf_MoveStockBill_K3_Money";
        public const string ModRightNameQty = "Kf_MoveStockBill_K3_Qty";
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
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton fq;
        private System.Windows.Forms.ToolStripButton sh;
        private System.Windows.Forms.ToolStripButton qsh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton gb;
        private System.Windows.Forms.ToolStripButton hf;
        private System.Windows.Forms.ToolStripButton zf;
        private System.Windows.Forms.ToolStripButton zc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.TextBox txtHSecManagerID;
        private System.Windows.Forms.Label label4;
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
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtHDeptID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.TextBox txtHRemark;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHWHID;
        private System.Windows.Forms.Button cmdHWHID;
        private System.Windows.Forms.Button cmdHSCWHID;
        private System.Windows.Forms.Button cmdHDeptID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.ToolStripButton set;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.TextBox txtHExplanation;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button cmdHSecManagerID;
        private System.Windows.Forms.Button cmdHEmpID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHEmpID;
        private System.Windows.Forms.TextBox txtHSCWHID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdHKeeperID;
        private System.Windows.Forms.TextBox txtHKeeperID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtHInnerBillNo;
        private System.Windows.Forms.ToolStripButton kc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        /// <summary>
        /// BillNew is rebuilt from the form on every save and handed to AddBill. BillOld holds the
        /// stored bill that Sub_ShowBill, navigation and every status action work on through
        /// omodel.HInterID.
        /// </summary>
        public ClsKf_MoveStockBill_K3 BillNew = new ClsKf_MoveStockBill_K3();
        public ClsKf_MoveStockBill_K3 BillOld = new ClsKf_MoveStockBill_K3();
        /// <summary>
        /// Set true after each successful save or status change; nothing in this form sets it back
        /// to false.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Next grid row for stock allocation. FillSelectData resets it to 0, and
        /// Sub_SetMaterAndBatch moves it past the last row it fills, so each later stock selection
        /// starts below the previous one.
        /// </summary>
        public int zRow;
        /// <summary>
        /// Links grdMain and grdSum for the shared helpers in Xt_BaseBillFun. Its grid references
        /// are set in Load, and the grid handlers below read or write its EditStatus, Changelock
        /// and OldCell.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Drives Sub_OperStatus and decides whether Sub_SaveBill inserts anything. The timer's
        /// first tick also reads it to choose between showing a stored bill and starting a new one.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// True only in the New and Edit states, as set by Sub_OperStatus. While false, Sub_GridKey
        /// and grdMain_CellLeave return at once. It is also passed to AllowEdit whenever a cell
        /// starts editing.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// The text editor the grid is currently using. It is held from EditingControlShowing until
        /// CellEndEdit so that its KeyDown handler can be attached and later detached.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Recreated by Sub_SetReport for each preview or print. The fetch and post handlers
        /// therefore attach to a fresh report each time instead of piling up on one object.
        /// </summary>
        private grproLib.GridppReport Report;
        public Kf_MoveStockBill_K3()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
        /// <summary>
        /// Resets the header group through the shared helper, shows the current user as maker,
        /// blanks the other audit labels and rebuilds the grid. Sub_ShowBill calls this before
        /// filling, so no value from a previously shown bill survives.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill((object)this.gbUp);
            this.txtHMaker.Text = ClsPub.CurUserName; txtHMakeDate.Text = ""; txtHChecker.Text = ""; txtHCheckDate.Text = ""; txtHCloseMan.Text = ""; txtHCloseDate.Text = "";
            txtHDeleteMan.Text = ""; txtHDeleteDate.Text = ""; txtHUpDater.Text = ""; txtHUpDateDate.Text = "";
            initGrid();
        }
        /// <summary>
        /// Reloads BillOld from storage first, so the checks run against the stored state rather
        /// than what is on screen. Editing is refused when the bill has a checker, when HBillStatus
        /// is above 1 (for example 2), or when Fun_AllowEditBill says no. Otherwise the form
        /// switches to Edit, the updater label shows the current user and the bill number box is
        /// locked. Sub_SaveBill shows a message and returns false for any state other than New.
        /// </summary>
        private void Sub_EditBill()
        {
            string sReturnInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示"); return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示"); return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许修改", "提示"); return;
            }
            BillStatus = ClsPub.Enum_BillStatus.Bill_Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;

        }

        /// <summary>
        /// Deletion is not done from this form: the click only shows a fixed message and returns.
        /// </summary>
        private void Sub_DeleteBill()
        {
           
            MessageBox.Show("请到金蝶中删除单据"); return;
           
        }
        private void bclk_Click(object sender, EventArgs e)
        {
           // Stores grdMain's current column widths under this form's name. mrlk_Click asks the
           // helper for the default layout instead, and FormClosing saves the widths again on
           // exit.
           Xt_BaseBillFun.SaveGrid(this.grdMain,this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Rows are added and removed through oSumGrid rather than on grdMain directly, so
            // grdSum stays aligned with grdMain.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }
        /// <summary>
        /// Acts only while a bill is being entered or edited. Confirming throws away the input by
        /// starting a fresh new bill through Sub_AddBill; it does not reload the bill that was
        /// being edited.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if ((BillStatus == ClsPub.Enum_BillStatus.Bill_New) || (BillStatus == ClsPub.Enum_BillStatus.Bill_Edit))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_AddBill();
                }
            }
        }

        /// <summary>
        /// On every paint of the form, draws a one-pixel gray line under each of the ten audit
        /// labels on panel2. Each line uses that label's current left edge, bottom and width.
        /// </summary>
        private void Kf_MoveStockBill_K3_Paint(object sender, PaintEventArgs e)
        {
            Graphics edg = this.panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1.0f;
            edg.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            edg.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            edg.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            edg.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            edg.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            edg.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            edg.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            edg.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            edg.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            edg.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        private void Sub_ControlLocation()
        {
            
        }

        private void Kf_MoveStockBill_K3_Load(object sender, EventArgs e)
        {
            // oSumGrid gets the serial-number column and both grids here. initGrid and SetSumGrid
            // pass oSumGrid to the shared helpers, and the first timer tick relies on these
            // references when it builds the grid.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// Starts from a fresh BillOld and loads the first stored bill. If none is found it falls
        /// back to a blank new bill, so the form is not left empty.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_Show;
            BillOld = new ClsKf_MoveStockBill_K3();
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
        /// Moves relative to the bill number shown in txtHBillNo, not to HInterID. When no earlier
        /// bill exists, Sub_ShowBill is not called and the screen stays as it was.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_Show;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo,txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Same as Sub_Prev in the other direction, also keyed on the bill number shown on screen.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_Show;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Loads the last stored bill into a fresh BillOld. If the lookup fails, nothing is
        /// redrawn.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_Show;
            BillOld = new ClsKf_MoveStockBill_K3();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Every status action below follows the same order. First comes the permission check
        /// through Security_Log with the matching right name, then the Fun_Allow rule on BillOld,
        /// then the call on BillOld's HInterID. On success BillChange is set and Sub_ShowBill
        /// reloads the bill, so labels, stamp image and toolbar reflect the stored result; on
        /// failure the reason left in ClsPub.sExeReturnInfo is shown.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            } string sReturnInfo="";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill((object)BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许审核", "提示"); return;
            }
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();          
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
            
        }
        /// <summary>
        /// Uses the same Check right as checking. After a successful uncheck, the redraw reads the
        /// stored checker again, and an empty checker makes sh the enabled action once more.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill((object)BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许反审核", "提示"); return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();                  
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// In the toolbar logic, closing is offered only for a checked bill: gb is enabled only
        /// when a checker is set and no closer is.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            } string sReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill((object)BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许关闭", "提示"); return;
            }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Restores a closed bill. It is guarded by the Close right, the same one used for closing.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }string sReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill((object)BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许恢复", "提示"); return;
            }
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Voiding uses the Delete right. Once the stored bill has a delete user, Sub_OperStatus
        /// disables editing, row, save and status buttons, leaving zc, yl, xz and tc enabled.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill((object)BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许作废", "提示"); return;
            }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reverses a void under the same Delete right, then redraws so the void stamp and the
        /// locks depend on the stored delete user again.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            } string sReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill((object)BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许恢复正常", "提示"); return;
            }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            } 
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

        private void bc_Click(object sender, EventArgs e )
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
        /// sz, syz, xyz and mz call Sub_First, Sub_Prev, Sub_Next and Sub_Last respectively.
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

        /// <summary>
        /// Closing the form raises FormClosing, which saves the grid column widths before the form
        /// goes away.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Enabling or disabling the header group switches all header inputs at once. For the grid
        /// only the background color changes here; grid editing is governed separately by
        /// grdStatus.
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
        /// Keeps the header and grid exactly as shown and turns them into a new unsaved bill.
        /// Status goes to New, a fresh number comes from ClsPub.CreateBillCode, and the audit
        /// labels are reset with the current user as maker. Sub_AddBill gets its number from
        /// get_MaxBillNo_K3 instead.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_New;
            Sub_OperStatus();
             txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName; 
            txtHMakeDate.Text = ""; txtHChecker.Text = ""; txtHCloseDate.Text = ""; txtHCloseMan.Text = ""; txtHCloseDate.Text = "";
            txtHDeleteMan.Text = ""; txtHDeleteDate.Text = ""; txtHUpDater.Text = ""; txtHUpDateDate.Text = "";           
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 starts enabled in the designer, and this tick turns it off, so the body runs
            // once after the form begins processing messages. A caller that sets BillStatus to
            // Bill_Show and BillOld.omodel.HInterID before showing the form gets that bill
            // displayed; any other status starts a new bill and refreshes the totals.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_Show)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        private void Kf_MoveStockBill_K3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // BillStatus is set to New before grdMain's widths are saved under the form's name;
            // the widths are saved on every close, whatever state the bill was in.
            BillStatus = ClsPub.Enum_BillStatus.Bill_New;
            //保存列宽
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        #region 增加单据
        /// <summary>
        /// Replaces both bill objects, switches to New and clears the form, then fills in a
        /// proposed number. Any exception is caught and the method ends without a message, leaving
        /// the form as far as it got.
        /// </summary>
        private void Sub_AddBill()
        {
            try
            {
                BillNew = new ClsKf_MoveStockBill_K3();
                BillOld = new ClsKf_MoveStockBill_K3();
                BillStatus = ClsPub.Enum_BillStatus.Bill_New;
                Sub_OperStatus();
                Sub_ClearBill();
                
                //获取最大单据号
                ClsCNK3 TmpCN = new ClsCNK3();

                // A new ClsCNK3 is passed in to get the highest bill number for this bill type.
                // The box stays editable so the user can change the number, and Sub_AllowSave
                // later rejects a number that already exists.
                txtHBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, TmpCN);
                txtHBillNo.Enabled = true;
                txtHBillNo.Focus();

            }
            catch
            {
            }
        }
        #endregion
        #region 按钮控制
        /// <summary>
        /// In Show state the toolbar follows the audit labels already on screen, so Sub_ShowBill
        /// fills them before calling this. Unchecked means check, edit and delete are on. Checked
        /// but not closed means uncheck and close are on and Checked.jpg is shown. Checked and
        /// closed means restore is on and Closed.jpg is shown. New and Edit enable entry, row, save
        /// and abandon buttons and turn every status action off.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Bill_Show:
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    bc.Enabled = false;
                    fq.Enabled = false;
                    tc.Enabled = true;
                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        this.pic1.Visible = false; ; this.pic1.Image = null;
                    }
                    else
                    {
                        // The second half of this condition always holds here, because this is the
                        // else of the empty-checker test, so only the close user decides between
                        // the two branches.
                        if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            this.pic1.Visible = true;
                            this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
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
                            this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");  
                        }   
                    }
                    // This runs after the check/close branch, so a void overrides whatever stamp
                    // image and buttons that branch set. The images are read from the Pic folder
                    // under ClsPub.AppPath each time.
                    if (this.txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else
                    {
                        zf.Enabled = false;
                        zc.Enabled = true;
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
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");  
                    }
                    // Show state locks the header and sets grdStatus to false, so the grid key and
                    // cell-leave handlers stop acting.
                    Sub_LrtextStatus(false);
                    this.grdStatus = false;
                    break;
                // New and Edit set identical buttons. The header unlocks, grdStatus turns true and
                // the stamp image is hidden.
                case ClsPub.Enum_BillStatus.Bill_New:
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
                    this.grdStatus = true;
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
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                default: break;
            }
        }
        #endregion
        #region 显示单据
        /// <summary>
        /// Reloads BillOld by its HInterID, so a caller only has to set that ID. On failure the
        /// message is shown and the screen is left unchanged. On success the form is cleared, each
        /// header ID is turned into a display name through the K3 view classes (ID into Tag, name
        /// into Text), and each detail line is written into the grid with its own lookups. Totals
        /// and toolbar are refreshed last, because Sub_OperStatus reads the audit labels set here.
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsK3_Warehouse_View Wview = new ClsK3_Warehouse_View();
            ClsK3_Department_View Dview = new ClsK3_Department_View();
            ClsK3_Employee_View Empview = new ClsK3_Employee_View();
            ClsK3_Material_View Mview = new ClsK3_Material_View();
            ClsK3_Property_View Pview = new ClsK3_Property_View();
            ClsK3_Unit_View Uview = new ClsK3_Unit_View();
            ClsK3_StockPlace_View SPview = new ClsK3_StockPlace_View();
            ClsK3_StockPlace_View SCSPview =new ClsK3_StockPlace_View();
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
               MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                Sub_ClearBill();
                if (Wview.GetInfoByID(BillOld.omodel.HWHID))
                {
                    this.txtHWHID.Text= Wview.omodel.HName;
                    this.txtHWHID.Tag = Wview.omodel.HItemID.ToString().Trim();
                }
                else
                {
                    // A missed lookup blanks only the Text; the Tag is not touched in this branch.
                    this.txtHWHID.Text = "";
                }
                if (Wview.GetInfoByID(BillOld.omodel.HSCWHID))
                {
                    this.txtHSCWHID.Text= Wview.omodel.HName;
                    this.txtHSCWHID.Tag = Wview.omodel.HItemID.ToString().Trim();
                }
                else
                {
                    txtHSCWHID.Text = "";
                }
                if (Empview.GetInfoByID(BillOld.omodel.HEmpID))
                {
                    this.txtHEmpID.Text= Empview.omodel.HName;
                    this.txtHEmpID.Tag = Empview.omodel.HItemID.ToString().Trim();
                }
                else
                {
                    this.txtHEmpID.Text = "";
                }
                if (Dview.GetInfoByID(BillOld.omodel.HDeptID))
                {
                    this.txtHDeptID.Text= Dview.omodel.HName;
                    this.txtHDeptID.Tag = Dview.omodel.HItemID.ToString().Trim();
                }
                else
                {
                    txtHDeptID.Text = "";
                }
                // One employee view serves the salesman, acceptance and keeper fields. Each
                // GetInfoByID reloads its omodel, so the name is read right after each call,
                // before the next lookup replaces it.
                if (Empview.GetInfoByID(BillOld.omodel.HSecManagerID))
                {
                    txtHSecManagerID.Text= Empview.omodel.HName;
                    txtHSecManagerID.Tag = Empview.omodel.HItemID.ToString().Trim();
                }
                else
                {
                    txtHSecManagerID.Text = "";
                }
                if (Empview.GetInfoByID(BillOld.omodel.HKeeperID))
                {
                    txtHKeeperID.Text= Empview.omodel.HName;
                    txtHKeeperID.Tag = Empview.omodel.HItemID.ToString().Trim();
                }
                else
                {
                    txtHKeeperID.Text = "";
                }
                               
                this.dtpHDate.Value = BillOld.omodel.HDate;
                this.txtHBillNo.Text = BillOld.omodel.HBillNo;
                this.txtHRemark.Text = BillOld.omodel.HRemark;
                this.txtHMaker.Text = BillOld.omodel.HMaker;
                this.txtHMakeDate.Text = BillOld.omodel.HMakeDate;
                this.txtHChecker.Text = BillOld.omodel.HChecker;
                this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                this.txtHCloseMan.Text = BillOld.omodel.HCloseMan;
                this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                this.txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
                this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                this.txtHUpDater.Text = BillOld.omodel.HUpDater;
                this.txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
                this.txtHExplanation.Text = BillOld.omodel.HExplanation;
                this.txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
                initGrid();
                int i = 0;
                // A row is appended whenever the index reaches the last existing row. With rows
                // already present, one spare row therefore stays below the data: starting from 5
                // rows with 6 lines, rows are added at i=4 and i=5, giving 7 rows.
                foreach (ClsKf_MoveStockBillSub_K3 omodel in BillOld.DetailColl)
                {
                    if (i >= grdMain.RowCount - 1)
                        grdMain.Rows.Add();
                    // Rows written from stored data carry "*" in the hidden tag column, the column
                    // index that is handed to the report filler when printing.
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    grdMain.Rows[i].Cells[HEntryIDCol].Value = omodel.HEntryID.ToString();
                    grdMain.Rows[i].Cells[HRemarkCol].Value = omodel.HRemark;
                    grdMain.Rows[i].Cells[HCloseManCol].Value = omodel.HCloseMan;
                    grdMain.Rows[i].Cells[HCloseTypeCol].Value = omodel.HCloseType;
                    grdMain.Rows[i].Cells[HSourceBillNoCol].Value = omodel.HSourceBillNo;
                    grdMain.Rows[i].Cells[HSourceInterIDCol].Value = omodel.HSourceInterID.ToString();
                    grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = omodel.HSourceEntryID.ToString();
                    grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = omodel.HSourceBillType.Trim();
                    grdMain.Rows[i].Cells[HRelationQtyCol].Value = omodel.HRelationQty.ToString();
                    grdMain.Rows[i].Cells[HRelationMoneyCol].Value = omodel.HRelationMoney.ToString();
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = omodel.HMaterID.ToString();
                    if (Mview.GetInfoByID(omodel.HMaterID))
                    {
                        grdMain.Rows[i].Cells[HMaterNumberCol].Value = Mview.omodel.HNumber;
                        grdMain.Rows[i].Cells[HMaterNameCol].Value = Mview.omodel.HName;
                        grdMain.Rows[i].Cells[HMaterModelCol].Value = Mview.omodel.HModel;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                        grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                        grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                    }
                    grdMain.Rows[i].Cells[HPropertyIDCol].Value = omodel.HPropertyID.ToString();
                    if (Pview.GetInfoByID(omodel.HPropertyID))
                    {
                        grdMain.Rows[i].Cells[HPropertyNumberCol].Value = Pview.omodel.HNumber;
                        grdMain.Rows[i].Cells[HPropertyNameCol].Value = Pview.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HPropertyNameCol].Value = "";
                        grdMain.Rows[i].Cells[HPropertyNumberCol].Value = "";
                    }
                    grdMain.Rows[i].Cells[HSecUnitIDCol].Value = omodel.HSecUnitID.ToString();
                    if (Uview.GetInfoByID(omodel.HSecUnitID))
                    {
                        grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = Uview.omodel.HNumber;
                        grdMain.Rows[i].Cells[HSecUnitNameCol].Value = Uview.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HSecUnitNameCol].Value = "";
                        grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = "";
                    }
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = omodel.HUnitID.ToString();
                    if (Uview.GetInfoByID(omodel.HUnitID))
                    {
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = Uview.omodel.HNumber;
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = Uview.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    }
                    grdMain.Rows[i].Cells[HWHIDCol].Value = omodel.HWHID.ToString();
                    if (Wview.GetInfoByID(omodel.HWHID))
                    {
                        grdMain.Rows[i].Cells[HWHNumberCol].Value = Wview.omodel.HNumber;
                        grdMain.Rows[i].Cells[HWHNameCol].Value = Wview.omodel.HName;
                        // Each line whose in-warehouse resolves also overwrites the header
                        // in-warehouse box, so with several lines the header ends up showing the
                        // last resolvable line's warehouse.
                        this.txtHWHID.Tag = omodel.HWHID.ToString();
                        this.txtHWHID.Text = Wview.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HWHNameCol].Value = "";
                        grdMain.Rows[i].Cells[HWHNumberCol].Value = "";
                    }
                    grdMain.Rows[i].Cells[HSCWHIDCol].Value = omodel.HSCWHID.ToString();
                    if (Wview.GetInfoByID(omodel.HSCWHID))
                    {
                        grdMain.Rows[i].Cells[HSCWHNumberCol].Value = Wview.omodel.HNumber;
                        grdMain.Rows[i].Cells[HSCWHNameCol].Value = Wview.omodel.HName;
                        // The same overwrite happens for the out-warehouse header box, taken from
                        // the line's HSCWHID.
                        this.txtHSCWHID.Tag = omodel.HSCWHID.ToString();
                        this.txtHSCWHID.Text = Wview.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HSCWHNameCol].Value = "";
                        grdMain.Rows[i].Cells[HSCWHNumberCol].Value = "";
                    }
                    grdMain.Rows[i].Cells[HSPIDCol].Value = omodel.HSPID.ToString();
                    if (SPview.GetInfoByID(omodel.HSPID))
                    {
                        grdMain.Rows[i].Cells[HSPNumberCol].Value = SPview.omodel.HNumber;
                        grdMain.Rows[i].Cells[HSPNameCol].Value = SPview.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HSPNameCol].Value = "";
                        grdMain.Rows[i].Cells[HSPNumberCol].Value = "";
                    }
                    grdMain.Rows[i].Cells[HSCSPIDCol].Value = omodel.HSCSPID.ToString();
                    if (SCSPview.GetInfoByID(omodel.HSCSPID))
                    {
                        grdMain.Rows[i].Cells[HSCSPNumberCol].Value = SCSPview.omodel.HNumber;
                        grdMain.Rows[i].Cells[HSCSPNameCol].Value = SCSPview.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HSCSPNameCol].Value = "";
                        grdMain.Rows[i].Cells[HSCSPNumberCol].Value = "";
                    }
                    grdMain.Rows[i].Cells[HSecUnitRateCol].Value = omodel.HSecUnitRate.ToString();
                    grdMain.Rows[i].Cells[HQtyMustCol].Value = omodel.HQtyMust.ToString();
                    grdMain.Rows[i].Cells[HQtyCol].Value = omodel.HQty.ToString();
                    grdMain.Rows[i].Cells[HPriceCol].Value = omodel.HPrice.ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = omodel.HMoney.ToString();
                    grdMain.Rows[i].Cells[HBatchNoCol].Value = omodel.HBatchNo;
                    grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = omodel.HPOOrderInterID.ToString();
                    grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = omodel.HPOOrderEntryID.ToString();
                    grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = omodel.HPOOrderBillNo;
                    grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = omodel.HSeOrderInterID.ToString();
                    grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = omodel.HSeOrderEntryID.ToString();
                    grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = omodel.HSeOrderBillNo;
                    i++;
                }
                // Totals and toolbar are refreshed only after every line is in place;
                // Sub_OperStatus depends on the audit labels filled above.
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
                Sub_OperStatus();
            }

        }
        #endregion
        #region 保存单据
        /// <summary>
        /// Checks run in order and stop at the first failure with a message. Acceptance and keeper
        /// must have a nonzero ID in their Tag. The bill number must not already exist; the check
        /// is given the status and current HInterID along with the number. At least one grid row
        /// must hold a material.
        /// </summary>
        private bool Sub_AllowSave()
        {
           //判断单据是否可以保存
            if (ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                MessageBox.Show("验收没有选择！", "提示"); return false;
            }
            if (ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示"); return false;
            }
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo,txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            bool bIsAllow =false ;
            
            // One non-empty row is enough. IsNullRow judges a row by its material ID column.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    bIsAllow = true;
                    break;
                }
            }
            if (!bIsAllow)
            {
                MessageBox.Show("表体明细行不存在！请录入！","提示");
                return false;
            }            
            return true;
        }
        /// <summary>
        /// Builds BillNew from the header and grid, validates each line, and inserts it when the
        /// status is New. Returns true only after a successful insert and redraw. Validation
        /// failures stop the save before anything is stored.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsKf_MoveStockBillSub_K3 submodel = new ClsKf_MoveStockBillSub_K3();
            BillNew = new ClsKf_MoveStockBill_K3();

            // Focus moves to the caption label first so that a cell or text box still being edited
            // ends its edit before any value is read.
            this.lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            // Edit states copy the stored HInterID into BillNew, though only New bills reach
            // AddBill below.
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_Edit)
            {//修改单据
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Bill_TH_EDIT)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            //判断年度和期间
            string sReturnInfo = "";
            int iYear = 0;
            int iPeriod = 0;
            // The bill date must fall in an allowed year and period. The helper returns both
            // values, and they are stored on the header.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo, "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            //单据表头赋值
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            // The supplier field is fixed at 0 and the red/blue flag at false for this bill.
            BillNew.omodel.HSupID = 0;
            BillNew.omodel.HWHID = ClsPub.isLong(this.txtHWHID.Tag);
            BillNew.omodel.HSCWHID =  ClsPub.isLong(this.txtHSCWHID.Tag);
            BillNew.omodel.HEmpID =  ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HSecManagerID =  ClsPub.isLong(txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID =  ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);
            BillNew.omodel.HRedBlueFlag = false;
            BillNew.DetailColl = new List<ClsKf_MoveStockBillSub_K3>();
            // Only rows with a nonzero material ID become lines. HEntryID is the grid row index
            // plus one, so blank rows leave gaps: material on rows 0 and 2 gives entry IDs 1 and
            // 3.
            for (int i = 0; i <= grdMain.RowCount - 1;i++ )
            {
                if(ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value)!=0)
                {
                    submodel = new ClsKf_MoveStockBillSub_K3();
                    submodel.HEntryID = i + 1;
                    submodel.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    submodel.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    submodel.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    submodel.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    submodel.HSecUnitRate = ClsPub.isDoule(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    submodel.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    // Each line must have an in-warehouse, an in-bin, an out-warehouse and a
                    // quantity above zero. The first failure names the one-based row number and
                    // aborts the whole save, so no partial bill is sent. The out-bin may be 0.
                    if (submodel.HWHID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i+1) + "行，调入仓库不能为空");
                        return false;
                    }
                    submodel.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                    if (submodel.HSPID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，调入仓位不能为空");
                        return false;
                    }
                    submodel.HSPGroupID = 0;
                    submodel.HSCWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HSCWHIDCol].Value);
                    if (submodel.HSCWHID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，调出仓库不能为空"); 
                        return false;
                    }
                    submodel.HSCSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSCSPIDCol].Value);
                    submodel.HSCSPGroupID = 0;
                    submodel.HQty =ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    if (submodel.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，数量必须大于0");
                        return false;
                    }
                    submodel.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);                    
                    submodel.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    submodel.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    submodel.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    submodel.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    submodel.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    submodel.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    submodel.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    submodel.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    submodel.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    submodel.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    submodel.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);
                    submodel.HPOOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    submodel.HPOOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    submodel.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    submodel.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    BillNew.DetailColl.Add(submodel);
                }
            }
            //插入单据条目处理
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_New)
            {
                // Only New bills are inserted. Any other state shows a message and returns false
                // without saving, so edits made in this form are never written.
                if (!BillNew.AddBill(ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("请到金蝶中修改单据"); return false;
            }
            BillChange = true;
            //插入成功，显示新增的单据
            MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_New)
            {
                BillStatus = ClsPub.Enum_BillStatus.Bill_Show;
                // BillNew's HInterID, as left by AddBill, is copied to BillOld so that
                // Sub_ShowBill reloads the saved bill from storage and the toolbar moves to Show.
                BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                Sub_ShowBill();
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Bill_Edit)
            {
                BillStatus = ClsPub.Enum_BillStatus.Bill_Show;
            }
            Sub_OperStatus();            
            return true;
        }
        #endregion
        /// <summary>
        /// Fixes the grid at 52 columns, one per column constant, and lets initGridFst apply this
        /// form's settings before the headers and visibility below are set. initGridLast runs last,
        /// with oSumGrid.
        /// </summary>
        private void initGrid()
        {
      
           this.grdMain.ColumnCount = 52;
            Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);

            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HPropertyNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[HPropertyNameCol].HeaderText = "辅助属性名称";
            grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位名称";
            grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
            grdMain.Columns[HBatchNoCol].HeaderText = "批次";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位名称";
            grdMain.Columns[HQtyMustCol].HeaderText = "应收数量";
            grdMain.Columns[HQtyCol].HeaderText = "实收数量";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";
            grdMain.Columns[HWHNumberCol].HeaderText = "调入仓库代码";
            grdMain.Columns[HWHNameCol].HeaderText = "调入仓库名称";
            grdMain.Columns[HSCWHNumberCol].HeaderText = "调出仓库代码";
            grdMain.Columns[HSCWHNameCol].HeaderText = "调出仓库名称";
            grdMain.Columns[HSPNumberCol].HeaderText = "调入仓位代码";
            grdMain.Columns[HSPNameCol].HeaderText = "调入仓位名称";
            grdMain.Columns[HSCSPNumberCol].HeaderText = "调出仓位代码";
            grdMain.Columns[HSCSPNameCol].HeaderText = "调出仓位名称";
            grdMain.Columns[HPOOrderInterIDCol].HeaderText = "采购订单主内码";
            grdMain.Columns[HPOOrderEntryIDCol].HeaderText = "采购订单子内码";
            grdMain.Columns[HPOOrderBillNoCol].HeaderText = "采购订单号";
            grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";

             // Hidden columns carry IDs, the row tag, the entry ID and the per-row decimal counts
             // used by RowCount. Property and secondary-unit columns are hidden entirely,
             // including their numbers and names.
             grdMain.Columns[HTagCol].Visible = false;
             grdMain.Columns[HEntryIDCol].Visible = false;
             grdMain.Columns[HMaterIDCol].Visible = false;
             grdMain.Columns[HSPIDCol].Visible = false;
             grdMain.Columns[HPropertyIDCol].Visible = false;
             grdMain.Columns[HPropertyNumberCol].Visible = false;
             grdMain.Columns[HPropertyNameCol].Visible = false;
             grdMain.Columns[HSecUnitIDCol].Visible = false;
             grdMain.Columns[HSecUnitNumberCol].Visible = false;
             grdMain.Columns[HSecUnitNameCol].Visible = false;
             grdMain.Columns[HSecUnitRateCol].Visible = false;
             grdMain.Columns[HUnitIDCol].Visible = false;
             grdMain.Columns[HWHIDCol].Visible = false;
             grdMain.Columns[HSCWHIDCol].Visible = false;
             grdMain.Columns[HSCSPIDCol].Visible = false;
             grdMain.Columns[HQtyDecimalCol].Visible = false;
             grdMain.Columns[HPriceDecimalCol].Visible = false;

            //标题外的设置
            string strComb="";
            string strNotComb="";
            // The list is the column indexes joined by commas; with the constants above it is
            // "18,3,19,21,27,24,30,13,38".
            strComb = HPriceCol.ToString() + "," +
                        HMaterNumberCol.ToString() + "," +
                        HMoneyCol.ToString() + "," +
                        HWHNumberCol.ToString() + "," +
                        HSCWHNumberCol.ToString() + "," +
                        HSPNumberCol.ToString() + "," +
                        HSCSPNumberCol.ToString() + "," +
                        HBatchNoCol.ToString() + "," +
                        HRemarkCol.ToString();
            // This list comes out as "17,16,19". The money column appears in both lists passed to
            // initGridLast.
            strNotComb = HQtyCol.ToString() + "," +
                        HQtyMustCol.ToString() + "," +
                        HMoneyCol.ToString();
            Xt_BaseBillFun.initGridLast(strComb, strNotComb, oSumGrid);
        }

        /// <summary>
        /// Only sTag 0 does anything, and every call in this form passes 0. Price, quantity and
        /// required quantity are passed through isDoule with the row's hidden decimal counts. Money
        /// is then price times quantity with 2 digits; for example, price 2.5 and quantity 4 give
        /// 10. Runs after each cell edit and after rows are filled from selections.
        /// </summary>
        private void RowCount(int sRow,int sTag)
        {
            if (sTag == 0)
            {
                 grdMain.Rows[sRow].Cells[HPriceCol].Value = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value, ClsPub.isInt(grdMain.Rows[sRow].Cells[HPriceDecimalCol].Value));//单价
                 grdMain.Rows[sRow].Cells[HQtyCol].Value = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value, ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));//数量
                 grdMain.Rows[sRow].Cells[HQtyMustCol].Value = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyMustCol].Value, ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));//数量 
                double dMoney = 0.0;
                dMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = ClsPub.isDoule(dMoney, 2);
            }
         }

        /// <summary>
        /// Rejects the material number and unit name columns. For any other column it clears
        /// oSumGrid.EditStatus and accepts; Sub_GridKey sets EditStatus back to true on the next
        /// key.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            
            if (iCol == HMaterNumberCol)
            {
                return false;
            }
            if (iCol == HUnitNameCol) 
            {
                return false;
            }           
            oSumGrid.EditStatus = false;

            return true;
        }
        /// <summary>
        /// Always accepts the row. grdMain_CellLeave calls it with the row of oSumGrid.OldCell.
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            return true;
        }
        /// <summary>
        /// Runs on every key pressed in a grid text editor, but only while grdStatus is true. Key
        /// code 118 opens a lookup for the current column; 117 and all other codes only set
        /// oSumGrid.EditStatus. Each lookup writes the ID, number and name columns for its row and
        /// copies the number into the editor, so the text committed when editing ends matches the
        /// chosen item.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsK3_Material_View Mview = new ClsK3_Material_View();
            ClsK3_Property_View Pview = new ClsK3_Property_View();
            ClsK3_Unit_View Uview = new ClsK3_Unit_View();
            ClsK3_Warehouse_View Wview = new ClsK3_Warehouse_View();
            Kf_EditQty editQty = new Kf_EditQty();
            if (!grdStatus)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            
            switch (sKeyCode)
            {
                case 117:
                    break;
                case 118:
                    switch (sCol)
                    {
                        case HPropertyNumberCol:
                            // An empty WherePart lists every property. A cancelled or failed pick
                            // resets the ID to 0 and clears the number and name.
                            Pview.WherePart = ""; 
                            if (Pview.RefreshView())
                            {
                               grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = Pview.oModel.HItemID.ToString();
                               grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = Pview.oModel.HNumber;
                               grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = Pview.oModel.HName;
                               EditingControl.Text = Pview.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                            }
                            break;
                        case HSecUnitNumberCol:
                            ClsBaseSelect_K3.SetGridByUnit_K3(this.grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            ClsBaseSelect_K3.SetGridByUnit_K3(this.grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HWHNumberCol:
                            ClsBaseSelect_K3.SetGridByWareHouse_K3(this.grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        case HSCWHNumberCol:
                            ClsBaseSelect_K3.SetGridByWareHouse_K3(this.grdMain, sRow, HSCWHIDCol, HSCWHNumberCol, HSCWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSCWHNumberCol].Value);
                            break;
                        case HSPNumberCol:
                            // Bin lookups are filtered by the row's material ID, then fill the
                            // matching warehouse from the bin left in the ID column: the in-bin
                            // fills the in-warehouse ("DC") and the out-bin fills the
                            // out-warehouse ("SC"). If the procedure finds no warehouse,
                            // Sub_SetStockByStockPlace shows its message and the warehouse columns
                            // keep their old values.
                            ClsBaseSelect_K3.SetGridByStockPlace_K3(this.grdMain, sRow, ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value), HSPIDCol, HSPNumberCol, HSPNameCol);
                            Sub_SetStockByStockPlace(ClsPub.isLong(grdMain.Rows[sRow].Cells[HSPIDCol].Value), sRow, "DC");
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
                            break;
                        case HSCSPNumberCol:
                            ClsBaseSelect_K3.SetGridByStockPlace_K3(this.grdMain, sRow, ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value), HSCSPIDCol, HSCSPNumberCol, HSCSPNameCol);
                            Sub_SetStockByStockPlace(ClsPub.isLong(grdMain.Rows[sRow].Cells[HSCSPIDCol].Value), sRow, "SC");
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value);
                            break;
                        // The material number column opens no lookup here, and CheckGridCell also
                        // rejects it.
                        case HMaterNumberCol:
                            break;
                        default: break;
                    }

                    break;
                default: break;
            }
        }
        /// <summary>
        /// A row counts as empty by its material ID column, the same key Sub_SaveBill uses to
        /// choose which rows become lines.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, this.grdMain);
        }
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = this.grdMain.CurrentCell.ColumnIndex;
            // The edit is cancelled when AllowEdit returns true for the current column, with
            // grdStatus and oSumGrid as its inputs.
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling, column resizing and row-header resizing all resync grdSum with grdMain's
            // layout; scrolling also calls DisplayCurRow.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // The edited row is recomputed through RowCount so that money follows any price or
            // quantity change.
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                // The grid reuses its editor for later cells, so the handler is detached here.
                // Without this, each new edit would add another handler and one key press would
                // run Sub_GridKey several times.
                this.EditingControl.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // In Show state, leaving a cell does nothing. In New or Edit it refreshes the totals
            // and then checks the row that was left.
            if (!grdStatus)
            {
                return;
            }

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text editors are hooked, so combo or check editors never reach Sub_GridKey.
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new System.Windows.Forms.KeyEventHandler(EditingControl_KeyDown);
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key value with the current row and column index. The column has to match
            // one of Sub_GridKey's cases for a lookup to open.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void yl_Click(object sender, EventArgs e)
        {
            // Nothing is previewed unless the template dialog returns bOK. The chosen template
            // path is then loaded through Sub_SetReport and shown as a modal preview.
            Gy_OpenTmp otmp = new Gy_OpenTmp();
            otmp.sBillName = ModName;
            otmp.sBillModel = ModCaption;
            otmp.ShowDialog();

            //是否成功选择了打印模板
            if (otmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.bOK)
            {
                Sub_SetReport(otmp.sOpenTmp);
                Report.PrintPreview(true);//true为模态预览，false为非模态
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // Loads the template file and attaches two handlers: FetchRecord fills the detail rows
            // from the grid, and BeforePostRecord sets the header fields.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            // Fields are looked up by name in the loaded template and filled with the on-screen
            // header texts, not IDs; the bookkeeper field is always set blank.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("调入仓库").AsString = txtHWHID.Text;
            Report.FieldByName("调出仓库").AsString = txtHSCWHID.Text;
            Report.FieldByName("审核人").AsString = txtHChecker.Text;
            Report.FieldByName("制单人").AsString = txtHMaker.Text;
            Report.FieldByName("保管员").AsString = txtHKeeperID.Text;
            Report.FieldByName("验收员").AsString = txtHSecManagerID.Text;
            Report.FieldByName("记账人").AsString = "";
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail rows come from grdMain, passed through the hidden grdPrint, with HTagCol
            // given as the tag column.
            BLL.Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, true, HTagCol);
        }
        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template dialog for this bill's name and caption. Its result is not used
            // here.
            Gy_OpenTmp otmp = new Gy_OpenTmp();
            otmp.sBillName = ModName;
            otmp.sBillModel = ModCaption;
            otmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            // Same flow as the preview, but the report is sent to print once a template is chosen.
            Gy_OpenTmp otmp = new Gy_OpenTmp();
            otmp.sBillName = ModName;
            otmp.sBillModel = ModCaption;
            otmp.ShowDialog();

            //是否成功选择了打印模板
            if (otmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.bOK)
            {
                Sub_SetReport(otmp.sOpenTmp);
                Report.Print(true);
            }
        }

        /// <summary>
        /// Fills the grid from a list of selections. Some selections come from a source view and
        /// are written one row per selection; stock selections ask for a quantity and are spread
        /// across bins. The grid is rebuilt first, so any lines already on the form are replaced.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet oDs;
            Kf_EditQty editQty = new Kf_EditQty();
            //提高显示速度
            ClsCN TempCN = new ClsCN();
            // Changelock stays true while rows are written and is released before the final totals
            // refresh.
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            double  d = 0;long l = 0;
            zRow = 0;
            foreach (BillSelect oSelect in oList)
            {
                i = i + 1;
                // Selections of type "3708" use the selection index i as their row, so they follow
                // the list order. Stock selections place rows from zRow instead.
                if (oSelect.BillType == "3708")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    // Application.DoEvents before and after each query lets the form repaint and
                    // handle events while a long selection is processed.
                    oDs = TempCN.RunProcReturn("select * from h_v_Sc_ICMOSortBillList_Source where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_Sc_ICMOSortBillList_Source");
                    Sub_WriteInForm(oDs.Tables[0], i);
                    Application.DoEvents();
                }
                if (oSelect.BillType == "JSKC")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    // The stock view is filtered by material (BillMainID), warehouse (BillSubID),
                    // bin and batch, with single quotes in the batch doubled for the string
                    // literal. The first row returned supplies the on-hand quantity and the
                    // material details for the dialog.
                    oDs = TempCN.RunProcReturn("select * from h_v_KF_ICInventoryList_K3 where hmaterid=" + oSelect.BillMainID.ToString() + " and hwhid=" + oSelect.BillSubID.ToString() + " and hspid=" + oSelect.SPID.ToString() + " and 批次='" + ClsPub.isStrNull(oSelect.BatchNo).Replace("'", "''") + "'", "h_v_KF_ICInventoryList_K3");
                    d =ClsPub.isDoule( oDs.Tables[0].Rows[0]["即时库存"]);
                    l =ClsPub.isLong( oDs.Tables[0].Rows[0]["hmaterid"]);
                    // The quantity dialog opens with both the needed and the entered quantity set
                    // to the on-hand amount. If it closes without bOK, d keeps that full amount
                    // and the whole stock is allocated.
                    editQty.txtHNeedQty.Text = d.ToString();
                    editQty.txtHQty.Text = d.ToString();
                    editQty.txtHMaterNumber.Text = ClsPub.isStrNull(oDs.Tables[0].Rows[0]["物料代码"]);
                    editQty.txtHMaterName.Text = ClsPub.isStrNull(oDs.Tables[0].Rows[0]["物料名称"]);
                    editQty.txtHMaterModel.Text = ClsPub.isStrNull(oDs.Tables[0].Rows[0]["规格型号"]);
                    editQty.txtHMaterUnit.Text = ClsPub.isStrNull(oDs.Tables[0].Rows[0]["计量单位名称"]);
                    editQty.ShowDialog();
                    if (editQty.bOK)
                    {
                        d = ClsPub.isDoule(editQty.txtHQty.Text);
                    }
                    // The target warehouse is the header in-warehouse, which kc_Click insists is
                    // set, and placement starts at zRow.
                    Sub_SetMaterAndBatch(d, l, ClsPub.isLong(this.txtHWHID.Tag),oDs,this.zRow);
                }

                
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Copies the first row of a source-view table into grid row i. This includes the hidden
        /// decimal counts, which RowCount then uses to recompute price, quantities and money.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {            
            this.txtHSCWHID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            this.txtHSCWHID.Text = oTable.Rows[0]["部门名称"].ToString();
            this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
            this.grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            this.grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            this.grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            this.grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["产品规格"].ToString();
            this.grdMain.Rows[i].Cells[HPropertyIDCol].Value = oTable.Rows[0]["HPropertyID"].ToString();
            this.grdMain.Rows[i].Cells[HPropertyNumberCol].Value = oTable.Rows[0]["辅助属性代码"].ToString();
            this.grdMain.Rows[i].Cells[HPropertyNameCol].Value = oTable.Rows[0]["辅助属性名称"].ToString();
            this.grdMain.Rows[i].Cells[HSecUnitIDCol].Value = oTable.Rows[0]["HSecUnitID"].ToString();
            this.grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = oTable.Rows[0]["辅助计量单位代码"].ToString();
            this.grdMain.Rows[i].Cells[HSecUnitNameCol].Value = oTable.Rows[0]["辅助计量单位名称"].ToString();
            this.grdMain.Rows[i].Cells[HSecUnitRateCol].Value = ClsPub.isSingle(oTable.Rows[0]["换算率"]);
            this.grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            this.grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            this.grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();
            this.grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["应收数量"]);
            this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["实收数量"]);
            this.grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"]);
            this.grdMain.Rows[i].Cells[HMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["金额"]);
            this.grdMain.Rows[i].Cells[HQtyDecimalCol].Value = oTable.Rows[0]["HQtyDecimal"].ToString();
            this.grdMain.Rows[i].Cells[HPriceDecimalCol].Value = oTable.Rows[0]["HPriceDecimal"].ToString();
            this.grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWHID"].ToString();
            this.grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["调入仓库代码"].ToString();
            this.grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["调入仓库名称"].ToString();
            this.grdMain.Rows[i].Cells[HSCWHIDCol].Value = oTable.Rows[0]["HSCWHID"].ToString();
            this.grdMain.Rows[i].Cells[HSCWHNumberCol].Value = oTable.Rows[0]["调出仓库代码"].ToString();
            this.grdMain.Rows[i].Cells[HSCWHNameCol].Value = oTable.Rows[0]["调出仓库名称"].ToString();
            this.grdMain.Rows[i].Cells[HBatchNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["批次"]);
            this.grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单主内码"]);
            this.grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单子内码"]);
            this.grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["采购订单号"]);
            this.grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = ClsPub.isLong(oTable.Rows[0]["销售订单主内码"]);
            this.grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = ClsPub.isLong(oTable.Rows[0]["销售订单子内码"]);
            this.grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["销售订单号"]);
            RowCount(i, 0);
        }
        /// <summary>
        /// Writes the stock row as the out side of the line: the inventory warehouse and bin fill
        /// the out-warehouse and out-bin columns. It then looks up the in-warehouse from the in-bin
        /// already in HSPIDCol, which Sub_SetMaterAndBatch writes before calling this, and
        /// recomputes the row.
        /// </summary>
        private void Sub_WriteInForm_KC(DataTable oTable, int i)
        {
            this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
            this.grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            this.grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            this.grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            this.grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            this.grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            this.grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            this.grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();
            this.grdMain.Rows[i].Cells[HSCWHIDCol].Value = oTable.Rows[0]["hwhid"].ToString();
            this.grdMain.Rows[i].Cells[HSCWHNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
            this.grdMain.Rows[i].Cells[HSCWHNameCol].Value = oTable.Rows[0]["仓库名称"].ToString();
            this.grdMain.Rows[i].Cells[HSCSPIDCol].Value = oTable.Rows[0]["HSPID"].ToString();
            this.grdMain.Rows[i].Cells[HSCSPNumberCol].Value = oTable.Rows[0]["仓位代码"].ToString();
            this.grdMain.Rows[i].Cells[HSCSPNameCol].Value = oTable.Rows[0]["仓位名称"].ToString();
            this.grdMain.Rows[i].Cells[HBatchNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["批次"]);
            this.grdMain.Rows[i].Cells[HQtyDecimalCol].Value = oTable.Rows[0]["HQtyDecimal"].ToString();
            this.grdMain.Rows[i].Cells[HPriceDecimalCol].Value = oTable.Rows[0]["HPriceDecimal"].ToString();
            Sub_SetStockByStockPlace(ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value), i, "DC");
            RowCount(i, 0);
        }

        /// <summary>
        /// Spreads dSumQty of one material over the bins that the stored procedure returns for the
        /// target warehouse. Each bin's free amount is its HQty minus what grid rows already hold
        /// there. A bin that can take the rest gets it, and the method returns; otherwise the bin
        /// is filled, the rest carries on and a new row is added. Rows are written at cRow, cRow+1
        /// and so on, and zRow ends one past the last row written.
        /// </summary>
        private void Sub_SetMaterAndBatch(double dSumQty, long HMaterID,long HWhID,DataSet oDs,int cRow)
        {
            ClsCN TempCN = new ClsCN();
            string strSql;
            DataSet oDs2;
            double dQty = 0;
            int j = 0;
            string sMainStr="";
            strSql = "exec h_p_K3_GetStockPlaceByStock '" + sMainStr.ToString() + "'," + HMaterID.ToString() + "," + HWhID.ToString();
            // If no bins come back, placement ends with a message and no rows are written.
            oDs2 = TempCN.RunProcReturn(strSql, "gy_czygl");
            if (oDs2 == null || oDs2.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("没有找到可放置的仓位！");
                return;
            }
            // bTag is cleared for each bin, so every bin has the grid quantities already placed
            // in it subtracted.
            bool bTag = false;//判断grd表是否存在该单据的行数
            for (int i = 0; i < oDs2.Tables[0].Rows.Count; i++)
            {
                dQty = 0;
                bTag = false;
                if (!bTag)
                {
                    for (int ii = 0; ii < grdMain.RowCount; ii++)//减去重复扫描的数量
                    {
                        if (ClsPub.isLong(grdMain.Rows[ii].Cells[HMaterIDCol].Value) != 0
                            && ClsPub.isDoule(oDs2.Tables[0].Rows[i]["HQty"]) > 0
                      && ClsPub.isLong(grdMain.Rows[ii].Cells[HSPIDCol].Value) == ClsPub.isLong(oDs2.Tables[0].Rows[i]["FSPID"]))
                        {
                            // Rows are matched only by in-bin ID and a nonzero material, and the
                            // total is capped at the bin's HQty. For example, HQty 20 with rows of
                            // 8 and 15 already on that bin: 8 is added, then 12 is not above 15,
                            // so dQty becomes 20, the remainder is 0 and the bin is skipped.
                            if (ClsPub.isDoule(oDs2.Tables[0].Rows[i]["HQty"]) - dQty > ClsPub.isDoule(grdMain.Rows[ii].Cells[HQtyCol].Value))
                            {
                                dQty = dQty + ClsPub.isDoule(grdMain.Rows[ii].Cells[HQtyCol].Value);
                            }
                            else
                            {
                                dQty = ClsPub.isDoule(oDs2.Tables[0].Rows[i]["HQty"]);
                                break;
                            }
                        }
                        if (ii == grdMain.RowCount - 1)
                        {
                            bTag = true;
                        }
                    }
                        
                }
                oDs2.Tables[0].Rows[i]["HQty"] = ClsPub.isDoule(oDs2.Tables[0].Rows[i]["HQty"]) - dQty;

                if (ClsPub.isLong(oDs2.Tables[0].Rows[i]["HQty"]) > 0)
                {
                    if (dSumQty >= 0)
                    {
                        // Example: 30 to place, bin A has 20 free and bin B 15, nothing placed
                        // yet. A gets 20 on row cRow, 10 remains and a row is added. B gets 10 on
                        // row cRow+1, zRow becomes cRow+2 and the method returns.
                        if (dSumQty <= ClsPub.isDoule(oDs2.Tables[0].Rows[i]["HQty"]))
                        {
                            this.grdMain.Rows[cRow + j].Cells[HQtyCol].Value = ClsPub.isDoule(dSumQty, 2);
                            this.grdMain.Rows[cRow + j].Cells[HMaterIDCol].Value = HMaterID;
                            this.grdMain.Rows[cRow + j].Cells[HSPIDCol].Value = oDs2.Tables[0].Rows[i]["FSPID"];
                            this.grdMain.Rows[cRow + j].Cells[HSPNumberCol].Value = oDs2.Tables[0].Rows[i]["fnumber"];
                            this.grdMain.Rows[cRow + j].Cells[HSPNameCol].Value = oDs2.Tables[0].Rows[i]["fname"];
                            Sub_WriteInForm_KC(oDs.Tables[0], cRow + j);
                            zRow = cRow + j + 1;
                           
                            return;
                        }
                        else
                        {
                            this.grdMain.Rows[cRow + j].Cells[HQtyCol].Value = ClsPub.isDoule(oDs2.Tables[0].Rows[i]["HQty"], 2);
                            dSumQty = dSumQty - ClsPub.isDoule(oDs2.Tables[0].Rows[i]["HQty"]);
                            this.grdMain.Rows[cRow + j].Cells[HMaterIDCol].Value = HMaterID;
                            this.grdMain.Rows[cRow + j].Cells[HSPIDCol].Value = oDs2.Tables[0].Rows[i]["FSPID"];
                            this.grdMain.Rows[cRow + j].Cells[HSPNumberCol].Value = oDs2.Tables[0].Rows[i]["fnumber"];
                            this.grdMain.Rows[cRow + j].Cells[HSPNameCol].Value = oDs2.Tables[0].Rows[i]["fname"];
                            Sub_WriteInForm_KC(oDs.Tables[0], cRow + j);
                            zRow = cRow + j + 1;
                            // A row is appended after each fully used bin so that the next bin has
                            // a row at cRow + j to write into.
                            grdMain.Rows.Add();
                        }
                    }
                    // j counts only bins that passed the free-amount test, so the written rows
                    // stay contiguous.
                    j = j + 1;
                }
                
            }
            // Reached only when the bins run out before the quantity is placed. The remainder is
            // reported and nothing more is written.
            if(dSumQty>0)
            {
                MessageBox.Show("没有找到可放置的仓位，剩余数量：" + dSumQty.ToString(),"提示");
            }
        }
        /// <summary>
        /// Asks a stored procedure for the warehouse that owns a bin and copies the first row's ID,
        /// number and name. Type "DC" fills the in-warehouse columns and any other type fills the
        /// out-warehouse columns. An empty result shows a message and leaves the row unchanged.
        /// </summary>
        private void Sub_SetStockByStockPlace(long HSPID, int cRow, string sType)
        {
            ClsCN TempCN = new ClsCN();
            DataSet oDs;
            string strSql = "exec h_p_K3_GetStockByStockPlace " + HSPID.ToString();
            oDs = TempCN.RunProcReturn(strSql, "gy_czygl");
            if (oDs == null || oDs.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("没有找到仓库！");
                return;
            }
            if (sType == "DC")
            {
                this.grdMain.Rows[cRow].Cells[HWHIDCol].Value = oDs.Tables[0].Rows[0]["FItemID"];
                this.grdMain.Rows[cRow].Cells[HWHNumberCol].Value = oDs.Tables[0].Rows[0]["FNumber"];
                this.grdMain.Rows[cRow].Cells[HWHNameCol].Value = oDs.Tables[0].Rows[0]["FName"];
            }
            else
            {
                this.grdMain.Rows[cRow].Cells[HSCWHIDCol].Value = oDs.Tables[0].Rows[0]["FItemID"];
                this.grdMain.Rows[cRow].Cells[HSCWHNumberCol].Value = oDs.Tables[0].Rows[0]["FNumber"];
                this.grdMain.Rows[cRow].Cells[HSCWHNameCol].Value = oDs.Tables[0].Rows[0]["FName"];

            }

           
        }
        /// <summary>
        /// Refreshes a row's material number, name, model and base unit from the material ID
        /// already in the row. An unknown material resets the IDs to "0" and blanks the text. A
        /// material whose unit cannot be found keeps its material data but gets unit ID "0".
        /// </summary>
        private void SetMaterInfo(int i)
        {
            ClsK3_Material_View Mview = new ClsK3_Material_View();
            ClsK3_Unit_View Uview = new ClsK3_Unit_View();
            if (Mview.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value)))
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = Mview.omodel.HItemID.ToString();
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = Mview.omodel.HNumber;
                grdMain.Rows[i].Cells[HMaterNameCol].Value = Mview.omodel.HName;
                grdMain.Rows[i].Cells[HMaterModelCol].Value = Mview.omodel.HModel;
                if (Uview.GetInfoByID(Mview.omodel.HUnitID))
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = Uview.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = Uview.omodel.HName;
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = Uview.omodel.HItemID.ToString();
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
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = ""; ;
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
            }
        }
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            // After the in-warehouse is picked in the header, its Tag is sent to the grid's
            // in-warehouse ID, name and number columns through SetGridWarehouse_K3, along with the
            // material column index.
            ClsBaseSelect_K3.SetTextByWareHouse_K3(txtHWHID);
            ClsPub_BLL.SetGridWarehouse_K3(ClsPub.isLong(txtHWHID.Tag),grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            // Sub_AllowSave and Sub_SaveBill read each header box's Tag, not its Text, so whatever
            // Sub_ClearText does to the box on a text change decides the ID that is saved.
            ClsPub_BLL.Sub_ClearText(txtHWHID);
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByEmp_K3(txtHEmpID);
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHEmpID);
        }

        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            // Wired to cmdHDeptID: picks a department into txtHDeptID, whose Tag becomes HDeptID
            // on save.
            ClsBaseSelect_K3.SetTextByDept_K3(txtHDeptID, false);
        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            // The acceptance box's Tag must be nonzero before Sub_AllowSave lets a save through.
            ClsBaseSelect_K3.SetTextByEmp_K3(txtHSecManagerID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHSecManagerID);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            // The keeper box's Tag must be nonzero before Sub_AllowSave lets a save through.
            ClsBaseSelect_K3.SetTextByEmp_K3(txtHKeeperID);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHKeeperID);
        }

        private void cmdHSCWHID_Click(object sender, EventArgs e)
        {
            // Same as the in-warehouse pick, but the chosen out-warehouse is applied to the grid's
            // out-warehouse columns.
            ClsBaseSelect_K3.SetTextByWareHouse_K3(txtHSCWHID);
            ClsPub_BLL.SetGridWarehouse_K3(ClsPub.isLong(txtHSCWHID.Tag), grdMain, HMaterIDCol, HSCWHIDCol, HSCWHNameCol, HSCWHNumberCol);
        }

        private void txtHSCWHID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHSCWHID);
        }

        private void kc_Click(object sender, EventArgs e)
        {
            // The header in-warehouse is required first because Sub_SetMaterAndBatch searches for
            // bins in that warehouse. After a successful stock selection, FillSelectData replaces
            // the grid with the chosen entries.
            if (ClsPub.isLong(this.txtHWHID.Tag) == 0)
            {
                MessageBox.Show("请先选择仓库！");
                return;
            }
            Cls_S_KF_ICInventoryList_K3 oSView = new Cls_S_KF_ICInventoryList_K3();
            if (oSView.Refresh())
            {
                FillSelectData(oSView.oBillSelectColl);
            }
        }

        /// <summary>
        /// Builds the toolbar, header group, audit panel and three grids, and wires their events.
        /// timer1 starts enabled, which triggers the one-time first load. sh, qsh, gb, hf, zf and
        /// zc start hidden, so Sub_OperStatus changes only their enabled state. grdMain disallows
        /// rows added or deleted by the user, so rows come from AddRow, DelRow and the fill
        /// methods. grdPrint is hidden and used here only for printing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_MoveStockBill_K3));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.set = new System.Windows.Forms.ToolStripButton();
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
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.lblCaption = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.txtHSecManagerID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.txtHExplanation = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.cmdHSecManagerID = new System.Windows.Forms.Button();
            this.cmdHEmpID = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHEmpID = new System.Windows.Forms.TextBox();
            this.txtHSCWHID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdHKeeperID = new System.Windows.Forms.Button();
            this.txtHKeeperID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.cmdHWHID = new System.Windows.Forms.Button();
            this.cmdHSCWHID = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHWHID = new System.Windows.Forms.TextBox();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.kc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.gbUp.SuspendLayout();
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
            this.set,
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
            this.toolStripSeparator3,
            this.toolStripSeparator5,
            this.kc,
            this.sh,
            this.qsh,
            this.toolStripSeparator6,
            this.toolStripSeparator1,
            this.gb,
            this.hf,
            this.toolStripSeparator7,
            this.zf,
            this.zc,
            this.tc,
            this.toolStripSeparator12,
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
            // set
            // 
            this.set.AutoSize = false;
            this.set.Image = ((System.Drawing.Image)(resources.GetObject("set.Image")));
            this.set.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.set.ImageTransparentColor = System.Drawing.Color.White;
            this.set.Name = "set";
            this.set.Size = new System.Drawing.Size(35, 47);
            this.set.Text = "设置";
            this.set.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.set.Click += new System.EventHandler(this.set_Click);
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
            this.yl.Click += new System.EventHandler(this.yl_Click);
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
            this.toolStripSeparator5.Visible = false;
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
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
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(501, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(118, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(31, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(90, 20);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // txtHSecManagerID
            // 
            this.txtHSecManagerID.BackColor = System.Drawing.Color.Beige;
            this.txtHSecManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSecManagerID.Location = new System.Drawing.Point(375, 81);
            this.txtHSecManagerID.Name = "txtHSecManagerID";
            this.txtHSecManagerID.Size = new System.Drawing.Size(166, 21);
            this.txtHSecManagerID.TabIndex = 24;
            this.txtHSecManagerID.Tag = "0";
            this.txtHSecManagerID.TextChanged += new System.EventHandler(this.txtHSecManagerID_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(314, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "验    收";
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.pic1);
            this.P1.Controls.Add(this.lblCaption);
            this.P1.Controls.Add(this.gbUp);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(937, 169);
            this.P1.TabIndex = 31;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(313, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(78, 41);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.txtHExplanation);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.cmdHSecManagerID);
            this.gbUp.Controls.Add(this.cmdHEmpID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Controls.Add(this.txtHSCWHID);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.cmdHKeeperID);
            this.gbUp.Controls.Add(this.txtHKeeperID);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.cmdHWHID);
            this.gbUp.Controls.Add(this.cmdHSCWHID);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.txtHWHID);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHSecManagerID);
            this.gbUp.Location = new System.Drawing.Point(14, 39);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(892, 116);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExplanation.Location = new System.Drawing.Point(90, 113);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new System.Drawing.Size(763, 21);
            this.txtHExplanation.TabIndex = 95;
            this.txtHExplanation.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(31, 117);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 94;
            this.label18.Text = "摘    要";
            this.label18.Visible = false;
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(90, 81);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(166, 21);
            this.txtHDeptID.TabIndex = 44;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHManagerID_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(31, 85);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 43;
            this.label16.Text = "部    门";
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(256, 80);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHDeptID.TabIndex = 79;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHManagerID_Click);
            // 
            // cmdHSecManagerID
            // 
            this.cmdHSecManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSecManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSecManagerID.Image")));
            this.cmdHSecManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSecManagerID.Location = new System.Drawing.Point(541, 80);
            this.cmdHSecManagerID.Name = "cmdHSecManagerID";
            this.cmdHSecManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSecManagerID.TabIndex = 89;
            this.cmdHSecManagerID.UseVisualStyleBackColor = false;
            this.cmdHSecManagerID.Click += new System.EventHandler(this.cmdHSecManagerID_Click);
            // 
            // cmdHEmpID
            // 
            this.cmdHEmpID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEmpID.Image")));
            this.cmdHEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new System.Drawing.Point(256, 50);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEmpID.TabIndex = 88;
            this.cmdHEmpID.UseVisualStyleBackColor = false;
            this.cmdHEmpID.Click += new System.EventHandler(this.cmdHEmpID_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(31, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 86;
            this.label1.Text = "业 务 员";
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.BackColor = System.Drawing.SystemColors.Window;
            this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpID.Location = new System.Drawing.Point(90, 51);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new System.Drawing.Size(166, 21);
            this.txtHEmpID.TabIndex = 87;
            this.txtHEmpID.Tag = "0";
            this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
            // 
            // txtHSCWHID
            // 
            this.txtHSCWHID.BackColor = System.Drawing.Color.Beige;
            this.txtHSCWHID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSCWHID.Location = new System.Drawing.Point(665, 51);
            this.txtHSCWHID.Name = "txtHSCWHID";
            this.txtHSCWHID.Size = new System.Drawing.Size(166, 21);
            this.txtHSCWHID.TabIndex = 85;
            this.txtHSCWHID.Tag = "0";
            this.txtHSCWHID.TextChanged += new System.EventHandler(this.txtHSCWHID_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(605, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 84;
            this.label3.Text = "调出仓库";
            // 
            // cmdHKeeperID
            // 
            this.cmdHKeeperID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHKeeperID.Image")));
            this.cmdHKeeperID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHKeeperID.Location = new System.Drawing.Point(831, 80);
            this.cmdHKeeperID.Name = "cmdHKeeperID";
            this.cmdHKeeperID.Size = new System.Drawing.Size(22, 22);
            this.cmdHKeeperID.TabIndex = 83;
            this.cmdHKeeperID.UseVisualStyleBackColor = true;
            this.cmdHKeeperID.Click += new System.EventHandler(this.cmdHKeeperID_Click);
            // 
            // txtHKeeperID
            // 
            this.txtHKeeperID.BackColor = System.Drawing.Color.Beige;
            this.txtHKeeperID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHKeeperID.Location = new System.Drawing.Point(665, 81);
            this.txtHKeeperID.Name = "txtHKeeperID";
            this.txtHKeeperID.Size = new System.Drawing.Size(166, 21);
            this.txtHKeeperID.TabIndex = 82;
            this.txtHKeeperID.TextChanged += new System.EventHandler(this.txtHKeeperID_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(605, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 81;
            this.label6.Text = "保    管";
            // 
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new System.Drawing.Point(665, 20);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHInnerBillNo.TabIndex = 80;
            // 
            // cmdHWHID
            // 
            this.cmdHWHID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHWHID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHWHID.Image")));
            this.cmdHWHID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHWHID.Location = new System.Drawing.Point(541, 50);
            this.cmdHWHID.Name = "cmdHWHID";
            this.cmdHWHID.Size = new System.Drawing.Size(22, 22);
            this.cmdHWHID.TabIndex = 78;
            this.cmdHWHID.UseVisualStyleBackColor = false;
            this.cmdHWHID.Click += new System.EventHandler(this.cmdHWHID_Click);
            // 
            // cmdHSCWHID
            // 
            this.cmdHSCWHID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSCWHID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSCWHID.Image")));
            this.cmdHSCWHID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSCWHID.Location = new System.Drawing.Point(831, 50);
            this.cmdHSCWHID.Name = "cmdHSCWHID";
            this.cmdHSCWHID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSCWHID.TabIndex = 77;
            this.cmdHSCWHID.UseVisualStyleBackColor = false;
            this.cmdHSCWHID.Click += new System.EventHandler(this.cmdHSCWHID_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(314, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 62;
            this.label5.Text = "调入仓库";
            // 
            // txtHWHID
            // 
            this.txtHWHID.BackColor = System.Drawing.Color.Beige;
            this.txtHWHID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWHID.Location = new System.Drawing.Point(375, 51);
            this.txtHWHID.Name = "txtHWHID";
            this.txtHWHID.Size = new System.Drawing.Size(166, 21);
            this.txtHWHID.TabIndex = 63;
            this.txtHWHID.Tag = "0";
            this.txtHWHID.TextChanged += new System.EventHandler(this.txtHWHID_TextChanged);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(90, 144);
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(763, 21);
            this.txtHRemark.TabIndex = 57;
            this.txtHRemark.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(31, 148);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            this.label20.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(593, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 35;
            this.label10.Text = "内部单据号";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(375, 20);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(314, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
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
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain.Location = new System.Drawing.Point(41, 219);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(937, 411);
            this.grdMain.TabIndex = 44;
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
            this.grdSum.Location = new System.Drawing.Point(41, 630);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(937, 19);
            this.grdSum.TabIndex = 45;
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
            // kc
            // 
            this.kc.AutoSize = false;
            this.kc.Image = ((System.Drawing.Image)(resources.GetObject("kc.Image")));
            this.kc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.kc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.kc.ImageTransparentColor = System.Drawing.Color.White;
            this.kc.Name = "kc";
            this.kc.Size = new System.Drawing.Size(35, 47);
            this.kc.Text = "库存";
            this.kc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.kc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.kc.Click += new System.EventHandler(this.kc_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
            // 
            // Kf_MoveStockBill_K3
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
            this.Name = "Kf_MoveStockBill_K3";
            this.Text = "调拨单编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Kf_MoveStockBill_K3_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Kf_MoveStockBill_K3_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Kf_MoveStockBill_K3_FormClosing);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
