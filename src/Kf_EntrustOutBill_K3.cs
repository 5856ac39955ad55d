/*
 * Edits one entrust-out stock bill: the header controls and grdMain hold the bill, and grdSub
 * shows its barcode lines. The toolbar moves the form between the Viewing, Adding and Editing
 * states, and Sub_OperStatus turns the state and the audit labels into enabled buttons. A bill is
 * read into BillOld by its HInterID and shown by Sub_ShowBill. Saving builds a fresh BillNew from
 * the controls and grid cells, and only new bills are stored. Rows can also come from source-bill
 * pickers, from a selection list read on the one-shot timer1 tick, or from the barcode editor.
 * Checking reads an IC card to find the checker before the external stock bill is updated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlClient;
using SQLHelper;
using DAL;
using Model;
using BLL;
using Pub_Class;
using DBUtility;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.HSSF.Model; 
		
namespace WarM
{
    public partial class Kf_EntrustOutBill_K3 : Form
    {
        //：Table1=grdMain主表ColumnCount=24
        #region "常数配置"
        //H表头列为主表的列
        public const short HTagCol = 0;
        /// <summary>
        /// Column indices of grdMain run from 0 (HTagCol) to 45 (HPPBomBillNoCol), which is the
        /// ColumnCount of 46 that initGrid sets. Most lookups come as an ID, Number and Name
        /// triple. The ID column is hidden and is the one saving reads; Number and Name are display
        /// text filled from lookups or pickers. HTagCol holds the "*" row marker that the fill
        /// routines write, and its index goes to the report filler.
        /// </summary>
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HProductIDCol = 6;
        public const short HProductNumberCol = 7;
        public const short HProductNameCol = 8;
        public const short HAuxPropIDCol = 9;
        public const short HAuxPropNumberCol = 10;
        public const short HAuxPropNameCol = 11;
        public const short HUnitIDCol = 12;
        public const short HUnitNumberCol = 13;
        public const short HUnitNameCol = 14;
        public const short HSecUnitIDCol = 15;
        public const short HSecUnitNumberCol = 16;
        public const short HSecUnitNameCol = 17;
        public const short HSecCoefficientCol = 18;
        public const short HBatchNoCol = 19;
        public const short HQtyCol = 20;
        public const short HQtyMustCol = 21;
        public const short HSecQtyCol = 22;
        public const short HPriceCol = 23;
        public const short HPlanPriceCol = 24;
        public const short HAmountCol = 25;
        public const short HPlanAmountCol = 26;
        public const short HEntrySupplyCol = 27;
        public const short HBarCodeCol = 28;
        public const short HWhIDCol = 29;
        public const short HWhNumberCol = 30;
        public const short HWhNameCol = 31;
        public const short HSPIDCol = 32;
        public const short HSPNumberCol = 33;
        public const short HSPNameCol = 34;
        public const short HRemarkCol = 35;
        public const short HSourceInterIDCol = 36;
        public const short HSourceEntryIDCol = 37;
        public const short HSourceBillNoCol = 38;
        public const short HSourceTranTypeCol = 39;
        public const short HOrderInterIDCol = 40;
        public const short HOrderEntryIDCol = 41;
        public const short HOrderBillNoCol = 42;
        public const short HPPBomInterIDCol = 43;
        public const short HPPBomEntryIDCol = 44;
        public const short HPPBomBillNoCol = 45;
        //：Table2=grdSub明细表ColumnCount=15
        //H表头列为主表的列
        public const short SecHTagCol = 0;
        /// <summary>
        /// Column indices of grdSub run from 0 to 14, which is the ColumnCount of 15 in
        /// initGrid_Sub. The tag, material ID, warehouse ID and all four source columns are hidden
        /// there.
        /// </summary>
        public const short SecHSnoCol = 1;
        public const short SecHMaterIDCol = 2;
        public const short SecHMaterNumberCol = 3;
        public const short SecHMaterNameCol = 4;
        public const short SecHMaterModelCol = 5;
        public const short SecHBarCodeCol = 6;
        public const short SecHQtyCol = 7;
        public const short SecHWhIDCol = 8;
        public const short SecHWhNumberCol = 9;
        public const short SecHWhNameCol = 10;
        public const short SecHSourceInterIDCol = 11;
        public const short SecHSourceEntryIDCol = 12;
        public const short SecHSourceBillTypeCol = 13;
        public const short SecHSourceBillNoCol = 14;
        /// <summary>
        /// ModName and ModCaption go to the template dialog in yl_Click. ModCaption also becomes
        /// the window title and the caption label in the Load handler.
        /// </summary>
        public const string ModName = "28";
        public const string ModCaption = "委外出库单";
        #endregion

        /// <summary>
        /// Sub_CheckBill fills HUser and HK3UserName from the card lookup. CheckBill then writes
        /// HUser as the checker ID, so it needs a successful card read earlier in the same form
        /// instance.
        /// </summary>
        public long HUser = 0;
        public string HK3UserName = "";

        //投料单单号
        public long HPPBomID;

        /// <summary>
        /// BillOld is the bill on screen, and its omodel.HInterID is the key passed to the show,
        /// delete, check, close and void calls. BillNew is rebuilt from the controls at each save.
        /// After a successful add, BillNew's HInterID is copied into BillOld so the saved bill is
        /// reloaded.
        /// </summary>
        public DAL.ClsKf_EntrustOutBill_K3 BillNew = new ClsKf_EntrustOutBill_K3();
        public DAL.ClsKf_EntrustOutBill_K3 BillOld = new ClsKf_EntrustOutBill_K3();
        /// <summary>
        /// oSumGrid pairs grdMain with the one-row grid grdSum, and oSumGrid_Sub pairs grdSub with
        /// grdSumSub. The pairing is made in the Load handler. AddRow, DelRow and every SetSumGrid
        /// call work through these objects.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        private ClsGridViewSum oSumGrid_Sub = new ClsGridViewSum();

        //系统当前串口号
        public int icdev = 0;
        //rf_exit是否调用正常
        public short st;

        //单据是否发生过存盘动作
        public bool BillChange;

        //条码数据连接到该单据的行数
        public int HQty;

        //单据状态 
        public ClsPub.Enum_BillStatus BillStatus;

        //单据 KeyID
        public long KeyID;

        /// <summary>
        /// Sub_OperStatus sets this to true only in Adding and Editing. It gates F7 lookups in
        /// Sub_GridKey and the CellLeave handling, and it is passed to AllowEdit when a cell edit
        /// starts.
        /// </summary>
        public bool grdStatus;

        //IC卡显示数据
        public List<DBUtility.BillSelect> list = new List<BillSelect>();

        /// <summary>
        /// Holds the text-box editor that grdMain is using right now. Its KeyDown handler is
        /// attached when the editor appears and removed when the edit ends, so each key press
        /// reaches Sub_GridKey once.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;

        /// <summary>
        /// Sub_SetReport replaces this report object on every preview. Its two callbacks read the
        /// form's controls and grid at print time, not at the time the template was chosen.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        /// <summary>
        /// Read by timer1_Tick and Sub_WriteInFormIC. When true, the selected request lines fill a
        /// blue bill with the open quantity. When false, they fill a red bill with the linked
        /// quantity.
        /// </summary>
        public bool ROB;
        public Kf_EntrustOutBill_K3()
        {
            InitializeComponent();
        }

        #region "事件处理"
        /// <summary>
        /// Resets the form to an empty bill. The shared helper clears the header group, the maker
        /// label shows the current user and every other audit label goes blank, then both grids are
        /// rebuilt with no data. Sub_ShowBill calls this before filling, so any field it does not
        /// set afterwards stays empty.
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
            initGrid_Sub();
        }
        /// <summary>
        /// Reloads BillOld from the database before allowing changes, so a bill that someone
        /// checked after it was shown is still refused. Only the status, the buttons and the
        /// updater label change; the values on screen are not refreshed from the reload.
        /// Sub_SaveBill answers a save in Editing status with a message and returns false.
        /// </summary>
        private void Sub_EditBill()
        {
            string sReturn = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // A non-empty checker name marks the bill as checked.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            BillStatus = ClsPub.Enum_BillStatus.Editing;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }
        /// <summary>
        /// Reloads the bill, refuses it if it is checked, asks for confirmation and then deletes by
        /// HInterID. On success the form starts a new blank bill in Adding status. On failure the
        /// reason in ClsPub.sExeReturnInfo is shown. BillChange is set on both paths.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sReturn = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    BillOld = new ClsKf_EntrustOutBill_K3();
                    BillStatus = ClsPub.Enum_BillStatus.Adding;
                    Sub_AddBill();
                    Sub_OperStatus();
                }
            }
        }
        #endregion

        /// <summary>
        /// Stores the current column widths of grdMain under this form's name. The FormClosing
        /// handler makes the same call on every close.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Row add and delete act through oSumGrid, so they work on grdMain, the grid bound to it
        /// in the Load handler.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }
        /// <summary>
        /// Puts grdMain back to its default column layout under this form's name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus)
                return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        /// <summary>
        /// Acts only while a bill is being added or edited. Confirming drops the unsaved input and
        /// reloads the first stored bill, or opens a fresh blank bill when no bill is stored.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Adding || BillStatus == ClsPub.Enum_BillStatus.Editing)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Draws a one-pixel gray line along the bottom edge of each of the ten audit labels in
        /// panel2, from the label's left edge to its right edge. The drawing happens on panel2 but
        /// runs from the form's Paint event, so the lines are drawn again each time the form
        /// repaints.
        /// </summary>
        private void Kf_EntrustOutBill_K3_Paint(object sender, PaintEventArgs e)
        {
            //绘图
            Graphics g;
            //定义绘图环境
            g = panel2.CreateGraphics();
            //绘图笔
            Pen myPen = new Pen(Color.Gray);
            myPen.Width = 1;
            //线位置调整
            g.DrawLine(myPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(myPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(myPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(myPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(myPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(myPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(myPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(myPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(myPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(myPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        private void Sub_ControlLocation()
        {
        }
        /// <summary>
        /// Sets the date to today and binds each grid to its sum helper and row-number column:
        /// HSnoCol for grdMain and SecHSnoCol for grdSub. SetSumGrid, AddRow and DelRow all work
        /// through these bindings, so they have to be made before those calls run.
        /// </summary>
        private void Kf_EntrustOutBill_K3_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = System.DateTime.Today;
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            oSumGrid_Sub.NoCol = SecHSnoCol;
            oSumGrid_Sub.ogrdMain = grdSub;
            oSumGrid_Sub.oGridsum = grdSumSub;


            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Always starts from a fresh BillOld so that GetFirstBill fills a clean object. When no
        /// bill is stored at all, the form falls back to a new blank bill in Adding status.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Viewing;
            BillOld = new ClsKf_EntrustOutBill_K3();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Viewing;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
            else
            {
                return;
            }

        }
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Viewing;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
            else
            {
                return;
            }
        }
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Viewing;
            BillOld = new ClsKf_EntrustOutBill_K3();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Checks the current bill, using an IC card to identify the checker. The steps are: open
        /// the reader, detect a card, authenticate, read the card data, close the reader, and turn
        /// the bytes into a card number. The card number then leads to a K3 user ID among cards of
        /// type 审核卡, that user's name is looked up, and CheckBill runs. Any failure shows a message
        /// and stops before CheckBill.
        /// </summary>
        private void Sub_CheckBill()
        {
            //连接端口

            icdev = mwxrf32dll.rf_init(0, 115200);
            // A negative handle means the reader did not open, and the method returns before any
            // card call.
            if (icdev < 0)
            {
                MessageBox.Show("连接失败!");
                return;
            }
            byte[] sReadCardNo = new byte[20];
            byte[] password = new byte[40];
            byte[] snr = new byte[1000];
            byte[] wKey = new byte[10];
            // From this point, each reader call that fails (a non-zero st) closes the reader
            // through rf_exis before returning.
            st = mwxrf32dll.rf_request(icdev, 1, snr);
            if (st != 0)
            {
                MessageBox.Show("请检查是否放入卡片!");
                rf_exis();
                return;
            }
            wKey[0] = 0xff;
            wKey[1] = 0xff;
            wKey[2] = 0xff;
            wKey[3] = 0xff;
            wKey[4] = 0xff;
            wKey[5] = 0xff;
            st = mwxrf32dll.rf_authentication_key(icdev, 0, 1, wKey);
            if (st != 0)
            {
                MessageBox.Show("M1卡密码认证失败!");
                rf_exis();
                return;
            }
            st = mwxrf32dll.rf_read(icdev, 1, sReadCardNo);
            if (st != 0)
            {
                MessageBox.Show("M1卡读数据失败!");
                rf_exis();
                return;
            }
            // The buffer is decoded as ASCII and cut at the first NUL, so the zero padding after a
            // short card number is dropped. The reader is closed before the database lookups, so
            // the later failure paths have no reader to close.
            string mycardno = System.Text.Encoding.ASCII.GetString(sReadCardNo);
            rf_exis();
            mycardno = mycardno.Substring(0, mycardno.IndexOf('\0'));

            DataSet oDataSet;
            ClsCN oCN = new ClsCN();
            ClsCNK3 oCNK3 = new ClsCNK3();
            // Quotes in the card number are doubled before it goes into the SQL literal. Only
            // cards of type 审核卡 match, and the first row's HK3UserID becomes HUser.
            oDataSet = oCN.RunProcReturn("select HK3UserID from Gy_ICCard where hcardno='" + mycardno.Replace("'", "''") + "' and hCardType='审核卡' ", "Gy_ICCard");
            if (oDataSet.Tables[0].Rows.Count != 0)
            {
                HUser = ClsPub.isLong(oDataSet.Tables[0].Rows[0][0]);
            }
            else
            {
                MessageBox.Show("卡片未注册,或者不是审核卡！", "提示");
                return;
            }
            // The user name is read from t_user through ClsCNK3, while the card table above is
            // read through ClsCN.
            oDataSet = oCNK3.RunProcReturn("select fname from t_user where Fuserid=" + HUser + " ", "t_user");
            if (oDataSet.Tables[0].Rows.Count != 0)
            {
                HK3UserName = ClsPub.isStrNull(oDataSet.Tables[0].Rows[0][0]);
            }
            else
            {
                MessageBox.Show("审核人有错误！", "提示");
                return;
            }
            // On success the checker label shows the card user's name, not ClsPub.CurUserName. The
            // check date label shows the local date, while CheckBill stores
            // ClsPub.GetServerDate(-1). Sub_OperStatus then switches to the checked state.
            if (CheckBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = HK3UserName;
                txtHCheckDate.Text = System.DateTime.Now.ToShortDateString();
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }

        /// <summary>
        /// Un-checks the bill through BillOld.AbandonCheck and clears both check labels.
        /// Sub_OperStatus reads those labels, so clearing them is what enables the check, edit and
        /// delete buttons again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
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
                return;
            }
        }
        /// <summary>
        /// Closes the bill and fills the close labels: the close man is the logged-in user, and the
        /// date is whatever BillOld.omodel.HCloseDate holds after the call. A filled close man
        /// sends Sub_OperStatus to its closed branch, where hf is the only check or close button
        /// enabled.
        /// </summary>
        private void Sub_CloseBill()
        {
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
                return;
            }
        }
        /// <summary>
        /// Reopens a closed bill. With the close labels cleared, Sub_OperStatus goes back to its
        /// checked branch as long as the checker label is still filled.
        /// </summary>
        private void Sub_Cancel()
        {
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
                return;
            }
        }
        /// <summary>
        /// Voids the bill. The filled void labels drive the last block of Sub_OperStatus, which
        /// overrides the earlier branches, turns off editing, checking and closing, and leaves zc
        /// enabled.
        /// </summary>
        private void Sub_Cancelltion()
        {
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
                return;
            }
        }
        /// <summary>
        /// Restores a voided bill. Once the void labels are cleared, Sub_OperStatus falls back to
        /// its check and close branches.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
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
                return;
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
        /// Closing runs the FormClosing handler, which stores the grid column widths.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Kf_EntrustOutBill_K3_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Locks or unlocks the whole header group at once and colors grdMain with ClsPub.EditColor
        /// or ClsPub.ViewColor. Sub_OperStatus passes true in Adding and Editing and false in
        /// Viewing.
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
                grdMain.BackColor = ClsPub.ViewColor;
            }
        }
        /// <summary>
        /// Turns the bill on screen into a new one and keeps its header fields and grid rows. The
        /// status becomes Adding, a new maximum bill number is fetched, and the maker becomes the
        /// current user. The other audit labels are cleared. Saving then adds it as a separate
        /// bill, because Sub_SaveBill copies BillOld's HInterID into BillNew only in Editing
        /// status.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.Adding;
            Sub_OperStatus();
            ClsCNK3 cCNK3 = new ClsCNK3();
            txtHBillNo.Text = DBUtility.Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, cCNK3);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // Unlike Sub_ClearBill, which leaves the make date blank, a copy takes the date from
            // ClsPub.GetServerDate(-1).
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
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
        /// Runs once after the form opens: the designer enables the timer and the first tick
        /// switches it off. The state set before the tick picks the path. Viewing shows BillOld by
        /// its HInterID, an empty list starts a blank bill, and a non-empty list fills grdMain from
        /// the selected records, red or blue according to ROB.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // The timer is switched off before any work, so a message box shown during the work
            // cannot let a second tick run the same path again.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Viewing)
            {
                Sub_ShowBill();
            }
            else
            {
                if (list.Count == 0)
                {
                    Sub_AddBill();
                }
                else
                {
                    // Each fill path fetches a fresh bill number after filling and returns early.
                    // Each fill method ends with its own SetSumGrid call.
                    if (ROB)
                    {
                        FillSelectDataIC(list);
                        ClsCNK3 cCNK3 = new ClsCNK3();
                        txtHBillNo.Text = DBUtility.Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, cCNK3);
                        return;
                    }
                    else
                    {
                        FillSelectDataICR(list);
                        ClsCNK3 cCNK3 = new ClsCNK3();
                        txtHBillNo.Text = DBUtility.Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, cCNK3);
                        return;
                    }

                }
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Kf_EntrustOutBill_K3_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Adding;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #region "功能定义"
        /// <summary>
        /// Starts a new bill with fresh BillNew and BillOld objects, Adding status and buttons, and
        /// a cleared form. The next number from get_MaxBillNo_K3 for BillNew.BillType is written
        /// after Sub_ClearBill, which clears the header group that holds txtHBillNo.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsKf_EntrustOutBill_K3();
            BillOld = new ClsKf_EntrustOutBill_K3();
            BillStatus = ClsPub.Enum_BillStatus.Adding;
            Sub_OperStatus();
            Sub_ClearBill();
            ClsCNK3 cCNK3 = new ClsCNK3();
            txtHBillNo.Text = DBUtility.Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, cCNK3);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// Turns BillStatus and the audit labels into enabled toolbar buttons, the status picture
        /// and header editability. In Viewing, the checker and close labels pick one of three
        /// branches: unchecked, checked or closed. A filled void label then overrides them. Adding
        /// and Editing set identical states. Because the labels are the input, callers fill them
        /// before calling this, as Sub_ShowBill does.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Viewing:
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

                    // Unchecked: check, edit and delete are allowed, and no status picture is
                    // shown.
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
                        // Checked but not closed: qsh and gb are enabled, edit and delete are not,
                        // and the checked picture is loaded from the Pic folder under
                        // ClsPub.AppPath. qsh and gb start hidden in the designer.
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

                        // Reached only when both the checker label and the close man label are
                        // filled. hf is the only check or close button enabled.
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;

                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }

                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else
                    {
                        // A filled void label takes precedence over the branches above. Editing,
                        // row changes, saving and every check or close button are turned off, zc
                        // stays enabled and the voided picture is shown.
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
                    // Viewing always locks the header and marks the grid as not editable.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Adding and Editing enable the row and save buttons and disable every
                // status-changing button, so checking, closing or voiding needs a saved bill in
                // Viewing.
                case ClsPub.Enum_BillStatus.Adding:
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
                case ClsPub.Enum_BillStatus.Editing:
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
            }
        }
        /// <summary>
        /// Rebuilds both grids and fills grdMain from the first table of a data set, one row per
        /// record. Each ID is resolved to its number and name through the lookup views; a failed
        /// lookup leaves empty text but keeps the ID. Fields are read by column name, so the data
        /// set must carry every column named below. The method ends with Sub_OperStatus and does
        /// not call SetSumGrid.
        /// </summary>
        public void Sub_ShowBarCode(DataSet ds)
        {
            DAL.ClsIF_Material_View cMater = new ClsIF_Material_View();
            DAL.ClsGy_Property_View cAuxProp = new ClsGy_Property_View();
            DAL.ClsIF_Unit_View cUnit = new ClsIF_Unit_View();
            DAL.ClsIF_Warehouse_View cWH = new ClsIF_Warehouse_View();
            DAL.ClsIF_StockPlace_View cSP = new ClsIF_StockPlace_View();
            int i = 0;

            initGrid();
            initGrid_Sub();

            for (i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // A row is appended whenever the row about to be filled is the last row of the
                // grid, so one spare row stays below the filled rows. Example: with a single empty
                // row, i = 0 meets 0 >= 0, and a second row is added before row 0 is filled.
                if (i >= grdMain.RowCount - 1) grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HMaterIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HMaterID"]);
                if (cMater.GetInfoByID(ClsPub.isLong(ds.Tables[0].Rows[i]["HMaterID"])))
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = cMater.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = cMater.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = cMater.omodel.HModel;
                    // The material's own unit is written here, but a few lines below the record's
                    // HUnitID replaces it.
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = cMater.omodel.HUnitID;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
                grdMain.Rows[i].Cells[HProductIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HProductID"]);
                if (cMater.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[HProductIDCol].Value)))
                {
                    grdMain.Rows[i].Cells[HProductNumberCol].Value = cMater.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProductNameCol].Value = cMater.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProductNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProductNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HAuxPropIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HAuxPropID"]);
                if (cAuxProp.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[HAuxPropIDCol].Value)))
                {
                    grdMain.Rows[i].Cells[HAuxPropNumberCol].Value = cAuxProp.omodel.HNumber;
                    grdMain.Rows[i].Cells[HAuxPropNameCol].Value = cAuxProp.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HAuxPropNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HAuxPropNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HUnitIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HUnitID"]);
                if (cUnit.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value)))
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = cUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = cUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSecUnitIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSecUnitID"]);
                if (cUnit.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value)))
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = cUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = cUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HWhIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HWhID"]);
                if (cWH.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value)))
                {
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = cWH.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWhNameCol].Value = cWH.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWhNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSPIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSPID"]);
                if (cSP.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value)))
                {
                    grdMain.Rows[i].Cells[HSPNumberCol].Value = cSP.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSPNameCol].Value = cSP.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSPNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSPNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSecCoefficientCol].Value = ClsPub.isDoule(ds.Tables[0].Rows[i]["HSecCoefficient"]);
                grdMain.Rows[i].Cells[HBatchNoCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HBatchNo"]);
                grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(ds.Tables[0].Rows[i]["HQty"]);
                grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(ds.Tables[0].Rows[i]["HQtyMust"]);
                grdMain.Rows[i].Cells[HSecQtyCol].Value = ClsPub.isDoule(ds.Tables[0].Rows[i]["HSecQty"]);
                grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(ds.Tables[0].Rows[i]["HPrice"]);
                grdMain.Rows[i].Cells[HPlanPriceCol].Value = ClsPub.isDoule(ds.Tables[0].Rows[i]["HPlanPrice"]);
                grdMain.Rows[i].Cells[HAmountCol].Value = ClsPub.isDoule(ds.Tables[0].Rows[i]["HAmount"]);
                grdMain.Rows[i].Cells[HPlanAmountCol].Value = ClsPub.isDoule(ds.Tables[0].Rows[i]["HPlanAmount"]);
                grdMain.Rows[i].Cells[HEntrySupplyCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HEntrySupply"]);
                grdMain.Rows[i].Cells[HBarCodeCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HBarCode"]);
                grdMain.Rows[i].Cells[HRemarkCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HRemark"]);
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceInterID"]);
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceEntryID"]);
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HSourceBillNo"]);
                grdMain.Rows[i].Cells[HSourceTranTypeCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HSourceTranType"]);
                grdMain.Rows[i].Cells[HOrderInterIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HOrderInterID"]);
                grdMain.Rows[i].Cells[HOrderEntryIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HOrderEntryID"]);
                grdMain.Rows[i].Cells[HOrderBillNoCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HOrderBillNo"]);
                grdMain.Rows[i].Cells[HPPBomInterIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HPPBomInterID"]);
                grdMain.Rows[i].Cells[HPPBomEntryIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HPPBomEntryID"]);
                grdMain.Rows[i].Cells[HPPBomBillNoCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HPPBomBillNo"]);
            }
            Sub_OperStatus();
            return;
        }
        /// <summary>
        /// Reloads BillOld by its HInterID, clears the form, and fills the header, the audit labels
        /// and grdMain from it. Each header ID is resolved through a view class: the name goes into
        /// the text box and the ID into its Tag. A failed lookup sets only the text to empty. The
        /// method ends with SetSumGrid and then Sub_OperStatus, which reads the audit labels just
        /// written.
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsIF_Employee_View cEmp = new ClsIF_Employee_View();
            ClsIF_Employee_View cManager = new ClsIF_Employee_View();
            ClsIF_Employee_View cSecManager = new ClsIF_Employee_View();
            ClsIF_Employee_View cKeeper = new ClsIF_Employee_View();
            DAL.ClsIF_Department_View cDept = new ClsIF_Department_View();
            DAL.ClsIF_Warehouse_View cWH = new ClsIF_Warehouse_View();
            // A failed load shows the stored reason and leaves the old contents on screen, because
            // Sub_ClearBill has not run yet.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            //部门
            if (cDept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Tag = cDept.omodel.HItemID.ToString().Trim();
                txtHDeptID.Text = cDept.omodel.HName;
            }
            else
            {
                txtHDeptID.Text = "";
            }
            if (cWH.GetInfoByID(BillOld.omodel.HWHID))
            {
                txtHWHID.Text = cWH.omodel.HName;
                txtHWHID.Tag = cWH.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHWHID.Text = "";
            }
            //员工
            if (cEmp.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = cEmp.omodel.HName;
                txtHEmpID.Tag = cEmp.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHEmpID.Text = "";
            }
            if (cManager.GetInfoByID(BillOld.omodel.HManagerID))
            {
                txtHManagerID.Text = cManager.omodel.HName;
                txtHManagerID.Tag = cManager.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHManagerID.Text = "";
            }
            if (cSecManager.GetInfoByID(BillOld.omodel.HSecManagerID))
            {
                txtHSecManagerID.Text = cSecManager.omodel.HName;
                txtHSecManagerID.Tag = cSecManager.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHSecManagerID.Text = "";
            }
            if (cKeeper.GetInfoByID(BillOld.omodel.HKeeperID))
            {
                txtHKeeperID.Text = cKeeper.omodel.HName;
                txtHKeeperID.Tag = cKeeper.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHKeeperID.Text = "";
            }
            // HRedBlueFlag true means blue; false selects the red button.
            if (!BillOld.omodel.HRedBlueFlag)
            {
                rbBlue.Checked = false;
                rbRed.Checked = true;
            }
            else
            {
                rbBlue.Checked = true;
                rbRed.Checked = false;
            }

            //表头
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;

            //审核信息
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
            DAL.ClsIF_Material_View cMater = new ClsIF_Material_View();
            DAL.ClsGy_Property_View cAuxProp = new ClsGy_Property_View();
            DAL.ClsIF_Unit_View cUnit = new ClsIF_Unit_View();
            DAL.ClsIF_Warehouse_View cLineWH = new ClsIF_Warehouse_View();
            DAL.ClsIF_StockPlace_View cSP = new ClsIF_StockPlace_View();
            //明细
            int i = 0;
            // Rows follow the order of DetailColl, and IDs are written as strings here, while
            // Sub_ShowBarCode writes them as numbers.
            foreach (Model.ClsKf_EntrustOutBillSub_K3 BillSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1) grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HMaterIDCol].Value = BillSub.HMaterID.ToString();
                if (cMater.GetInfoByID(BillSub.HMaterID))
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = cMater.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = cMater.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = cMater.omodel.HModel;

                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
                grdMain.Rows[i].Cells[HProductIDCol].Value = BillSub.HProductID.ToString();
                if (cMater.GetInfoByID(BillSub.HProductID))
                {
                    grdMain.Rows[i].Cells[HProductNumberCol].Value = cMater.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProductNameCol].Value = cMater.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProductNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProductNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HAuxPropIDCol].Value = BillSub.HAuxPropID.ToString();
                if (cAuxProp.GetInfoByID(BillSub.HAuxPropID))
                {
                    grdMain.Rows[i].Cells[HAuxPropNumberCol].Value = cAuxProp.omodel.HNumber;
                    grdMain.Rows[i].Cells[HAuxPropNameCol].Value = cAuxProp.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HAuxPropNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HAuxPropNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HUnitIDCol].Value = BillSub.HUnitID.ToString();
                if (cUnit.GetInfoByID(BillSub.HUnitID))
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = cUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = cUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSecUnitIDCol].Value = BillSub.HSecUnitID.ToString();
                if (cUnit.GetInfoByID(BillSub.HSecUnitID))
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = cUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = cUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HWhIDCol].Value = BillSub.HWhID.ToString();
                if (cLineWH.GetInfoByID(BillSub.HWhID))
                {
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = cLineWH.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWhNameCol].Value = cLineWH.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWhNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSPIDCol].Value = BillSub.HSPID.ToString();
                if (cSP.GetInfoByID(BillSub.HSPID))
                {
                    grdMain.Rows[i].Cells[HSPNumberCol].Value = cSP.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSPNameCol].Value = cSP.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSPNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSPNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSecCoefficientCol].Value = BillSub.HSecCoefficient.ToString();
                grdMain.Rows[i].Cells[HBatchNoCol].Value = BillSub.HBatchNo;
                grdMain.Rows[i].Cells[HQtyCol].Value = BillSub.HQty.ToString();
                grdMain.Rows[i].Cells[HQtyMustCol].Value = BillSub.HQtyMust.ToString();
                grdMain.Rows[i].Cells[HSecQtyCol].Value = BillSub.HSecQty.ToString();
                grdMain.Rows[i].Cells[HPriceCol].Value = BillSub.HPrice.ToString();
                grdMain.Rows[i].Cells[HPlanPriceCol].Value = BillSub.HPlanPrice.ToString();
                grdMain.Rows[i].Cells[HAmountCol].Value = BillSub.HAmount.ToString();
                grdMain.Rows[i].Cells[HPlanAmountCol].Value = BillSub.HPlanAmount.ToString();
                grdMain.Rows[i].Cells[HEntrySupplyCol].Value = BillSub.HEntrySupply.ToString();
                grdMain.Rows[i].Cells[HBarCodeCol].Value = BillSub.HBarCode;
                //反红
                if (!BillOld.omodel.HRedBlueFlag)
                {
                    // Red bills are stored with negated quantities (see Sub_SaveBill), so the sign
                    // is flipped back for display. Example: a stored HQty of -5 shows as 5.
                    grdMain.Rows[i].Cells[HQtyCol].Value = (-1 * BillSub.HQty).ToString();
                    grdMain.Rows[i].Cells[HQtyMustCol].Value = (-1 * BillSub.HQtyMust).ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = BillSub.HQty.ToString();
                    grdMain.Rows[i].Cells[HQtyMustCol].Value = BillSub.HQtyMust.ToString();
                }
                grdMain.Rows[i].Cells[HRemarkCol].Value = BillSub.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = BillSub.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = BillSub.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = BillSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceTranTypeCol].Value = BillSub.HSourceTranType;
                grdMain.Rows[i].Cells[HOrderInterIDCol].Value = BillSub.HOrderInterID.ToString();
                grdMain.Rows[i].Cells[HOrderEntryIDCol].Value = BillSub.HOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HOrderBillNoCol].Value = BillSub.HOrderBillNo;
                grdMain.Rows[i].Cells[HPPBomInterIDCol].Value = BillSub.HPPBomInterID.ToString();
                grdMain.Rows[i].Cells[HPPBomEntryIDCol].Value = BillSub.HPPBomEntryID.ToString();
                grdMain.Rows[i].Cells[HPPBomBillNoCol].Value = BillSub.HPPBomBillNo;
                i++;
            }

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        /// <summary>
        /// Checks the header before any row is read. txtHDeptID, txtHKeeperID and txtHSecManagerID
        /// must carry a non-zero Tag. The bill number must be filled and not already taken. At
        /// least one grid row must count as non-empty by its material ID. The first problem found
        /// shows one message and returns false.
        /// </summary>
        private bool Sub_AllowSave()
        {
            //判断能否保存
            // 1.表头存盘项合法
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                MessageBox.Show("领料没有选择！", "提示");
                return false;
            }
            if (txtHBillNo.Text.Trim() == "")
            {
                MessageBox.Show("单据号没有设置！", "提示");
                return false;
            }
            // The current status and BillOld's HInterID are passed along with the trimmed number;
            // a true result means the number counts as a duplicate.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), this.BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            //至少一条明细项合法
            bool AllowSave = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    AllowSave = true;
                    break;
                }
            }
            if (!AllowSave)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds BillNew from the header and from every grdMain row with a non-zero material ID,
        /// checking each such row, and stores it only in Adding status. After a successful add, the
        /// form switches to Viewing and reloads the bill by its new HInterID, so the screen then
        /// shows what was stored.
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsKf_EntrustOutBillSub_K3 oModel = new Model.ClsKf_EntrustOutBillSub_K3();
            // Moving focus to a label ends any open grid cell edit, so the cells read below
            // include the last value typed.
            label1.Focus();
            BillNew = new ClsKf_EntrustOutBill_K3();
            if (!Sub_AllowSave()) return false;
            if (BillStatus == ClsPub.Enum_BillStatus.Editing)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;

            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            // The header warehouse and supplier IDs are always saved as 0. The warehouse chosen in
            // the header reaches the rows only through cmdHWHID_Click.
            BillNew.omodel.HWHID = 0;
            BillNew.omodel.HKeeperID = ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HSupID = 0;
            BillNew.omodel.HSecManagerID = ClsPub.isLong(txtHSecManagerID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);

            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            BillNew.omodel.HInnerBillNo = txtHInnerBillNo.Text.Trim();
            // rbBlue sets HRedBlueFlag, and the same button sets the sign of each row's quantities
            // below.
            if (rbBlue.Checked)
                BillNew.omodel.HRedBlueFlag = true;
            else
                BillNew.omodel.HRedBlueFlag = false;
            //明细
            BillNew.DetailColl = new List<Model.ClsKf_EntrustOutBillSub_K3>();
            int i = 0;
            // Rows with material ID 0 are skipped, but HEntryID is the grid index plus one, so
            // gaps stay in the numbering. Example: if only rows 0 and 2 are filled, they get
            // entries 1 and 3.
            for (i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    Model.ClsKf_EntrustOutBillSub_K3 oModelSub = new Model.ClsKf_EntrustOutBillSub_K3();
                    oModelSub.HEntryID = i + 1;
                    // The row checks run in the order quantity, unit, warehouse. The first failing
                    // row stops the whole save and is named by its 1-based number.
                    if (!BLL.ClsCheckGridView.Fun_CheckQty(grdMain, HQtyCol, i))
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行," + "数量小于等于0！不允许保存");
                        return false;
                    }
                    if (!BLL.ClsCheckGridView.Fun_CheckUnit(grdMain, HUnitIDCol, i))
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行," + "计量单位为空！不允许保存");
                        return false;
                    }

                    if (!BLL.ClsCheckGridView.Fun_CheckWareHouse(grdMain, HWhIDCol, i))
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行," + "仓库为空！不允许保存");
                        return false;
                    }
                    oModelSub.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oModelSub.HMaterName = ClsPub.isStrNull(grdMain.Rows[i].Cells[HMaterNameCol].Value);
                    oModelSub.HMaterModel = ClsPub.isStrNull(grdMain.Rows[i].Cells[HMaterModelCol].Value);
                    oModelSub.HProductID = ClsPub.isLong(grdMain.Rows[i].Cells[HProductIDCol].Value);
                    oModelSub.HAuxPropID = ClsPub.isLong(grdMain.Rows[i].Cells[HAuxPropIDCol].Value);
                    oModelSub.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    oModelSub.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    oModelSub.HSecCoefficient = ClsPub.isDoule(grdMain.Rows[i].Cells[HSecCoefficientCol].Value);
                    oModelSub.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    oModelSub.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    oModelSub.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oModelSub.HSecQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HSecQtyCol].Value);
                    oModelSub.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oModelSub.HPlanPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPlanPriceCol].Value);
                    oModelSub.HAmount = ClsPub.isDoule(grdMain.Rows[i].Cells[HAmountCol].Value);
                    oModelSub.HPlanAmount = ClsPub.isDoule(grdMain.Rows[i].Cells[HPlanAmountCol].Value);
                    oModelSub.HEntrySupply = ClsPub.isLong(grdMain.Rows[i].Cells[HEntrySupplyCol].Value);
                    oModelSub.HBarCode = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBarCodeCol].Value);
                    oModelSub.HWhID = ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value);
                    oModelSub.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                    // For red bills the quantities are negated here, replacing the values set a
                    // few lines up. Example: a red row showing 5 is stored as -5, and Sub_ShowBill
                    // shows it as 5 again.
                    if (rbBlue.Checked)
                    {
                        oModelSub.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                        oModelSub.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    }
                    else
                    {
                        oModelSub.HQty = -ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                        oModelSub.HQtyMust = -ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    }
                    oModelSub.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oModelSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oModelSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oModelSub.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oModelSub.HSourceTranType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceTranTypeCol].Value);
                    oModelSub.HOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HOrderInterIDCol].Value);
                    oModelSub.HOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HOrderEntryIDCol].Value);
                    oModelSub.HOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HOrderBillNoCol].Value);
                    oModelSub.HPPBomInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HPPBomInterIDCol].Value);
                    oModelSub.HPPBomEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HPPBomEntryIDCol].Value);
                    oModelSub.HPPBomBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPPBomBillNoCol].Value);
                    BillNew.DetailColl.Add(oModelSub);
                }
            }
            bool result;
            // Only new bills reach AddBill. In any other status the user gets a message to change
            // the bill outside this form, and the method returns false.
            if (BillStatus == ClsPub.Enum_BillStatus.Adding)
            {
                result = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                MessageBox.Show("修改单据请到金蝶软件中操作！", "提示");
                return false;

            }
            if (result)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.Adding)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Viewing;
                    // BillNew's HInterID after AddBill is copied into BillOld so that Sub_ShowBill
                    // reloads the bill just added.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Editing)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Viewing;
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
        /// Clears all rows, sets the 46 columns and applies the stored layout through initGridFst
        /// under this form's name. It then sets the headers and hides the ID and helper columns.
        /// initGridLast receives two comma-separated lists of column indices built from the
        /// constants.
        /// </summary>
        private void initGrid()
        {
            grdMain.RowCount = 0;
            grdMain.ColumnCount = 46;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HProductIDCol].HeaderText = "产品ID";
            grdMain.Columns[HProductNumberCol].HeaderText = "产品代码";
            grdMain.Columns[HProductNameCol].HeaderText = "产品名称";
            grdMain.Columns[HAuxPropIDCol].HeaderText = "辅助属性ID";
            grdMain.Columns[HAuxPropNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[HAuxPropNameCol].HeaderText = "辅助属性名称";
            grdMain.Columns[HUnitIDCol].HeaderText = "计量单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位";
            grdMain.Columns[HSecUnitIDCol].HeaderText = "辅助计量单位ID";
            grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位";
            grdMain.Columns[HSecCoefficientCol].HeaderText = "换算率";
            grdMain.Columns[HBatchNoCol].HeaderText = "批次";
            grdMain.Columns[HQtyCol].HeaderText = "基本单位实收数量";
            grdMain.Columns[HQtyMustCol].HeaderText = "基本应发单位数量";
            grdMain.Columns[HSecQtyCol].HeaderText = "辅助数量";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HPlanPriceCol].HeaderText = "计划单价";
            grdMain.Columns[HAmountCol].HeaderText = "金额";
            grdMain.Columns[HPlanAmountCol].HeaderText = "计划价金额";
            grdMain.Columns[HEntrySupplyCol].HeaderText = "供应商";
            grdMain.Columns[HBarCodeCol].HeaderText = "条码";
            grdMain.Columns[HWhIDCol].HeaderText = "发货仓库ID";
            grdMain.Columns[HWhNumberCol].HeaderText = "发货仓库代码";
            grdMain.Columns[HWhNameCol].HeaderText = "发货仓库";
            grdMain.Columns[HSPIDCol].HeaderText = "仓位ID";
            grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
            grdMain.Columns[HSPNameCol].HeaderText = "仓位";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceTranTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HOrderInterIDCol].HeaderText = "订单主内码";
            grdMain.Columns[HOrderEntryIDCol].HeaderText = "订单子内码";
            grdMain.Columns[HOrderBillNoCol].HeaderText = "订单单号";
            grdMain.Columns[HPPBomInterIDCol].HeaderText = "投料主内码";
            grdMain.Columns[HPPBomEntryIDCol].HeaderText = "投料子内码";
            grdMain.Columns[HPPBomBillNoCol].HeaderText = "投料单号";

            //隐藏列
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HProductIDCol].Visible = false;
            grdMain.Columns[HProductNumberCol].Visible = false;
            grdMain.Columns[HProductNameCol].Visible = false;
            grdMain.Columns[HAuxPropIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HWhIDCol].Visible = false;
            grdMain.Columns[HSPIDCol].Visible = false;

            //此处输入需要合计的列（grdMain）
            string sHideCol, sSumCol;
            sHideCol = HMaterNumberCol.ToString() + "," + HProductNumberCol.ToString() + "," + HAuxPropNumberCol.ToString() + "," + HUnitNumberCol.ToString()
                + "," + HSecUnitNumberCol.ToString() + "," + HSecCoefficientCol.ToString() + "," + HBatchNoCol.ToString() + "," + HQtyCol.ToString()
                + "," + HQtyMustCol.ToString() + "," + HSecQtyCol.ToString() + "," + HPriceCol.ToString() + "," + HPlanPriceCol.ToString()
                + "," + HAmountCol.ToString() + "," + HPlanAmountCol.ToString() + "," + HEntrySupplyCol.ToString() + "," + HWhNumberCol.ToString()
                + "," + HSPNumberCol.ToString() + "," + HRemarkCol.ToString();
            // The sum list holds indices 20, 21, 22, 25 and 26: the two base quantities, the
            // secondary quantity, the amount and the plan amount.
            sSumCol = HQtyCol.ToString() + "," + HQtyMustCol.ToString() + "," + HSecQtyCol.ToString() + "," + HAmountCol.ToString() + "," + HPlanAmountCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(sHideCol, sSumCol, oSumGrid);
        }
        /// <summary>
        /// Sets up the 15 columns of grdSub under the layout key made of this form's name plus "1",
        /// so its column widths are stored apart from grdMain's. Only the quantity column (index 7)
        /// is passed as a sum column, and the hide list is empty. Unlike initGrid, it does not set
        /// RowCount to 0.
        /// </summary>
        private void initGrid_Sub()
        {
            grdSub.ColumnCount = 15;
            DBUtility.Xt_BaseBillFun.initGridFst(grdSub, this.Name + "1");
            grdSub.ReadOnly = true;
            grdSub.Columns[SecHMaterNumberCol].HeaderText = "物料代码";
            grdSub.Columns[SecHMaterNameCol].HeaderText = "物料名称";
            grdSub.Columns[SecHMaterModelCol].HeaderText = "规格型号";
            grdSub.Columns[SecHBarCodeCol].HeaderText = "条码";
            grdSub.Columns[SecHQtyCol].HeaderText = "数量";
            grdSub.Columns[SecHWhNumberCol].HeaderText = "仓库代码";
            grdSub.Columns[SecHWhNameCol].HeaderText = "仓库名称";
            grdSub.Columns[SecHSnoCol].HeaderText = "序号";
            grdSub.Columns[SecHSourceInterIDCol].HeaderText = "源单主内码";
            grdSub.Columns[SecHSourceBillNoCol].HeaderText = "源单单号";
            grdSub.Columns[SecHSourceEntryIDCol].HeaderText = "源单子内码";
            grdSub.Columns[SecHSourceBillTypeCol].HeaderText = "源单类型";

            grdSub.Columns[SecHTagCol].Visible = false;
            grdSub.Columns[SecHMaterIDCol].Visible = false;
            grdSub.Columns[SecHWhIDCol].Visible = false;
            grdSub.Columns[SecHSourceInterIDCol].Visible = false;
            grdSub.Columns[SecHSourceEntryIDCol].Visible = false;
            grdSub.Columns[SecHSourceBillNoCol].Visible = false;
            grdSub.Columns[SecHSourceBillTypeCol].Visible = false;

            //此处输入需要合计的列（grdMain）
            string sHideCol;
            sHideCol = "";

            string sSumCol;
            sSumCol = SecHQtyCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(sHideCol, sSumCol, oSumGrid_Sub);

        }
        /// <summary>
        /// Recomputes a row's money columns when sTag is 0. The amount is price times base
        /// quantity, and the plan amount is plan price times required quantity, each passed through
        /// ClsPub.isDoule with 2. Example: price 2.5 and quantity 3 give 7.5. Any other sTag writes
        /// nothing to the grid. CellEndEdit calls this with 0 after every edit.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            double dbl;
            double dbl1;
            if (sTag == 0)
            {
                dbl = 0;
                //金额
                dbl = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HAmountCol].Value = ClsPub.isDoule(dbl, 2);
                dbl1 = 0;
                //计划价金额
                dbl1 = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPlanPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyMustCol].Value);
                grdMain.Rows[sRow].Cells[HPlanAmountCol].Value = ClsPub.isDoule(dbl1, 2);
            }
            else
            {
                dbl = 0;
                dbl1 = 0;
            }
        }
        #endregion


        #region "表头事件"
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByDept_K3(txtHDeptID, false);
        }
        /// <summary>
        /// Clearing the text box resets the stored ID in Tag to "0", which Sub_AllowSave treats as
        /// nothing chosen. The keeper, second manager, manager, employee and warehouse boxes below
        /// follow the same rule.
        /// </summary>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }
        /// <summary>
        /// The designer hides the group controls, and Sub_SaveBill does not read the group Tag.
        /// </summary>
        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByGroup_K3(txtHGroupID);
        }
        /// <summary>
        /// The designer wires the department button to this handler. The picker fills txtHDeptID,
        /// whose Tag Sub_AllowSave and Sub_SaveBill read as the department ID.
        /// </summary>
        private void cmdHDeptID_Click_1(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByDept_K3(txtHDeptID, false);
        }
        /// <summary>
        /// Four buttons share the employee picker, and each one fills only its own text box. The
        /// Tag of that box is what Sub_SaveBill saves as the matching header ID.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByEmp_K3(txtHEmpID);
        }
        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByEmp_K3(txtHKeeperID);
        }
        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByEmp_K3(txtHSecManagerID);
        }
        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByEmp_K3(txtHManagerID);
        }
        /// <summary>
        /// After a warehouse is picked, SetGridWarehouse_K3 pushes its ID into the warehouse
        /// columns of grdMain. The header warehouse also gates the barcode button, which needs a
        /// non-zero Tag.
        /// </summary>
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByWareHouse_K3(txtHWHID);
            ClsPub_BLL.SetGridWarehouse_K3(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWhIDCol, HWhNameCol, HWhNumberCol);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            if (txtHKeeperID.Text.Trim() == "")
            {
                txtHKeeperID.Tag = "0";
            }
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            if (txtHSecManagerID.Text.Trim() == "")
            {
                txtHSecManagerID.Tag = "0";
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
        #endregion
        #region "表体事件"
        /// <summary>
        /// Starting an edit is cancelled whenever AllowEdit returns true for this column, given
        /// grdStatus and oSumGrid.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol;
            iCol = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Every finished edit refreshes the totals and recomputes the row's money columns through
        /// RowCount with tag 0.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                // The grid reuses its editing control, so the handler is detached here. If it
                // stayed attached, each later edit would add another handler and one F7 press
                // would open the picker several times.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        /// <summary>
        /// Totals are refreshed on leaving a cell only while the bill is editable.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
                return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Only text-box editors are hooked. The control is kept in EditingControl so that
        /// CellEndEdit can detach the same instance.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell == null)
            {
                return;
            }
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        /// <summary>
        /// Passes the key code and the current row and column to Sub_GridKey, which acts only on
        /// F7.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Scrolling refreshes the totals grid and the current-row display so they follow grdMain.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        /// <summary>
        /// Returns false for the material ID and unit ID columns. For any other column it marks the
        /// row with "*", clears oSumGrid.EditStatus and returns true.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            if (iCol == HMaterIDCol)
            {
                return false;
            }

            if (iCol == HUnitIDCol)
            {
                return false;
            }
            grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }
        /// <summary>
        /// A row counts as empty or not by its material ID alone, judged by the shared IsNullRow
        /// helper.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            if (DBUtility.Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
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
        /// Handles F7 lookups in the grid: depending on the column, it opens a picker and writes
        /// the ID, number and name into the row. Nothing happens while the bill is not editable,
        /// and EditStatus is set before the switch. For the pickers in ClsBaseSelect_K3, the editor
        /// text is then set to the picked number, so ending the edit keeps that number in the cell.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsIF_Material_View cMater = new ClsIF_Material_View();
            DAL.ClsGy_Property_View cAuxProp = new ClsGy_Property_View();
            if (!grdStatus) return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            ClsBaseSelect_K3.SetGridByMater_K3(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        // Product and auxiliary property use the view classes directly with an
                        // empty filter. Cancelling clears the ID to 0 and the number and name to
                        // empty text. These two cases leave the editor text as it was.
                        case HProductNumberCol:
                            cMater.WherePart = "";
                            if (cMater.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HProductIDCol].Value = cMater.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HProductNumberCol].Value = cMater.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HProductNameCol].Value = cMater.oModel.HName;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HProductIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HProductNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HProductNameCol].Value = "";
                            }
                            break;
                        case HAuxPropNumberCol:
                            cAuxProp.WherePart = "";
                            if (cAuxProp.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HAuxPropIDCol].Value = cAuxProp.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HAuxPropNumberCol].Value = cAuxProp.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HAuxPropNameCol].Value = cAuxProp.oModel.HName;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HAuxPropIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HAuxPropNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HAuxPropNameCol].Value = "";
                            }
                            break;
                        case HUnitNumberCol:
                            ClsBaseSelect_K3.SetGridByUnit_K3(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HSecUnitNumberCol:
                            ClsBaseSelect_K3.SetGridByUnit_K3(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                        case HWhNumberCol:
                            ClsBaseSelect_K3.SetGridByWareHouse_K3(grdMain, sRow, HWhIDCol, HWhNumberCol, HWhNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWhNumberCol].Value);
                            break;
                        case HSPNumberCol:
                            ClsBaseSelect_K3.SetGridByStockPlace_K3(grdMain, sRow, HSPIDCol, HSPNumberCol, HSPNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
                            break;
                    }

                    break;
            }

        }
        #endregion
        /// <summary>
        /// Only the "KD生产投料单" source type opens a picker; any other entry, including "手工录入", does
        /// nothing. When Refresh returns true, the picked lines replace the contents of grdMain.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (cmbSourceBillType.Text.Trim() == "KD生产投料单")
            {
                DAL.Cls_S_K3_PPBomList cSList = new Cls_S_K3_PPBomList();
                if (cSList.Refresh(""))
                {
                    FillSelectData(cSList.oBillSelectColl);
                }
            }
            else
            { }
        }
        /// <summary>
        /// Rebuilds both grids and adds one row for each picked entry whose BillType is "88". Each
        /// line is read from the h_v_K3_PPBomList view by its main and sub ID. Changelock is held
        /// while rows are written and released before the totals are refreshed.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet oDs;
            ClsCN oCN = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            initGrid_Sub();
            int i = -1;
            foreach (DBUtility.BillSelect oSelect in oList)
            {
                i++;
                if (oSelect.BillType == "88")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oDs = oCN.RunProcReturn("select * from h_v_K3_PPBomList" + "  where hmainid=" + oSelect.BillMainID + " and hsubid=" + oSelect.BillSubID, "h_v_K3_PPBomList");
                    Sub_WriteInForm(oDs.Tables[0], i);
                }
            }

            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Copies one source line (row 0 of the table) into grid row i. The quantity is what
        /// remains to issue, required minus already issued, and it goes into both quantity columns.
        /// Example: 100 required and 30 issued give 70.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {

            DAL.ClsK3_Material_View cMater = new ClsK3_Material_View();
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid2"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["hunitid2"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["单位"].ToString();
            grdMain.Rows[i].Cells[HWhIDCol].Value = oTable.Rows[0]["hstockid"].ToString();
            grdMain.Rows[i].Cells[HWhNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWhNameCol].Value = oTable.Rows[0]["仓库"].ToString();
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["应发数量"]) - ClsPub.isDoule(oTable.Rows[0]["已领数量"]);
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["应发数量"]) - ClsPub.isDoule(oTable.Rows[0]["已领数量"]);
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceTranTypeCol].Value = oTable.Rows[0]["单据类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
        }
        //打印
        private void yl_Click(object sender, EventArgs e)
        {
            //单据套打定义：先调用界面，指定是否为套打，如果为套打，先调用指定套打的模板
            Gy_OpenTmp oTmp = new Gy_OpenTmp();
            // The template dialog is modal; only an OK result loads the chosen template and opens
            // a print preview.
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created for each preview and both callbacks are attached to
            // it. FetchRecord fills the detail records, and BeforePostRecord fills the header
            // fields.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        //在表头输出之前调用该函数
        private void ReportBeforePostRecord()
        {
            // Header fields are matched by name in the template and take the control values at
            // print time. The date uses the default string form of DateTime.
            Report.FieldByName(("单据号")).AsString = txtHBillNo.Text;
            Report.FieldByName(("日期")).AsString = dtpHDate.Value.ToString();
            Report.FieldByName(("部门")).AsString = txtHDeptID.Text;
            Report.FieldByName(("业务员")).AsString = txtHEmpID.Text;
            Report.FieldByName(("内部单据号")).AsString = txtHInnerBillNo.Text;
            Report.FieldByName(("表头备注")).AsString = txtHRemark.Text;
        }
        private void ReportFetchRecordByDataTable()
        {
            // Detail records come from grdMain by way of grdPrint, with HTagCol passed to the
            // helper.
            BLL.Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, true, HTagCol);
        }

        /// <summary>
        /// Opens the barcode editor for this bill, then reloads the barcode records stored under
        /// the bill number and shows them in grdMain. A header warehouse must be chosen first. The
        /// bill number text is passed as HBillType and is also the lookup key afterwards, so both
        /// steps must see the same number.
        /// </summary>
        private void tm_Click(object sender, EventArgs e)
        {
            {
                DAL.ClsGy_BarCodeEdit_Ctl cGyBar = new DAL.ClsGy_BarCodeEdit_Ctl();
                if (ClsPub.isLong(txtHWHID.Tag) == 0)
                {
                    MessageBox.Show("请选择仓库！");
                    return;
                }

                DataSet ds;
                Gy_BarCodeEdit f = new Gy_BarCodeEdit();
                f.BillStatus = ClsPub.Enum_BillStatus.Adding;
                f.HInterID = 0;
                f.HEntryID = 1;
                f.HBillType = txtHBillNo.Text.Trim();
                f.HWhID = ClsPub.isLong(txtHWHID.Tag);
                f.ShowDialog();
                ds = cGyBar.SetGridViewByBillNo(txtHBillNo.Text.Trim());
                // A null data set or one with no rows leaves the grid as it was.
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
        }

        /// <summary>
        /// Shows stock for the material of the current row, filtered by its ID. Nothing happens
        /// when there is no current row or the material ID is 0.
        /// </summary>
        private void kc_Click(object sender, EventArgs e)
        {
            BLL.Xt_ICInventoryDlg oDlg = new BLL.Xt_ICInventoryDlg();

            if (grdMain.CurrentRow != null)
            {
                if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0)
                {
                    oDlg.sWhere = " where HMaterID=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value).ToString();
                    oDlg.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Fills grdMain from selected request lines, one row per entry, each read from
        /// h_v_Kf_MateOutRequestBillList by its main and sub ID. It also marks the bill as changed.
        /// grdSub is not rebuilt here.
        /// </summary>
        public void FillSelectDataIC(List<DBUtility.BillSelect> oList)
        {
            BillChange = true;
            DataSet oDs;
            ClsCN oCN = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;

            foreach (DBUtility.BillSelect oModel in oList)
            {
                i++;
                grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                oDs = oCN.RunProcReturn("select * from h_v_Kf_MateOutRequestBillList" + "  where hmainid=" + oModel.BillMainID + " and hsubid=" + oModel.BillSubID, "h_v_K3_PPBomList");
                // A missing record ends the whole fill at this point. Rows already written stay,
                // the row just added keeps only its "*" tag, and the totals refresh at the end is
                // skipped.
                if (oDs == null || oDs.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                Sub_WriteInFormIC(oDs.Tables[0], i);
            }

            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Writes one request line into row i and also sets the header department and keeper from
        /// it. With several lines, the last line's header values remain.
        /// </summary>
        private void Sub_WriteInFormIC(DataTable oTable, int i)
        {

            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["申请部门"].ToString();
            txtHKeeperID.Tag = oTable.Rows[0]["HEmpID"].ToString();
            txtHKeeperID.Text = oTable.Rows[0]["申请人"].ToString();
            // ROB picks the colour and the quantity. Blue takes the open quantity, 申请数量 minus
            // 关联数量: 50 and 20 give 30. Red takes the linked quantity alone, 20 in that example.
            if (ROB)
            {
                rbBlue.Checked = true;
                rbRed.Checked = false;
                grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["申请数量"]) - ClsPub.isDoule(oTable.Rows[0]["关联数量"]);
                grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["申请数量"]) - ClsPub.isDoule(oTable.Rows[0]["关联数量"]);
            }
            else
            {
                rbBlue.Checked = false;
                rbRed.Checked = true;
                grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["关联数量"]);
                grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["关联数量"]);
            }
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["hunitid"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HWhIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
            grdMain.Rows[i].Cells[HWhNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWhNameCol].Value = oTable.Rows[0]["仓库"].ToString();
            grdMain.Rows[i].Cells[HPriceCol].Value = oTable.Rows[0]["单价"].ToString();
            grdMain.Rows[i].Cells[HAmountCol].Value = oTable.Rows[0]["金额"].ToString();
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["表体备注"].ToString();
            // The production order columns of the view fill the source columns, and the request's
            // own main and sub IDs fill the order columns. The source type is the fixed text "85".
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["生产订单ID"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["源单子内码"].ToString();
            grdMain.Rows[i].Cells[HSourceTranTypeCol].Value = "85";
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["生产订单号"].ToString();
            grdMain.Rows[i].Cells[HOrderInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HOrderEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
        }
        /// <summary>
        /// Runs the same loop over the same view as FillSelectDataIC but has no check for a missing
        /// record. Each record is written by Sub_WriteInFormIC, so ROB decides the colour and
        /// quantities here too. timer1_Tick calls this only when ROB is false, which gives a red
        /// bill with the linked quantities.
        /// </summary>
        public void FillSelectDataICR(List<DBUtility.BillSelect> oList)
        {
            BillChange = true;
            DataSet oDs;
            ClsCN oCN = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (DBUtility.BillSelect oModel in oList)
            {
                i++;
                grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                oDs = oCN.RunProcReturn("select * from h_v_Kf_MateOutRequestBillList" + "  where hmainid=" + oModel.BillMainID + " and hsubid=" + oModel.BillSubID, "h_v_Kf_MateOutRequestBillList");

                Sub_WriteInFormIC(oDs.Tables[0], i);
            }

            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sub_WriteInFormICR(DataTable oTable, int i)
        {
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["领料部门"].ToString();
            txtHKeeperID.Tag = oTable.Rows[0]["hsmanagerid"].ToString();
            txtHKeeperID.Text = oTable.Rows[0]["领料员名称"].ToString();
            rbBlue.Checked = false;
            rbRed.Checked = true;

            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["实发数量"]);
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["实发数量"]);

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hitemid"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["hunitid"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();
            grdMain.Rows[i].Cells[HWhIDCol].Value = oTable.Rows[0]["hscstockid"].ToString();
            grdMain.Rows[i].Cells[HWhNumberCol].Value = oTable.Rows[0]["发料仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWhNameCol].Value = oTable.Rows[0]["发料仓库名称"].ToString();
            grdMain.Rows[i].Cells[HPriceCol].Value = oTable.Rows[0]["单价"].ToString();
            grdMain.Rows[i].Cells[HAmountCol].Value = oTable.Rows[0]["金额"].ToString();
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["备注"].ToString();
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["源单主ID"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["源单子ID"].ToString();
            grdMain.Rows[i].Cells[HSourceTranTypeCol].Value = oTable.Rows[0]["源单类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["源单单号"].ToString();
            grdMain.Rows[i].Cells[HOrderInterIDCol].Value = oTable.Rows[0]["生产任务单ID"].ToString();
            grdMain.Rows[i].Cells[HOrderBillNoCol].Value = oTable.Rows[0]["生产任务单号"].ToString();

            DataSet oDs;
            ClsCN oCN = new ClsCN();
            oDs = oCN.RunProcReturn("select * from KF_K3MOSQ where mohinterid=" + ClsPub.isInt(oTable.Rows[0]["hmainid"]) + " and mohenterid=" + ClsPub.isInt(oTable.Rows[0]["hsubid"]), "KF_K3MOSQ");
            if (oDs.Tables[0].Rows.Count != 0)
            {
                grdMain.Rows[i].Cells[HPPBomInterIDCol].Value = oDs.Tables[0].Rows[0]["sqhinterid"].ToString();
                grdMain.Rows[i].Cells[HPPBomEntryIDCol].Value = oDs.Tables[0].Rows[0]["sqhentryid"].ToString();
            }
        }

        /// <summary>
        /// Turns each selected entry into a saved red bill of its own. Each record read from
        /// h_v_Kf_EntrustOutBillList_K3 is written into row i and saved at once by
        /// Sub_WriteInFormICZD. Changelock is set before the loop, released after it, and the
        /// totals are refreshed once at the end.
        /// </summary>
        public void FillSelectDataICZD(List<DBUtility.BillSelect> oList)
        {
            Sub_ControlLocation();
            DataSet oDs;
            ClsCN oCN = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (DBUtility.BillSelect oModel in oList)
            {
                i++;
                // Each line's save reloads the grid with its blank rows, so row i is made where it
                // is missing.
                if (i >= grdMain.RowCount) grdMain.RowCount = i + 1;
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                oDs = oCN.RunProcReturn("select * from h_v_Kf_EntrustOutBillList_K3" + "  where hmainid=" + oModel.BillMainID + " and hsubid=" + oModel.BillSubID, "h_v_Kf_EntrustOutBillList_K3");
                Sub_WriteInFormICZD(oDs.Tables[0], i);
            }

            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sub_WriteInFormICZD(DataTable oTable, int i)
        {
            ClsCNK3 cCNK3 = new ClsCNK3();
            if (BillStatus == ClsPub.Enum_BillStatus.Viewing)
            {
                grdMain.Rows[0].Cells[HMaterIDCol].Value = 0;
                BillStatus = ClsPub.Enum_BillStatus.Adding;
                Sub_OperStatus();
            }
            rbBlue.Checked = false;
            rbRed.Checked = true;
            // Each call takes a new maximum bill number and then saves at once. Every source row
            // goes through Sub_SaveBill as it is written; the Viewing status that the previous
            // row's save left is set back to Adding above, with that row (row 0) left out.
            txtHBillNo.Text = DBUtility.Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, cCNK3);

            // The header people come from the record. The HFManagerID person goes to
            // txtHSecManagerID and the HSManagerID person to txtHKeeperID; Sub_AllowSave requires
            // both Tags.
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["领料部门"].ToString();
            txtHSecManagerID.Tag = oTable.Rows[0]["HFManagerID"].ToString();
            txtHSecManagerID.Text = oTable.Rows[0]["发料员名称"].ToString();
            txtHKeeperID.Tag = oTable.Rows[0]["HSManagerID"].ToString();
            txtHKeeperID.Text = oTable.Rows[0]["领料员名称"].ToString();

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HItemID"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();
            grdMain.Rows[i].Cells[HWhIDCol].Value = oTable.Rows[0]["HSCStockID"].ToString();
            grdMain.Rows[i].Cells[HWhNumberCol].Value = oTable.Rows[0]["发料仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWhNameCol].Value = oTable.Rows[0]["发料仓库名称"].ToString();
            grdMain.Rows[i].Cells[HPriceCol].Value = oTable.Rows[0]["单价"].ToString();
            grdMain.Rows[i].Cells[HAmountCol].Value = oTable.Rows[0]["金额"].ToString();
            // The record's issued quantity goes into both quantity columns. Because the bill is
            // red, Sub_SaveBill stores it negated.
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["实发数量"]);
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["实发数量"]);
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["备注"].ToString();
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["源单主ID"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["源单子ID"].ToString();
            grdMain.Rows[i].Cells[HSourceTranTypeCol].Value = oTable.Rows[0]["源单类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["源单单号"].ToString();
            // A failed save shows its message and returns here, and the loop in FillSelectDataICZD
            // goes on with the next record.
            Sub_SaveBill();
        }
        /// <summary>
        /// Closes the reader. On success the handle is reset to 0; on failure a message is shown
        /// and icdev keeps its value.
        /// </summary>
        private void rf_exis()
        {
            st = mwxrf32dll.rf_exit(icdev);
            if (st != 0)
            {
                MessageBox.Show("断开连接失败!");
                return;
            }
            icdev = 0;
        }
        /// <summary>
        /// Runs the check procedure for lngBillKey, then updates the ICStockBill row with that
        /// FInterID: FStatus becomes 1, the checker becomes HUser and the check date comes from
        /// ClsPub.GetServerDate(-1). Both writes run in one transaction on the ClsCNK3 connection,
        /// so either both stay or neither does. HUser must already hold the card user's ID.
        /// </summary>
        public bool CheckBill(long lngBillKey, ref string sReturn)
        {
            ClsCNK3 oCNK3 = new ClsCNK3();
            try
            {
                oCNK3.BeginTran();
                oCNK3.RunProc("h_p_k3_MateOutBillCheck " + lngBillKey);
                oCNK3.RunProc("update ICStockBill set  FStatus=1,fcheckerid=" + this.HUser + " ,fcheckdate='" + ClsPub.GetServerDate(-1) + "' where finterid=" + lngBillKey);
                sReturn = "";
                oCNK3.Commit();
                return true;
            }
            catch (Exception E)
            {
                // On failure the message is stored, the transaction is rolled back and false is
                // returned, so the caller shows the reason.
                sReturn = E.Message;
                oCNK3.RollBack();
                return false;
            }
        }

        /// <summary>
        /// Loads the bill's barcode lines into grdSub and switches to the second tab, where grdSub
        /// sits.
        /// </summary>
        private void tim_Click(object sender, EventArgs e)
        {
            Sub_ShowBill_Sub();
            tabControl1.SelectedIndex = 1;
        }
        /// <summary>
        /// Loads BillOld's barcode scheme by HInterID into DetailSubColl and fills grdSub with one
        /// row per entry. Material and warehouse are resolved through the K3 view classes. A failed
        /// load shows the reason and leaves grdSub as it was.
        /// </summary>
        public void Sub_ShowBill_Sub()
        {
            DAL.ClsK3_Warehouse_View cWH = new ClsK3_Warehouse_View();
            DAL.ClsK3_Material_View cMater = new ClsK3_Material_View();
            if (!BillOld.ShowBill_Scheme(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }

            initGrid_Sub();
            int i = 0;
            foreach (Model.ClsKf_EntrustOutBillScheme_K3 BillSub in BillOld.DetailSubColl)
            {
                // Uses the same spare-row rule as grdMain: a row is appended when the row to fill
                // is the last one.
                if (i >= grdSub.RowCount - 1) grdSub.Rows.Add();
                grdSub.Rows[i].Cells[SecHTagCol].Value = "*";
                grdSub.Rows[i].Cells[SecHSourceBillNoCol].Value = BillSub.HSourceBillNo;
                grdSub.Rows[i].Cells[SecHSourceInterIDCol].Value = BillSub.HSourceInterID.ToString();
                grdSub.Rows[i].Cells[SecHSourceEntryIDCol].Value = BillSub.HSourceEntryID.ToString();
                grdSub.Rows[i].Cells[SecHSourceBillTypeCol].Value = BillSub.HSourceBillType.Trim();
                grdSub.Rows[i].Cells[SecHMaterIDCol].Value = BillSub.HMaterID.ToString();

                if (cMater.GetInfoByID(BillSub.HMaterID))
                {
                    grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = cMater.omodel.HNumber;
                    grdSub.Rows[i].Cells[SecHMaterNameCol].Value = cMater.omodel.HName;
                    grdSub.Rows[i].Cells[SecHMaterModelCol].Value = cMater.omodel.HModel;

                }
                else
                {
                    grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = "";
                    grdSub.Rows[i].Cells[SecHMaterNameCol].Value = "";
                    grdSub.Rows[i].Cells[SecHMaterModelCol].Value = "";
                }


                grdSub.Rows[i].Cells[SecHWhIDCol].Value = BillSub.HWhID.ToString();
                if (cWH.GetInfoByID(BillSub.HWhID))
                {
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = cWH.omodel.HNumber;
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = cWH.omodel.HName;
                }
                else
                {
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = "";
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = "";
                }
                grdSub.Rows[i].Cells[SecHBarCodeCol].Value = BillSub.HBarCode;
                grdSub.Rows[i].Cells[SecHQtyCol].Value = BillSub.HQty.ToString();
                i++;
            }
            // Totals for grdSub go through oSumGrid_Sub, whose only sum column is the quantity
            // column.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid_Sub);
        }

    }
}
