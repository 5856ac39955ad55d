/*
 * Edits one material requisition request bill at a time: header boxes and a detail grid are filled
 * from a DAL bill object and read back into a fresh one on save. BillOld holds the bill on screen,
 * and its HInterID is the key for every reload, check, close, void, delete and card call. BillNew
 * is rebuilt from the controls each time the bill is saved. BillStatus (browse, add or edit) is
 * the shared state that Sub_OperStatus turns into enabled buttons, an editable header and the
 * grdStatus flag the grid handlers read. After Load links the summary grid, a one-shot timer tick
 * either shows BillOld or starts a new bill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WarM
{
    public partial class Kf_MateOutRequestBill : Form
    {
        #region 多单位模块
        /// <summary>
        /// Reader handle returned by rf_init in xk_Click. A negative value means the reader could
        /// not be opened. rf_exis resets it to 0 only after rf_exit reports success.
        /// </summary>
        public int icdev; 
        /// <summary>
        /// Status code of the most recent reader call in xk_Click or rf_exis. Every check in those
        /// methods treats 0 as success and any other value as failure.
        /// </summary>
        public Int16 st;    
        #endregion
        #region 常数定义
        //列序
        public const Int16 HTagCol = 0;
        public const Int16 HSnoCol = 1;
        public const Int16 HMaterIDCol = 2;
        public const Int16 HMaterNumberCol = 3;
        public const Int16 HMaterNameCol = 4;
        public const Int16 HMaterModelCol = 5;
        public const Int16 HUnitIDCol = 6;
        public const Int16 HUnitNumberCol = 7;
        public const Int16 HUnitNameCol = 8;
        public const Int16 HQtyCol = 9;
        public const Int16 HPriceCol = 10;
        /// <summary>
        /// Money is overwritten with price × quantity by RowCount whenever a cell edit ends.
        /// </summary>
        public const Int16 HMoneyCol = 11;
        public const Int16 HWHIDCol = 12;
        public const Int16 HWHNumberCol = 13;
        public const Int16 HWHNameCol = 14;
        public const Int16 HDateCol = 15;
        public const Int16 HPOOrderInterIDCol = 16;
        public const Int16 HPOOrderEntryIDCol = 17;
        public const Int16 HPOOrderBillNoCol = 18;
        public const Int16 HICMOInterIDCol = 19;
        public const Int16 HICMOEntryIDCol = 20;
        public const Int16 HICMOBillNoCol = 21;


        public const Int16 HRemarkCol = 22;
        /// <summary>
        /// The source columns are filled by Sub_WriteInForm from selected production feed entries.
        /// fj_Click reads row 0 of HSourceInterIDCol to decide whether a source was chosen at all.
        /// </summary>
        public const Int16 HSourceInterIDCol = 23;
        public const Int16 HSourceEntryIDCol = 24;
        public const Int16 HSourceBillNoCol = 25;
        public const Int16 HSourceBillTypeCol = 26;
        public const Int16 HRelationQtyCol = 27;
        public const Int16 HRelationMoneyCol = 28;
        public const Int16 HCloseManCol = 29;
        public const Int16 HEntryCloseDateCol = 30;
        public const Int16 HCloseTypeCol = 31;
        /// <summary>
        /// This hidden column is never written here; Sub_SaveBill derives each entry ID from the
        /// row index instead.
        /// </summary>
        public const Int16 HEntryIDCol = 32;


        //单据基本属性
        public const string ModName = "1214";          //单据模块名
        /// <summary>
        /// Written into the window title and caption label at Load, replacing the designer text,
        /// and passed as sBillModel to the template dialog.
        /// </summary>
        public const string ModCaption = "领用申请单";
        public const string ModRightName = "Kf_MateOutRequestBill";        //权限名
        public const string ModRightNameEdit = "Kf_MateOutRequestBill_Edit";
        /// <summary>
        /// Passed to Security_Log before both checking and unchecking, so one right controls both
        /// directions.
        /// </summary>
        public const string ModRightNameCheck = "Kf_MateOutRequestBill_Check";
        /// <summary>
        /// Shared by closing (Sub_CloseBill) and reopening (Sub_Cancel).
        /// </summary>
        public const string ModRightNameClose = "Kf_MateOutRequestBill_Close";
        /// <summary>
        /// Guards voiding and unvoiding. Sub_DeleteBill does not pass this right to Security_Log;
        /// it relies on Fun_AllowDeleteBill instead.
        /// </summary>
        public const string ModRightNameDelete = "Kf_MateOutRequestBill_Delete";
        public const string ModRightNameMoney = "Kf_MateOutRequestBill_Money";
        public const string ModRightNameQty = "Kf_MateOutRequestBill_Qty";
        public bool Beep = true;

        //变量定义
        public DAL.ClsKf_MateOutRequestBill BillNew = new DAL.ClsKf_MateOutRequestBill();//新单据
        /// <summary>
        /// Bill currently on screen; its omodel.HInterID is what ShowBill reloads and what every
        /// check, close, void and delete call targets.
        /// </summary>
        public DAL.ClsKf_MateOutRequestBill BillOld = new DAL.ClsKf_MateOutRequestBill();//前单据
        /// <summary>
        /// Set to true after each successful save or status change, and after any delete attempt
        /// whether it succeeded or not.
        /// </summary>
        public bool BillChange = false;		//单据改变
        //DataFrom
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;						//单据主ID
        /// <summary>
        /// True only in add and edit state. It gates Sub_GridKey and grdMain_CellLeave, and it is
        /// passed to AllowEdit in grdMain_CellBeginEdit.
        /// </summary>
        public bool grdStatus;
        //cs
        Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();

        //datagridview编辑
        private DataGridViewTextBoxEditingControl EditingControl = null;

        //报表
        private gregn6Lib.GridppReport Report;
        #endregion

        #region 初始化事件
        public Kf_MateOutRequestBill()
        {
            InitializeComponent();
        }
        public void Sub_ClearBill()
        {
            // The shared helper resets the header group. The maker label is set to the current
            // user, the other nine audit labels are blanked, and initGrid rebuilds the columns and
            // summary settings.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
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

        /// <summary>
        /// 显示单据
        /// </summary>
        public void Sub_ShowBill()
        {
            // Each lookup object turns a stored ID into a code and name. One instance is reused
            // for every lookup of its kind, so each result must be read before the next
            // GetInfoByID call.
            DAL.ClsIF_Employee_View oEmp = new DAL.ClsIF_Employee_View();
            DAL.ClsIF_Department_View oDept = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            DAL.ClsIF_Warehouse_View oWh = new DAL.ClsIF_Warehouse_View();
            // Reloads header and detail from the database by HInterID. On failure the method
            // returns before any control is touched, so the form keeps showing whatever it showed
            // before.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing comes only after a successful load, so a failed load never blanks the form.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHICCard.Text = BillOld.omodel.HICCard;
            // Each person or department box keeps the display name in Text and the ID in Tag.
            // Sub_SaveBill saves the Tag, not the text. When a lookup fails, this code sets only
            // Text to empty.
            if (oEmp.GetInfoByID(BillOld.omodel.HEmpID) == true)
            {
                txtHEmpID.Text = oEmp.omodel.HName;
                txtHEmpID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HManagerID) == true)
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
            // Audit labels are copied as stored. In browse state Sub_OperStatus chooses buttons
            // and stamp from the checker, closer and voider text set here, so these assignments
            // must come before that call.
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
            // Detail entries are written to rows 0, 1, 2… in collection order.
            foreach (Model.ClsKf_MateOutRequestBillSub oSub in BillOld.DetailColl)
            {
                // A row is appended when i reaches the last existing row, which keeps one spare
                // row at the end. With 3 rows, rows 0 and 1 are reused, and at i = 2 a fourth row
                // is added so row 3 stays spare. With 0 rows, each entry adds its own row and no
                // spare row remains.
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                // The hidden tag column gets "*" for every loaded row, as FillSelectData and
                // Sub_WriteInForm also do for rows they fill.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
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
                grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                grdMain.Rows[i].Cells[HPriceCol].Value = oSub.HPrice.ToString();
                grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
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
                // Detail dates are shown as yyyy-MM-dd text, and Sub_SaveBill parses them back
                // with isDate.
                grdMain.Rows[i].Cells[HDateCol].Value = oSub.HDate.ToString("yyyy-MM-dd");
                grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oSub.HPOOrderInterID.ToString();
                grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oSub.HPOOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oSub.HPOOrderBillNo;
                grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oSub.HICMOInterID.ToString();
                grdMain.Rows[i].Cells[HICMOEntryIDCol].Value = oSub.HICMOEntryID.ToString();
                grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oSub.HICMOBillNo;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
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
            // Totals are refreshed only after every row is written so they cover the whole loaded
            // bill. Sub_OperStatus then sets the toolbar from the labels filled above.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        /// <summary>
        /// Re-reads the bill first, so the checker and status tests use the database state rather
        /// than the screen. Editing is refused when the bill has a checker, when HBillStatus is
        /// above 1, or when Fun_AllowEditBill refuses with a reason in ss. Only after all three
        /// pass does the form switch to edit state.
        /// </summary>
        private void Sub_EditBill()
        {
            string ss = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ss))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker!="")
            {
                MessageBox.Show("此单据已经被审核，不允许修改","提示");
                return;
            }
            // HBillStatus 0 and 1 pass; 2 or more blocks editing.
            if(BillOld.omodel.HBillStatus>1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            //用户权限判断
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref ss))
            {
                MessageBox.Show(ss + "，不允许修改", "提示");
                return;
            }
            //更改状态为修改
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsEdit;
            //更改界面单据单据状态
            Sub_OperStatus();
            // The updater label shows the current user at once. The bill number box is disabled
            // after Sub_OperStatus has enabled the header, so the number cannot change while
            // editing.
            this.txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHBillNo.Enabled = false;

        }
        /// <summary>
        /// Applies the same reload and the same checker, status and right checks as Sub_EditBill,
        /// then asks for confirmation before deleting by HInterID.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string ss = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ss))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return ;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            //用户权限判断
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref ss))
            {
                MessageBox.Show(ss + "，不允许删除", "提示");
                return ;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                //进行删除处理
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    // BillChange is set on a failed delete as well as on a successful one.
                    BillChange = true; 
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // After a delete, a fresh BillOld is the starting point. Sub_Next and then
                    // Sub_Prev search from the deleted bill's number, which is still in
                    // txtHBillNo. If HInterID still reads 0 after both searches, the form is
                    // cleared.
                    BillOld = new DAL.ClsKf_MateOutRequestBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                        Sub_Prev();
                    if (BillOld.omodel.HInterID == 0)
                        Sub_ClearBill();
                    // Status and buttons are reset last so the toolbar matches browse state
                    // whichever branch ran above.
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsNone;
                    Sub_OperStatus();
                }
            }
        }
        #endregion
        #region 工具栏按钮
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current grdMain column layout under the form Name; FormClosing makes the
            // same call.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain,this.Name);
        }
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row adding and deleting go through the summary helper, which Load linked to grdMain
            // and grdSum.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default column layout kept for this form Name.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);
        }
        private void Sub_AbandonBill()
        {
            // Acts only in add or edit state. After confirmation it discards the edits by loading
            // the first stored bill, or by starting a new bill when none exists. The bill that was
            // being edited is therefore not redisplayed.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsAdd || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsEdit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        #endregion
		
        #region 加载界面及控件位置的重置
        private void Kf_MateOutRequestBill_Paint(object sender, PaintEventArgs e)
        {
            // Underlines each audit label in panel2 with a 1-pixel gray line along its bottom
            // edge. For txtHMaker at (71, 13) with size 98 × 15, the line runs from (71, 28) to
            // (169, 28).
            Graphics g = panel2.CreateGraphics();
            Pen pen = new Pen(System.Drawing.Color.Gray);
            pen.Width = 1;

            g.DrawLine(pen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(pen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(pen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(pen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(pen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(pen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(pen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(pen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(pen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(pen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));

        }
        private void Sub_ControlLocation()
        {
        }
        private void Kf_MateOutRequestBill_Load(object sender, EventArgs e)
        {
            // Links the summary helper to grdMain and grdSum, with the sequence column as its
            // number column. This must happen before the first timer tick reaches initGrid, which
            // hands oSumGrid to initGridLast.
            oSumGrid.NoCol = Kf_MateOutRequestBill.HSnoCol;
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }
        private void Sub_First()
        {
            //设置单据当前状态为"浏览"
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsNone;
            //初始单据实体
            BillOld = new DAL.ClsKf_MateOutRequestBill();
            //取走第一张单据
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                //显示单据
                Sub_ShowBill();
            }
            else
            {
                //没有读取到任何记录,初始单据
                Sub_AddBill();
            }
        }
        private void Sub_Prev()
        {
            //设置单据当前状态为"浏览"
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsNone;
            // Searches from the bill number in txtHBillNo, not from HInterID. When no earlier bill
            // exists, only BillStatus changes and the current display stays.
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()
        {
            //设置单据当前状态为"浏览"
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsNone;
            // Works like Sub_Prev in the other direction. Sub_DeleteBill relies on it searching
            // from the number still left in txtHBillNo.
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                //显示单据
                Sub_ShowBill();
            }
        }
        private void Sub_Last()
        {
            //设置单据当前状态为"浏览"
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsNone;
            //初始单据实体
            BillOld = new DAL.ClsKf_MateOutRequestBill();
            //取走最后一张单据
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                //显示单据
                Sub_ShowBill();
            }
        }
        private void Sub_CheckBill()
        {
            // Every status change follows one sequence. First Security_Log checks the right, then
            // a Fun_Allow… business check runs with its reason in ss, then the DAL call runs by
            // HInterID. On success the bill is reloaded so labels, stamp and buttons follow the
            // new state. On failure the reason in sExeReturnInfo is shown and nothing is reloaded.
            // A false Security_Log result returns without a message of its own.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string ss = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref ss))
            {
                MessageBox.Show(ss + "，不允许审核", "提示");
                return;
            }
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_AbandonCheck()
        {
            // Uses the same check right as Sub_CheckBill, with Fun_AllowAbandonCheckBill deciding
            // whether this bill may be unchecked.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string ss = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref ss))
            {
                MessageBox.Show(ss + "，不允许反审核", "提示");
                return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_CloseBill()
        {
            // Closing and its reverse, Sub_Cancel, are both guarded by the close right.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }

            string ss = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref ss))
            {
                MessageBox.Show(ss + "，不允许关闭", "提示");
                return;
            }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_Cancel()
        {
            // Reopens a closed bill. Both the close right and Fun_AllowCancelBill must pass.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string ss = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref ss))
            {
                MessageBox.Show(ss + "，不允许恢复", "提示");
                return;
            }
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_Cancelltion()
        {
            // Voids the bill under the delete right. After the reload, a non-blank voider label
            // makes Sub_OperStatus lock editing and show the Deleted stamp.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }

            string ss = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref ss))
            {
                MessageBox.Show(ss + "，不允许作废", "提示");
                return;
            }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_AbandonCancelltion()
        {
            // Reverses a void under the same delete right. After the reload the voider label is
            // blank, so the checker and closer tests alone decide the buttons.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string ss = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref ss))
            {
                MessageBox.Show(ss + "，不允许恢复正常", "提示");
                return;
            }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion
        #region 单据操作按钮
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
            // The boolean result is not used here; Sub_SaveBill shows its own success or failure
            // messages.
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
        #endregion
        #region 翻单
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
            // Closing runs FormClosing, which saves the grid layout.
            this.Close();
        }
        #endregion
		#region 方法
        //表头控制
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enables or disables the whole header group at once and switches the grid background
            // between the edit and view colours. Cell editing in the grid itself is governed by
            // grdStatus, not by this method.
            if (TextEnabled)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
            }
        }
        private void Sub_CopyBill()
        {
            // Turns the shown bill into a new one without clearing header or grid, so their values
            // carry over. Only a new bill number and blank audit labels (maker = current user) are
            // set. The status becomes bsAdd, not bsCopy, so Sub_SaveBill stores it through
            // AddBill.
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsAdd;
            this.Sub_OperStatus();

            // The number is generated after Sub_OperStatus has enabled the header, so Focus lands
            // on an enabled box.
            this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo,true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";

        }
        #endregion

        #region 复制事件
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        #endregion

        #region 初始化事件
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs the deferred start once: the timer turns itself off on the first tick, which
            // comes after Load has run. It then shows BillOld when the status is bsNone, or starts
            // a new bill and refreshes the totals. Windows Forms timers tick on the UI thread, so
            // this never runs alongside other form events.
            this.timer1.Enabled = false;
            this.Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsNone)
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            }
        }
        #endregion

        #region 关闭窗口前处理
        private void Kf_MateOutRequestBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The column layout is saved under the form Name on every close, whatever the bill
            // state. BillStatus is set to bsAdd just before the save.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsAdd;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain,this.Name);
        }
        #endregion

        #region 新增状态工具条按钮处理
        //新增当前单据
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so no earlier HInterID reaches the new bill. The
            // order of the following steps matters. Sub_OperStatus enables the header.
            // Sub_ClearBill then resets its contents and stamps the maker. The bill number is
            // written afterwards so the reset does not erase it. The box is enabled before Focus
            // because a disabled control cannot take focus.
            BillNew = new DAL.ClsKf_MateOutRequestBill();
            BillOld = new DAL.ClsKf_MateOutRequestBill();	//生成新单据
            //更改单据状态
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsAdd;
            //更改界面状态
            Sub_OperStatus();
            //清空单据控件
            Sub_ClearBill();
            //生成单据号
            this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }
        //根据状态对按钮进行处理
        public void Sub_OperStatus()
        {
            // Maps BillStatus and, in browse state, the audit label text to button states; BillOld
            // is not consulted. Image.FromFile throws when a file is missing, so Checked.jpg,
            // Closed.jpg and Deleted.jpg must exist under AppPath/Pic.
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.bsNone:  //浏览
                    //表体控制
                    this.yl.Enabled = true;
                    this.xz.Enabled = true;	//新增
                    this.xg.Enabled = true;	//修改
                    this.sc.Enabled = true;	//删除
                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;
                    this.bc.Enabled = false;	//保存
                    this.fq.Enabled = false;	//放弃
                    this.sz.Enabled = true;	//首张
                    this.syz.Enabled = true;	//上张
                    this.xyz.Enabled = true;	//下张
                    this.mz.Enabled = true;	//末张
                    this.tc.Enabled = true;	//退出
                    xk.Enabled = true;
                    // Unchecked bill: check, edit and delete are allowed and no stamp is shown.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        //审核
                        this.sh.Enabled = true;
                        //反审
                        this.qsh.Enabled = false;
                        this.xg.Enabled = true;	//修改
                        this.sc.Enabled = true;	//删除
                        pic1.Visible = false;
                        pic1.Image = null;


                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        //审核
                        this.sh.Enabled = false;
                        //反审
                        this.qsh.Enabled = true;
                        // Checked but not closed: only unchecking is offered, edit and delete are
                        // off, and the Checked stamp appears.
                        this.xg.Enabled = false;	//修改
                        this.sc.Enabled = false;	//删除
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");

                    }
                    else
                    {
                        //审核
                        this.sh.Enabled = false;
                        //反审
                        this.qsh.Enabled = false;
                        // Remaining case, checked and closed: neither check action is offered and
                        // the Closed stamp appears. A closed bill with a blank checker never gets
                        // here, because the first branch catches every blank checker.
                        this.xg.Enabled = false;	//修改
                        this.sc.Enabled = false;	//删除
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // A non-blank voider overrides the branches above. Edit, delete, row, save and
                    // both check actions are switched off, and the Deleted stamp replaces any
                    // earlier one. Navigation, new and exit stay enabled.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                    }
                    else
                    {
                        this.xg.Enabled = false;	//修改
                        this.sc.Enabled = false;//删除
                        
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;	//保存
                        this.fq.Enabled = false;	//放弃
                        //审核
                        this.sh.Enabled = false;
                        //反审
                        this.qsh.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");

                    }


                    // Browse state locks the header group and sets grdStatus to false, so grid key
                    // handling and cell-leave processing are skipped.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.bsAdd:
                    // Add and edit set identical states. Only row add and delete, save, abandon
                    // and exit remain usable, so the user must save, abandon or close the form to
                    // leave the bill.
                    xk.Enabled = false;
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;	//新增
                    this.xg.Enabled = false;	//修改
                    this.sc.Enabled = false;	//删除
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;	//保存
                    this.fq.Enabled = true;	//放弃
                    this.sh.Enabled = false;	//审核
                    this.qsh.Enabled = false;	//反审
                    this.sz.Enabled = false;	//首张
                    this.syz.Enabled = false;	//上张
                    this.xyz.Enabled = false;	//下张
                    this.mz.Enabled = false;	//末张
                    this.tc.Enabled = true;	//退出

                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;

                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.bsEdit:
                    xk.Enabled = false;
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;	//新增
                    this.xg.Enabled = false;	//修改
                    this.sc.Enabled = false;	//删除
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;	//保存
                    this.fq.Enabled = true;	//放弃
                    this.sh.Enabled = false;	//审核
                    this.qsh.Enabled = false;	//反审
                    this.sz.Enabled = false;	//首张
                    this.syz.Enabled = false;	//上张
                    this.xyz.Enabled = false;	//下张
                    this.mz.Enabled = false;	//末张
                    this.tc.Enabled = true;	//退出

                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;

                    break;
            }

        }
        #endregion

        #region 存盘条件,及保存单据
        //判断是否可以保存
        private bool Sub_AllowSave()
        {
            // Checks run in order and stop at the first failure. The 业务员 box must hold a non-zero
            // ID; its Tag starts as "0" in the designer, so an untouched box fails. The bill
            // number must not already exist. At least one grid row must be one that IsNullRow does
            // not count as empty.
            if (Pub_Class.ClsPub.isLong(txtHEmpID.Tag) == 0)
            {
                MessageBox.Show("业务员没有选择！", "提示");
                return false;
            }


            //是否存在该单据号
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            bool isBodyExsit = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    isBodyExsit = true;
                    break;
                }
            }

            if (!isBodyExsit)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }

        //保存当前单据
        private bool Sub_SaveBill()
        {
            // Rebuilds BillNew entirely from the controls. Header IDs come from the Tag of each
            // lookup box, year and period from the bill date, and detail lines from grdMain. In
            // edit state BillOld's HInterID is kept so ModifyBill updates the same bill.
            Model.ClsKf_MateOutRequestBillSub oM = new Model.ClsKf_MateOutRequestBillSub();
            BillNew = new DAL.ClsKf_MateOutRequestBill();//新单据
            //各种检验
            this.lblCaption.Focus();
            string ss = "";
            if (!Sub_AllowSave()) return false;
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsEdit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if(BillStatus== Pub_Class.ClsPub.Enum_BillStatus.bsCopy)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            int HYear = 0;
            int HPeriod = 0;
            // Fun_AllowYearPeriod derives the year and period from the bill date and can reject
            // that date. Saving stops with its message in that case.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref HYear, ref HPeriod, ref ss))
            {
                MessageBox.Show(ss, "提示");
                return false;
            }
            BillNew.omodel.HYear = HYear;
            BillNew.omodel.HPeriod = HPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // isLong reads the ID kept in Tag; the visible name is not saved.
            BillNew.omodel.HEmpID = Pub_Class.ClsPub.isLong(txtHEmpID.Tag);
            //HBillStatus标识由存储过程对其进行赋值
            BillNew.omodel.HManagerID = Pub_Class.ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HSecManagerID = Pub_Class.ClsPub.isLong(txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = Pub_Class.ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HExplanation = Pub_Class.ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = Pub_Class.ClsPub.isStrNull(txtHInnerBillNo.Text);
            BillNew.omodel.HICCard = Pub_Class.ClsPub.isStrNull(txtHICCard.Text);
            //
            BillNew.DetailColl = new List<Model.ClsKf_MateOutRequestBillSub>();
            // Only rows with a material ID are saved. The entry ID is the grid row
            // index plus 1, so blank rows leave gaps: filled rows 0 and 2 give entry IDs 1 and 3.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    Model.ClsKf_MateOutRequestBillSub oNew = new Model.ClsKf_MateOutRequestBillSub();
                    oNew.HEntryID = i + 1;
                    oNew.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Kf_MateOutRequestBill.HRemarkCol].Value);
                    oNew.HSourceInterID=Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Kf_MateOutRequestBill.HSourceInterIDCol].Value);
                    oNew.HSourceEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Kf_MateOutRequestBill.HSourceEntryIDCol].Value);
                    oNew.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Kf_MateOutRequestBill.HSourceBillTypeCol].Value);
                    oNew.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Kf_MateOutRequestBill.HSourceBillNoCol].Value);
                    oNew.HRelationQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[Kf_MateOutRequestBill.HRelationQtyCol].Value);
                    oNew.HRelationMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[Kf_MateOutRequestBill.HRelationMoneyCol].Value);
                    oNew.HCloseMan = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Kf_MateOutRequestBill.HCloseManCol].Value);
                    oNew.HEntryCloseDate = Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[Kf_MateOutRequestBill.HEntryCloseDateCol].Value);
                    oNew.HCloseType = Pub_Class.ClsPub.isBool(grdMain.Rows[i].Cells[Kf_MateOutRequestBill.HCloseTypeCol].Value);
                    oNew.HMaterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oNew.HUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    oNew.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    oNew.HPrice = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oNew.HMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    oNew.HWHID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    oNew.HDate = Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[HDateCol].Value);
                    oNew.HPOOrderInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    oNew.HPOOrderEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    oNew.HPOOrderBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    oNew.HICMOInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
                    oNew.HICMOEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HICMOEntryIDCol].Value);
                    oNew.HICMOBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HICMOBillNoCol].Value);
                    //
                    BillNew.DetailColl.Add(oNew);
                }
            }
            //存盘

            bool bSaved = false;
            // Only bsAdd inserts. Every other status, edit included, goes through ModifyBill with
            // the kept HInterID.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsAdd)
            {
                bSaved = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                bSaved = BillNew.ModifyBill (BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }

            if (bSaved)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an insert, the new HInterID is copied into BillOld and the bill is
                // reloaded, so the form shows the stored bill. After an edit, the controls stay as
                // typed and only the state returns to browse.
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsAdd)
                {
                    //新增
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsNone;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.bsEdit)
                {
                    //修改
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.bsNone;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure the state stays add or edit, so the user can correct the bill and
                // save again.
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }

        }
        #endregion
        #region gridmain
        private void initGrid()
        {
            // Creates 33 columns, one per index constant, and applies the shared first-stage setup
            // under the form Name. Header texts and hidden columns follow.
            this.grdMain.ColumnCount = 33;
            DBUtility.Xt_BaseBillFun.initGridFst(this.grdMain,this.Name);
            this.grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            this.grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            this.grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            this.grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            this.grdMain.Columns[HUnitIDCol].HeaderText = "计量单位ID";
            this.grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            this.grdMain.Columns[HUnitNameCol].HeaderText = "计量单位名称";
            this.grdMain.Columns[HQtyCol].HeaderText = "申请数量";
            this.grdMain.Columns[HPriceCol].HeaderText = "单价";
            this.grdMain.Columns[HMoneyCol].HeaderText = "金额";
            this.grdMain.Columns[HWHIDCol].HeaderText = "仓库ID";
            this.grdMain.Columns[HWHNumberCol].HeaderText = "仓库代码";
            this.grdMain.Columns[HWHNameCol].HeaderText = "仓库名称";
            this.grdMain.Columns[HDateCol].HeaderText = "建议发料日期";
            this.grdMain.Columns[HPOOrderInterIDCol].HeaderText = "采购订单主内码";
            this.grdMain.Columns[HPOOrderEntryIDCol].HeaderText = "采购订单子内码";
            this.grdMain.Columns[HPOOrderBillNoCol].HeaderText = "采购订单号";
            this.grdMain.Columns[HICMOInterIDCol].HeaderText = "生产订单主内码";
            this.grdMain.Columns[HICMOEntryIDCol].HeaderText = "投料单子内码";
            this.grdMain.Columns[HICMOBillNoCol].HeaderText = "生产订单号";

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


            // The tag, entry ID and the material, unit and warehouse ID columns are hidden. Users
            // see code and name columns, while the hidden ID cells carry the values Sub_SaveBill
            // stores.
            this.grdMain.Columns[HTagCol].Visible = false;
            this.grdMain.Columns[HEntryIDCol].Visible = false;
            this.grdMain.Columns[HMaterIDCol].Visible = false;
            this.grdMain.Columns[HUnitIDCol].Visible = false;
            this.grdMain.Columns[HWHIDCol].Visible = false;

            //鼠标进入Cell设定合计显示的范围，每行可以设置多个cell
            string sa = HQtyCol.ToString() + ","
                                  + HMaterNumberCol.ToString() + ","
                                  + HUnitNumberCol.ToString() + ","
                                  + HQtyCol.ToString() + ","
                                  + HPriceCol.ToString() + ","
                                  + HMoneyCol.ToString() + ","
                                  + HWHNumberCol.ToString() + ","
                                  + HPOOrderInterIDCol.ToString() + ","
                                  + HPOOrderEntryIDCol.ToString() + ","
                                  + HPOOrderBillNoCol.ToString() + ","
                                  + HICMOInterIDCol.ToString() + ","
                                  + HICMOEntryIDCol.ToString() + ","
                                  + HICMOBillNoCol.ToString() + ","
                                  + HRemarkCol.ToString();

            //鼠标进入Cell设定合计显示的范围，每行只能设置一个cell
            string sb = HQtyCol.ToString() + ","
                                  + HMoneyCol.ToString();
            // With the current constants, sa is "9,3,7,9,10,11,13,16,17,18,19,20,21,22" (quantity
            // appears twice) and sb is "9,11". Both go to initGridLast together with the summary
            // helper before SetGridMain is called.
            DBUtility.Xt_BaseBillFun.initGridLast(sa, sb, oSumGrid);
            oSumGrid.SetGridMain();
        }
        private void RowCount(int sRow, int sTag)
        {
            // With sTag 0, sets money to price × quantity, stored as text; price 2.5 and quantity
            // 4 give "10". grdMain_CellEndEdit calls this after every cell edit, so a money value
            // typed by hand is replaced by the product when that edit ends.
            if (sTag == 0) //单价计算金额
            {
                double dMoney = 0;
                dMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[Kf_MateOutRequestBill.HPriceCol].Value)
                      * Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[Kf_MateOutRequestBill.HQtyCol].Value);
                grdMain.Rows[sRow].Cells[Kf_MateOutRequestBill.HMoneyCol].Value = dMoney.ToString();

            }
            else//计算合计
            {
                double dMoney = 0;
            }
        }
        /// <summary>
        /// 判断单元格的值是否合法
        /// </summary>
        /// <param name="oCell">待判断单元格</param>
        /// <returns></returns>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            // Returns false for the material code and unit name columns. For any other column it
            // clears EditStatus on the summary helper and returns true.
            int Row = oCell.Row;
            int Col = oCell.Col;
            
          
            if (Col == Kf_MateOutRequestBill.HMaterNumberCol)
            {
                return false;
            }
            if (Col == Kf_MateOutRequestBill.HUnitNameCol)
            {
                return false;
            }
            oSumGrid.EditStatus = false;
            return true;
        }
        private bool CheckGridRow(int Row)
        {

            Pub_Class.Cell aCell = new Pub_Class.Cell();
            int i = 0;
            return true;
        }
        /// <summary>
        /// 输入码转换
        /// </summary>
        /// <param name="sKeyCode"></param>
        /// <param name="sRow"></param>
        /// <param name="sCol"></param>
        /// <returns></returns>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol,DataGridViewTextBoxEditingControl oEdit)
        {
            // Handles keys typed in a grid text editor, and only while grdStatus is true. F7 in
            // the material, unit or warehouse code column opens the matching selector, which fills
            // that row's ID, code and name cells.
            DAL.ClsIF_Material_View oM=new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View oU = new DAL.ClsIF_Unit_View();
            DAL.ClsIF_Warehouse_View oW=new DAL.ClsIF_Warehouse_View();
            if (!grdStatus) return;

            // EditStatus is set before the key is examined, so any key pressed in edit state marks
            // the summary helper as editing.
            oSumGrid.EditStatus = true;
            
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case Kf_MateOutRequestBill.HMaterNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByMater(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol);
                            // The editor text is set to the chosen code because ending the edit
                            // writes the editor's text back into the cell. Without this step, the
                            // code cell would revert to what was typed.
                            oEdit.Text = grdMain.Rows[sRow].Cells[HMaterNumberCol].Value.ToString();
                            break;
                        case Kf_MateOutRequestBill.HUnitNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = grdMain.Rows[sRow].Cells[HUnitNumberCol].Value.ToString();
                            break;
                        case Kf_MateOutRequestBill.HWHNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByWarehouse(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = grdMain.Rows[sRow].Cells[HWHNumberCol].Value.ToString();
                            break;
                    }
                    break;
                case (int)Keys.F6:
                    break;
            } //end of case sKeyCode)
        }
        private bool IsNullRow(int Row)
        {
            // Empty or not is judged by the material ID cell, the same column Sub_SaveBill filters
            // on.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row,Kf_MateOutRequestBill.HMaterIDCol,grdMain);
 
        }
        #endregion
        #region datagridview
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled when AllowEdit returns true for the current grid state, helper
            // and column. The column comes from CurrentCell, not from the event arguments.
            int curcol = grdMain.CurrentCell.ColumnIndex;

            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, curcol))
            {
                e.Cancel = true;
            }
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Re-runs the summary grid layout after grdMain scrolls, then refreshes the
            // current-row display.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Totals are refreshed and money recomputed for the edited row. The KeyDown handler is
            // then detached, because EditingControlShowing attaches it again for the next edit.
            // The grid reuses its editing control, so without the removal each later edit would
            // run Sub_GridKey one more time per key.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new System.Windows.Forms.KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Only in add or edit state; totals are refreshed whenever focus leaves a cell.
            if (!grdStatus) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches the key handler only for text box editors. The control is kept in
            // EditingControl so Sub_GridKey can set its text and CellEndEdit can detach the
            // handler.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                    EditingControl.KeyDown += new System.Windows.Forms.KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key value with the current row and column, so F7 acts on whichever cell
            // is being edited.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion

        #region 报表
        //预览
        private void yl_Click(object sender, EventArgs e)
        {
            // Lets the user pick a template registered under ModName; nothing is loaded or
            // previewed unless the dialog returns OK.
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            //打开指定模板文件并进行预览
            if (oOpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created for each preview or print, so its two handlers are
            // attached once, to that object only. FetchRecord supplies detail records and
            // BeforePostRecord fills header fields.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            // Fields are looked up by name, so the template must define 单据号, 日期, 部门, 业务员 and 表头备注.
            // The date uses DateTime's default ToString format, and people and department print as
            // display names, not IDs.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        private void ReportFetchRecordByDataTable()
        {
            // Detail records are taken from grdMain, with the hidden designer grid grdPrint passed
            // along.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint,2);
        }
        //设置
        private void set_Click(object sender, EventArgs e)
        {
            // Only opens the template dialog for this bill type; no report is loaded or printed.
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = Kf_MateOutRequestBill.ModName;
            oOpenTmp.sBillModel = Kf_MateOutRequestBill.ModCaption;
            oOpenTmp.ShowDialog();
        }
        //打印
        private void dy_Click(object sender, EventArgs e)
        {
            // Same as preview, but prints directly after an OK choice.
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = Kf_MateOutRequestBill.ModName;
            oOpenTmp.sBillModel = Kf_MateOutRequestBill.ModCaption;
            oOpenTmp.ShowDialog();
            //打开指定模板文件并进行直接打印
            if (oOpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);
                Report.Print(true);
            }
        }
        #endregion

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Only the "KD生产投料单" source type loads anything; "手工录入" leaves the grid as it is. When
            // Refresh returns true, its oBillSelectColl list is written into the grid.
            if (this.cmbSourceBillType.Text.Trim() == "KD生产投料单")
            {
                DAL.Cls_S_K3_PPBomList oRefresh = new DAL.Cls_S_K3_PPBomList();
                if (oRefresh.Refresh(""))
                {
                    FillSelectData(oRefresh.oBillSelectColl);
                }
            } 
        }
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            // Replaces the grid contents with the selected source entries. Changelock is held true
            // while rows are written and released before the totals are refreshed.
            DataSet oData;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;

            this.initGrid();
            // k is the row index written. It advances for every entry in the list, and a row is
            // added and filled only when BillType is "88".
            int k = -1;
            foreach (DBUtility.BillSelect oSelect in oList)
            {
                k++;
                if (oSelect.BillType == "88")
                {
                    this.grdMain.Rows.Add();
                    grdMain.Rows[k].Cells[HTagCol].Value = "*";
                    // One query per entry fetches the view row for its main and sub IDs.
                    // Sub_WriteInForm uses only the first row returned.
                    oData = oCn.RunProcReturn("select * from h_v_K3_PPBomList  where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_K3_PPBomList");
                    Sub_WriteInForm(oData.Tables[0], k);
                }

            }
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Copies one view row into grid row i by column name. The quantity is what is still to
            // be requested, 应发数量 minus 已申请数量; 100 − 30 gives 70. The view's hsubid fills both the
            // source entry ID and the production entry ID, and HBillType becomes the source bill
            // type.
            DAL.ClsGy_Material_View material = new DAL.ClsGy_Material_View();
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid2"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["hunitid2"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["单位"].ToString();
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["hstockid"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["仓库"].ToString();
            grdMain.Rows[i].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["应发数量"]) - Pub_Class.ClsPub.isDoule(oTable.Rows[0]["已申请数量"]);
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["生产任务单内码"].ToString();
            grdMain.Rows[i].Cells[HICMOEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["生产任务单号"].ToString();




        }
        #region 初始化文本框的选择
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            // Each picker button fills its text box through the shared selector; Sub_SaveBill
            // later saves the box's Tag, not its text.
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHEmpID);
        }
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            // Every text change goes to Sub_ClearText for this box; the other four lookup boxes
            // repeat the same pairing.
            BLL.ClsPub_BLL.Sub_ClearText(txtHEmpID);
        }
        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHManagerID);
        }
        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHManagerID);
        }
        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHSecManagerID);
        }
        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHSecManagerID);
        }
        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHKeeperID);
        }
        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHKeeperID);
        }
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByDept(txtHDeptID);
        }
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }
        #endregion

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void yc_Click(object sender, EventArgs e)
        {
            // Opens the hide-column dialog keyed by the form Name on grdMain. After the dialog
            // closes, the stored hidden-column setting is applied from AppPath.
            BLL.Gy_GridView_Hide aHide = new BLL.Gy_GridView_Hide();
            aHide.KeyItem = this.Name;
            aHide.oGrd=grdMain;
            aHide.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain,this.Name,Pub_Class.ClsPub.AppPath);
        }

        private void qt_Click(object sender, EventArgs e)
        {

        }

        #region 右键工具条
        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dropdown items call the same methods as the toolbar buttons, so rights and
            // business checks are identical whichever one is used.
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
        #endregion

        private void xk_Click(object sender, EventArgs e)
        {
            // Links an RF card to the shown bill. CXCardNo is asked first with BillOld's HInterID
            // and can stop the process with its message. The reader is then opened, a card
            // requested, a key authentication done and block 1 read. Each failure shows a message
            // and closes the reader.
            string Msg = "";
            
            if(!BillNew.CXCardNo( Pub_Class.ClsPub.isInt(BillOld.omodel.HInterID),ref Msg))
            {
                MessageBox.Show(Msg);
                return;
            }

            // A negative handle means the reader could not be opened; no rf_exit is called in that
            // case.
            icdev = DBUtility.mwxrf32dll.rf_init(0, 115200);
            if (icdev < 0) //初始化读卡器
            {
                MessageBox.Show("连接失败!");
            }
            else
            {
                byte[] USN = new byte[20]; //S50卡序列号
                byte[] authkey = new byte[40];
                byte[] rBuffer = new byte[1000];
                byte[] key = new byte[10];
                // Every path after a successful open calls rf_exis exactly once: on a request,
                // authentication or read failure, or right after a successful read.
                st = DBUtility.mwxrf32dll.rf_request(icdev, 1, rBuffer);
                if (st != 0) // 请求卡
                {
                    MessageBox.Show("请检查是否放入卡片!");
                    this.rf_exis();
                }
                else
                {
                    key[0] = 0x00;
                    key[1] = 0x00;
                    key[2] = 0x00;
                    key[3] = 0x00;
                    key[4] = 0x00;
                    key[5] = 0x00;
                    st = DBUtility.mwxrf32dll.rf_authentication_key(icdev, 0, 1, key);
                    if (st != 0)	//密码认证
                    {
                        MessageBox.Show("M1卡密码认证失败!");
                        this.rf_exis();
                    }
                    else
                    {
                        st = DBUtility.mwxrf32dll.rf_read(icdev, 1, USN);
                        if (st != 0)	// 读块1数据
                        {
                            MessageBox.Show("M1卡读数据失败!");
                            this.rf_exis();
                        }
                        else
                        {
                            // The block is decoded as ASCII and cut at its first NUL byte, so the
                            // zero padding after a short card number is dropped.
                            string sReadBuffer = System.Text.Encoding.ASCII.GetString(USN);
                            // The reader is closed before any database work, so the registration
                            // lookup and AddCardNo run with the reader already released.
                            this.rf_exis();
                            sReadBuffer = sReadBuffer.Substring(0, sReadBuffer.IndexOf('\0'));
                            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
                            // The card number must exist in Gy_ICCard. Single quotes in it are
                            // doubled before it is placed in the SQL text.
                            DataSet aDs = oCn.RunProcReturn("select * from Gy_ICCard where hcardno='" + sReadBuffer.Replace("'", "''")
                                    + "'", "Gy_ICCard");
                            if (aDs.Tables[0].Rows.Count == 0)
                            {
                                MessageBox.Show("卡片没有登记！");
                                return;
                            }

                            string Msg2 = "";
                            // AddCardNo ties the card number to the bill. On success its message
                            // is shown; on failure "写卡失败" is shown with Msg2 as the caption.
                            if (BillNew.AddCardNo(Pub_Class.ClsPub.isInt(BillOld.omodel.HInterID), sReadBuffer, ref Msg2))
                            {
                                MessageBox.Show( Msg2, "提示");
                                return;

                            }
                            else
                            {
                                MessageBox.Show("写卡失败", Msg2);
                            }

                        }
                    }
                }
            }



        }
        private void rf_exis()//断开连接
        {
            // Closes the reader. icdev is reset to 0 only when rf_exit reports success; otherwise
            // the handle is kept and a message shown.
            st = DBUtility.mwxrf32dll.rf_exit(icdev);
            if (st != 0)
            {
                MessageBox.Show("断开连接失败!");

            }
            else
            {
                icdev = 0;
            }
        }

        #region 设置领料单的数量
        private void fj_Click(object sender, EventArgs e)
        {
            // Rescales grid quantities from a production order. Row 0 must carry a source ID and
            // txtHQty a non-zero integer. The production order ID is read only from row 0,
            // whatever the other rows hold.
            SQLHelper.ClsCNK3 oCnK3 = new SQLHelper.ClsCNK3();
            if (Pub_Class.ClsPub.isLong(grdMain.Rows[0].Cells[HSourceInterIDCol].Value) == 0)
            {
                MessageBox.Show("未选择投料单，不允许分解！");
                return;
            }
            if (Pub_Class.ClsPub.isInt(txtHQty.Text) == 0)
            {
                MessageBox.Show("未输入分解数量，不允许分解！");
                return;
            }

            // The integer is formatted into the SQL text, and each returned row gives a material
            // and fauxqtyscrap multiplied by that integer; with 5 entered and fauxqtyscrap 2.4,
            // hqty is 12.
            DataSet aD = oCnK3.RunProcReturn("select fitemid hmaterid,fauxqtyscrap*"+ Pub_Class.ClsPub.isInt(txtHQty.Text).ToString() 
                + " hqty from ppbomentry where ficmointerid="+Pub_Class.ClsPub.isLong(grdMain.Rows[0].Cells[HICMOInterIDCol].Value).ToString(),"ppbomentry");
            
           
            // Each grid row with a material ID takes hqty from every query row with the same
            // material, so when a material appears twice the last match wins. Money is not
            // recomputed here; RowCount runs only when a cell edit ends.
            for (int i = 0; i < grdMain.RowCount; i++)
            {

                if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    for (int j = 0; j < aD.Tables[0].Rows.Count; j++)
                    {
                        if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) == Pub_Class.ClsPub.isLong(aD.Tables[0].Rows[j]["hmaterid"]))
                        {
                            grdMain.Rows[i].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(aD.Tables[0].Rows[j]["hqty"]);
                        }
                    }
                }
            }

        }
        #endregion
    }
}
