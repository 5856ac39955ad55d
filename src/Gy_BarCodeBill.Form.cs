/*
 * Runs the barcode-generation form. On load it links the grid-summary helper to the detail grid,
 * then fills the organization list and the works-number list from the database and the system
 * parameters. A one-shot timer then puts the form into add mode. The save button resolves the
 * chosen organization by name, checks each detail row through a stored procedure, and then calls
 * SaveBarCode. BillStatus is the state the methods share: Sub_OperStatus turns it into toolbar
 * availability, header editability and grdStatus, and grdStatus decides whether row and column
 * changes on the grid are handled at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using DAL;
using DBUtility;
using SQLHelper;
using BLL;
using Pub_Class;
using gregn6Lib;
namespace WarM
{
    public partial class Gy_BarCodeBill : Form
    {

        /// <summary>
        /// Passed to CreateBillID_Prod on every save to request a new HInterID.
        /// </summary>
        public string ModName = "85";
        public string ModCaption = "条码生成";
        public bool BillChange = false;//单据是否被修改
        /// <summary>
        /// Read by timer1_Tick and Sub_OperStatus; any value other than Status_Browse makes the
        /// first timer tick reset the form into add mode.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;//对象状态
        public ClsGy_BarCodeBill_Ctl oBar = new ClsGy_BarCodeBill_Ctl();
        /// <summary>
        /// Linked to grdMain and grdSum in the Load handler, with the sequence-number column as
        /// NoCol; AddRow, DelRow and LeaveCell all go through it, so the Load handler must run
        /// before those.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        private SQLHelper.ClsCN oCn = new ClsCN();//可返回异常的数据库连接对象
        public ClsXt_BaseBill BaseBill = null;//单据抬头状态变量	
        public long KeyID = 0;//单据关联键
        public int selectRow = 0;//选择行号　
        public int selectRow2 = 0;//选择行号　
        public bool grdStatus = false;

        /// <summary>
        /// Overwritten at the start of each save attempt by CreateBillID_Prod, even if validation
        /// later rejects the save.
        /// </summary>
        public long HInterID = 0;//订单HInterID
        /// <summary>
        /// -1 means no organization has been resolved; Sub_SaveBill sets it only when the name
        /// lookup succeeds and stops with a message while it is still -1. It is also sent to the
        /// check procedure.
        /// </summary>
        public long HOrgID = -1;//订单HOrgID
        public string HOrgNumber = "";
        public string CampanyName = "";
        /// <summary>
        /// Sent as the last argument of h_p_Gy_BarCodeBill_AddCheck, so the procedure's
        /// quantity-control behaviour follows this system parameter.
        /// </summary>
        public string SourceQtyCtl = "";
        /// <summary>
        /// This and the next two fields are filled from the system parameters in
        /// Sub_AddWorksNumberList; if loading the parameters fails they keep 0 and "".
        /// </summary>
        public long PrintQty = 0;//打印次数
        public string PrintQtyCtl = "";//打印次数控制
        public string UpdatePrintQtyCtl = "";//条码打印后，回写次数
        private string sBarCodeItemID = "";//条码表ID
        public string ERPMode = "";//ERP模式,"CLOUD"时辅助属性按物料过滤
        private int CurRows=0;
        #region 明细表头
        /// <summary>
        /// Column indexes of the detail grid grdMain. Indexes 21, 25 and 49 have no H constant;
        /// index 21 is named CGiveAwayFlag further down.
        /// </summary>
        public const short HTagCol = 0;//选择
        public const short HSnoCol = 1;//序号
        public const short HMainIDCol = 2;//源单MainID
        public const short HSubIDCol = 3;//源单SubID
        public const short HBillNoCol = 4;//源单单号
        public const short HBillTypeCol = 5;//源单类型
        public const short HMaterIDCol = 6;//物料ID
        public const short HMaterNumberCol = 7;//物料代码
        public const short HMaterNameCol = 8;//物料名称
        public const short HPinfanCol = 9;//品番
        public const short HMaterModelCol = 10;//规格型号
        public const short HModelCol = 11;//自定义规格型号
        public const short HAuxPropIDCol = 12;//辅助属性ID
        public const short HAuxPropNumberCol = 13;//辅助属性代码
        public const short HAuxPropNameCol = 14;//辅助属性
        public const short HUnitIDCol = 15;//单位ID
        public const short HUnitNumberCol = 16;//单位代码
        public const short HUnitNameCol = 17;//单位
        public const short HBarCodeTypeCol = 18;//条码类型
        public const short HBatchManagerCol = 19;//是否启用批次管理
        public const short HBatchNoCol = 20;//批号
        public const short HQtyCol = 22;//数量
        public const short HMinQtyCol = 23;//最小包装数
        public const short HBQtyCol = 24;//箱数
        public const short HDeptIDCol = 26;//部门ID
        public const short HDeptNumberCol = 27;//部门代码
        public const short HDeptNameCol = 28;//部门
        public const short HSourceIDCol = 29;//生产线ID
        public const short HSourceNumberCol = 30;//生产线代码
        public const short HSourceNameCol = 31;//生产线
        public const short HDateCol = 32;//进料日期
        public const short HEndDateCol = 33;//计划完工日期
        public const short HSupIDCol = 34;//供应商ID
        public const short HSupNumberCol = 35;//供应商代码
        public const short HSupNameCol = 36;//供应商
        public const short HCusIDCol = 37;//客户ID
        public const short HCusNumberCol = 38;//客户代码
        public const short HCusNameCol = 39;//客户
        public const short HCusTypeCol = 40;//客户型号
        public const short HSourceInterIDCol = 41;//源单InterID
        public const short HSourceEntryIDCol = 42;//源单EntryID
        public const short HSourceBillNoCol = 43;//源单单号
        public const short HSourceBillTypeCol = 44;//源单类型
        public const short HInstructIDCol = 45;//指令单主表内码
        public const short HInstructNoCol = 46;//指令单号
        public const short HSeOrderBillIDCol = 47;//销售订单ID
        public const short HSeOrderBillNoCol = 48;//销售订单号
        public const short HWhIDCol = 50;//仓库ID
        public const short HWhNumberCol = 51;//仓库代码
        public const short HWhNameCol = 52;//仓库
        public const short HSPIDCol = 53;//仓位ID
        public const short HSPNumberCol = 54;//仓位代码
        public const short HSPNameCol = 55;//仓位
        public const short HinitQtyCol = 56;//初始数量
        public const short HRemarkCol = 57;//备注
        public const short HPinfanBarCodeCol = 58;//品番条码

        public const short HMTONoCol = 59;//跟踪号
        public const short HShowDateCol = 60;
        public const short HInnerBillNoCol = 61;
        public const short HMakerCol = 62;

        //新版表格列(63列,见initGrid)
        public const short CMaterIDCol = 6;//物料ID
        /// <summary>
        /// The C-prefixed constants here reuse the same indexes as the H constants above: CQty and
        /// HQtyCol are both 22, CMinPack and HMinQtyCol are both 23, and HDeptCol and
        /// HDeptNumberCol are both 27. Moving a column means updating both names.
        /// </summary>
        public const short CMaterCol = 7;//物料代码
        public const short CMaterNameCol = 8;//物料名称
        public const short CModelCol = 10;//规格型号
        public const short CAuxPropIDCol = 12;//辅助属性ID
        public const short CAuxPropCol = 13;//辅助属性代码
        public const short CAuxPropNameCol = 14;//辅助属性
        public const short CUnitIDCol = 15;//单位ID
        public const short CUnitCol = 16;//单位代码
        public const short CUnitNameCol = 17;//单位
        public const short CGiveAwayFlag = 21;//是否赠品
        public const short CQty = 22;//数量
        public const short CMinPack = 23;//最小包装数
        public const short CQtyOrangeCol = 24;//箱数
        public const short HDeptCol = 27;//车间代码
        public const short HGetDateCol = 32;//进料日期
        public const short HCusCol = 38;//客户代码
        public const short HScanBarCodeDateCol = 60;//日期
        #endregion

        #region 子表表头
        /// <summary>
        /// Column indexes of the barcode grid grdSub. They run without gaps from 0 to 59 and are
        /// instance fields rather than constants.
        /// </summary>
        public short HSelectCol = 0;//选择
        public short HSno2Col = 1;//序号
        public short HTMCol = 2;//条形码
        public short HBarCodeType2Col = 3;//条码类型
        public short HMaterID2Col = 4;//物料ID
        public short HMaterNumber2Col = 5;//物料代码
        public short HMaterName2Col = 6;//物料名称
        public short HPinfan2Col = 7;//品番
        public short HMaterModel2Col = 8;//规格型号
        public short HModel2Col = 9;//自定义规格型号
        public short HAuxPropID2Col = 10;//辅助属性ID
        public short HAuxPropNumber2Col = 11;//辅助属性代码
        public short HAuxPropName2Col = 12;//辅助属性
        public short HBatchNo2Col = 13;//批号
        public short HUnitID2Col = 14;//计量单位ID
        public short HUnitNumber2Col = 15;//计量单位代码
        public short HUnitName2Col = 16;//计量单位
        public short HQty2Col = 17;//数量
        public short HWeiCol = 18;//尾数
        public short HPrintCol = 19;//打印次数
        public short HDeptID2Col = 20;//车间ID
        public short HDeptNumber2Col = 21;//车间代码
        public short HDeptName2Col = 22;//车间
        public short HSourceID2Col = 23;//生产线ID
        public short HSourceNumber2Col = 24;//生产线代码
        public short HSourceName2Col = 25;//生产线
        public short HDate2Col = 26;//进料日期
        public short HEndDate2Col = 27;//计划完工日期
        public short HBarcodeNoCol = 28;//托号
        public short HBarcodeQtysCol = 29;//箱数
        public short HSupID2Col = 30;//供应商ID
        public short HSupNumber2Col = 31;//供应商代码
        public short HSupName2Col = 32;//供应商
        public short HCusID2Col = 33;//客户ID
        public short HCusNumber2Col = 34;//客户代码
        public short HCusName2Col = 35;//客户
        public short HCusType2Col = 36;//客户型号
        public short HSourceInterID2Col = 37;//源单InterID
        public short HSourceEntryID2Col = 38;//源单EntryID
        public short HSourceBillNo2Col = 39;//源单单号
        public short HSourceBillType2Col = 40;//源单类型
        public short HInstructID2Col = 41;//指令单主表内码
        public short HInstructNo2Col = 42;//指令单号
        public short HSeOrderBillID2Col = 43;//销售订单ID
        public short HSeOrderBillNo2Col = 44;//销售订单号
        public short HWhID2Col = 45;//仓库ID
        public short HWhNumber2Col = 46;//仓库代码
        public short HWhName2Col = 47;//仓库
        public short HSPID2Col = 48;//仓位ID
        public short HSPNumber2Col = 49;//仓位代码
        public short HSPName2Col = 50;//仓位
        public short HRemark2Col = 51;//备注
        public short HPinfanBarCode2Col = 52;//品番条码
        public short HMTONo2Col = 53;//计划跟踪号
        public short HShowDate2Col = 54;
        public short HInnerBillNo2Col = 55;
        public short HMaker2Col = 56;
        public short HEntryID2Col = 57;//行号
        public short HGiveAwayFlag2Col = 58;//是否赠品
        public short HSeOrderSEQ2Col = 59;//销售订单行号
        #endregion


        public Frm_Split oDlg = new Frm_Split();

        private GridppReport Report;

        public Gy_BarCodeBill()
        {
            InitializeComponent();
        }

        #region 初始化
        /// <summary>
        /// Resets the header to a blank new bill. Both combo lists are cleared before they are
        /// refilled, so repeated resets do not add duplicate entries, and clearing them also
        /// removes the current selection.
        /// </summary>
        public void Sub_ClearBill()
        {
            cmbHBarCodeType.Items.Clear();
            cmbSourceBillType.Items.Clear();
            cmbHBarCodeType.Items.Add("唯一条码");
            cmbHBarCodeType.Items.Add("品种条码");
            cmbHBarCodeType.Items.Add("批次条码");
            cmbSourceBillType.Items.Add("生产订单");
            cmbSourceBillType.Items.Add("生产汇报单");
            cmbSourceBillType.Items.Add("采购订单");
            cmbSourceBillType.Items.Add("收料通知单");
            cmbSourceBillType.Items.Add("委外订单");
            cmbSourceBillType.Items.Add("退货通知单");
            cmbSourceBillType.Items.Add("其他入库单");
            cmbSourceBillType.Items.Add("直接调拨单");
            cmbSourceBillType.Items.Add("采购退料单");
            cmbSourceBillType.Items.Add("生产退料单");
            cmbSourceBillType.Items.Add("组装拆卸单");
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);

            // Looks up the login organization (ClsPub.HOrgID) and puts its name into cmbHOrgID.
            // Because that combo is a drop-down list, this selects the matching entry that
            // Sub_AddOrdList loaded. The row-count check leaves the combo unchanged when no
            // organization row comes back.
            DataSet oDataSet = oCn.RunProcReturn("select * from Xt_ORGANIZATIONS with(nolock) where HItemID=" + Pub_Class.ClsPub.HOrgID.ToString(), "Xt_ORGANIZATIONS", ref Pub_Class.ClsPub.sExeReturnInfo);
            if (oDataSet.Tables[0].Rows.Count != 0)
            {
                cmbHOrgID.Text = Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["HName"]);
            }

            //状态栏
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            // The maker is preset to the current user; every other audit label is emptied, so the
            // stamp logic in Sub_OperStatus sees an unchecked bill.
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            initGrid();//初始化表格
            // Unbinds the list tab so rows from an earlier query do not remain after a reset.
            grdList.DataSource = null;
        }
        #endregion




        /// <summary>
        /// Saves the column layout of all three grids under the form name, the form name plus
        /// "grdSub", and the form name plus "grdList". mrlk_Click resets the same three keys, so
        /// the key strings must stay identical in both handlers.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
            DBUtility.Xt_BaseBillFun.SaveGrid(grdSub, this.Name+"grdSub");
            DBUtility.Xt_BaseBillFun.SaveGrid(grdList, this.Name + "grdList");
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdSub, this.Name + "grdSub");
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdList, this.Name + "grdList");
        }

        private void AddRow_Click(object sender, EventArgs e)
        {//增行
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {//删行
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        #region 公共按钮
        /// <summary>
        /// Display runs after Sub_SaveBill whatever boolean Sub_SaveBill returns.
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {//保存
            Sub_SaveBill();
            Display();
        }

        /// <summary>
        /// The confirmation and reset happen only in add or edit mode. In every mode the
        /// bill-number column is made editable again and the first tab is selected.
        /// </summary>
        private void cz_Click(object sender, EventArgs e)
        {
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Status_Add || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Status_Edit)
            {
                if (MessageBox.Show("确定要清空当前界面信息，重置界面？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_AddBill();
                }
            }
            grdMain.Columns[HBillNoCol].ReadOnly = false;
            this.tabControl1.SelectedIndex = 0;
        }
        /// <summary>
        /// The status is set first so that Sub_OperStatus enables the toolbar and header before
        /// Sub_ClearBill refills them.
        /// </summary>
        private void Sub_AddBill()
        {//新增
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Status_Add;
            Sub_OperStatus(); //操作状态
            Sub_ClearBill();
        }

        private void tc_Click(object sender, EventArgs e)
        {//退出
            Close();
        }



        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// grdStatus is false in browse mode, so grid navigation there skips the summary refresh
        /// and the row check. Otherwise the summary is refreshed before the row that was just left
        /// (OldCell.Row) is checked.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {//行列变化
            if (!grdStatus)
                return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        #endregion

        #region 基础模块
        #region 格式设置

        /// <summary>
        /// Draws a 1-pixel grey underline below each of the ten audit labels on panel2, at the
        /// label's left edge, bottom edge and width.
        /// </summary>
        private void Gy_BarCodeBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics G = panel2.CreateGraphics();
            Pen P = new Pen(Color.Gray);
            P.Width = 1f;
            G.DrawLine(P, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            G.DrawLine(P, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            G.DrawLine(P, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            G.DrawLine(P, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            G.DrawLine(P, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            G.DrawLine(P, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            G.DrawLine(P, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            G.DrawLine(P, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            G.DrawLine(P, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            G.DrawLine(P, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }


        private void Sub_ControlLocation()
        {
        }


        #endregion

        #region 控件事件
        /// <summary>
        /// The summary-helper fields are set here, before any handler uses oSumGrid. The caption
        /// comes from ModCaption, replacing the designer text. The timer enabled in the designer
        /// fires afterwards and finishes the setup.
        /// </summary>
        private void Gy_BarCodeBill_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = HSnoCol;//序号列号
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

     

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            Sub_AddOrdList();
            Sub_AddWorksNumberList();
        }

        /// <summary>
        /// Fills the organization drop-down by name. A null or empty result shows a message and
        /// returns before Items.Clear, so any earlier entries stay.
        /// </summary>
        private void Sub_AddOrdList()
        {
            DataSet oDataSet;

            ClsGy_ORGANIZATIONS_View oView = new ClsGy_ORGANIZATIONS_View();
            oDataSet = oView.GetList();
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {//查询失败
                MessageBox.Show("获取组织失败");
                return;
            }
            cmbHOrgID.Items.Clear(); 
            for (int i = 0; i < oDataSet.Tables[0].Rows.Count; i++)
            {
                cmbHOrgID.Items.Add(Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[i]["HName"]));
            }
        }

        /// <summary>
        /// Loads the company name and the barcode print and quantity settings, then builds the
        /// works-number choices. If ShowBill fails, the method returns before any field is assigned
        /// or the list is cleared.
        /// </summary>
        private void Sub_AddWorksNumberList()
        {
            Pub_Class.ClsXt_SystemParameter oClsXt_SystemParameter = new Pub_Class.ClsXt_SystemParameter();
            if (!oClsXt_SystemParameter.ShowBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("获取系统参数失败！原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }

            CampanyName = oClsXt_SystemParameter.omodel.WMS_CampanyName;
            SourceQtyCtl = oClsXt_SystemParameter.omodel.BarCode_SourceQtyCtl;
            PrintQty = oClsXt_SystemParameter.omodel.BarCode_PrintQty;
            PrintQtyCtl = oClsXt_SystemParameter.omodel.BarCode_PrintQtyCtl;
            UpdatePrintQtyCtl = oClsXt_SystemParameter.omodel.BarCode_UpdatePrintQtyCtl;
            cmbHWorksNumber.Items.Clear();
            
            // Only one specific company-name value produces the four fixed factory codes. Any
            // other value gets a single empty entry, so the drop-down still has one item to
            // select.
            if (CampanyName == "altatia")
            {
                cmbHWorksNumber.Items.Add("ZL");
                cmbHWorksNumber.Items.Add("ST"); 
                cmbHWorksNumber.Items.Add("SQ");
                cmbHWorksNumber.Items.Add("MQ");  
            }
            else 
            {
                cmbHWorksNumber.Items.Add("");
            }
            
        }

        #endregion

        private void Gy_BarCodeBill_Resize(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Disabling gbUp disables every header control inside it at once; the grid background
        /// colour shows whether the grid is editable or view-only.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {//录入界面状态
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
        /// Disables itself first, so this setup runs on the first tick only. Any status other than
        /// browse is turned into a fresh add-mode bill before the summary grid is refreshed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Status_Browse)
            {//浏览状态
            }
            else
            {//增加或修改
                Sub_AddBill();
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Sets the status back to add and saves only grdMain's layout, unlike bclk_Click, which
        /// saves all three grids.
        /// </summary>
        private void Gy_BarCodeBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Status_Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #region 公共方法
        /// <summary>
        /// Maps BillStatus to the toolbar buttons, header editability and grdStatus. A status
        /// outside the three cases changes nothing.
        /// </summary>
        public void Sub_OperStatus()
        {//根据当前状态设置界面

            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Status_Browse://浏览
                    yl.Enabled = true;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    bc.Enabled = false;
                    cz.Enabled = false;
                    tc.Enabled = true;

                    // Stamp rules: with no checker the stamp is hidden; with a checker and no
                    // closer it shows Checked.jpg; with both it shows Closed.jpg. The delete check
                    // below runs afterwards and replaces any of these.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else
                        {
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                        }

                    // A filled delete-man label replaces the stamp with Deleted.jpg and disables
                    // editing buttons. In browse mode those buttons are already off, so only the
                    // stamp changes.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                    }
                    else
                    {
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        cz.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse mode locks the header and sets grdStatus to false, which makes
                    // grdMain_RowColChange return at once.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add and edit modes enable the same buttons, unlock input, set grdStatus to true
                // and clear any stamp image.
                case Pub_Class.ClsPub.Enum_BillStatus.Status_Add://增加
                    yl.Enabled = true;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    cz.Enabled = true;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.Status_Edit://修改
                    yl.Enabled = true;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    cz.Enabled = true;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;


            }
        }

        /// <summary>
        /// Validates in two passes. The first pass only needs one row for which IsNullRow returns
        /// false, otherwise the save stops. The second pass calls the check procedure for every row
        /// whose cell 6 holds a non-zero long and skips the others. It stops at once if the
        /// procedure returns nothing, and otherwise adds to sMsg the HRemark of each row whose
        /// first result column is "1".
        /// </summary>
        private bool Sub_AllowSave()
        {
            // 遍历，判断是否存在未完善的信息
            bool isRowExist = false; // 记录是否存在未删除的行
            for (int k = 0; k < grdMain.RowCount; k++)
            {
                if (!IsNullRow(k))
                {
                    isRowExist = true;
                    break;
                }

            }

            if (!isRowExist)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }

            // Remarks are added with no separator. If two rows come back flagged with remarks "A"
            // and "B", one message box shows "AB" and the method returns false.
            string sMsg = "";
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                long HMaterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[1].Value);
                string BarCodetype=cmbHBarCodeType.Text;
                string Pinfan=Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[4].Value);
                long AuxID=Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[6].Value);
                string BatchNo=Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                long HCusID=Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[12].Value);
                double BarCodeQty=Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HinitQtyCol].Value);
                double HQty=Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[CQty].Value);
                double HMinQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[CMinPack].Value);
                if (AuxID != 0)
                {
                    // The argument order must match the procedure: material, barcode type, pinfan,
                    // aux ID, batch, customer, barcode qty, qty, min qty, organization, quantity
                    // control. Text arguments go through Fun_SqlStr; numbers are written with
                    // ToString.
                    DataSet DS = oCn.RunProcReturn("exec h_p_Gy_BarCodeBill_AddCheck " + HMaterID.ToString() + ",'" + Fun_SqlStr(BarCodetype) + "','" + Fun_SqlStr(Pinfan) + "'," + AuxID.ToString() + ",'" + Fun_SqlStr(BatchNo) + "'," + HCusID.ToString() + "," + BarCodeQty.ToString() + "," + HQty.ToString() + "," + HMinQty.ToString() + "," + HOrgID.ToString() + ",'"+ Fun_SqlStr(SourceQtyCtl) + "'", "h_p_Gy_BarCodeBill_AddCheck");

                    if (DS == null || DS.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show("条码生成完整性判断错误！");
                        return false;
                    }
                    if (Pub_Class.ClsPub.isStrNull(DS.Tables[0].Rows[0][0]) == "1")
                    {
                        sMsg += Pub_Class.ClsPub.isStrNull(DS.Tables[0].Rows[0]["HRemark"]);
                    }
                }
            }

            if (sMsg!="")
            {
                MessageBox.Show(sMsg);
                return false;
            }
            return true;
        }

        //保存
        private bool Sub_SaveBill()
        {
            HInterID = Pub_Class.ClsPub.CreateBillID_Prod(ModName, ref Pub_Class.ClsPub.sExeReturnInfo);
            ClsGy_ORGANIZATIONS_View oView = new ClsGy_ORGANIZATIONS_View();
            HOrgNumber = "";
            if (oView.GetInfoByName(cmbHOrgID.Text))
            {
                HOrgID = oView.omodel.HItemID;
                HOrgNumber = Pub_Class.ClsPub.isStrNull(oView.omodel.HNumber);
            }

            if (HOrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return false;
            }

            // Moving focus off the grid before the checks makes any cell still being edited leave
            // edit mode, so Sub_AllowSave reads the committed values.
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {//保存前最后检查
                return false;
            }

            //锁定单据
            bc.Enabled = false;

            SaveBarCode();

            return true;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: a'b becomes
        /// a''b. A null value becomes "".
        /// </summary>
        private static string Fun_SqlStr(string sValue)
        {//写入SQL语句的字符串转义单引号
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        #endregion
        DataGridViewTextBoxEditingControl EditingControl;

    }
}
