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

        public string ModName = "85";
        public string ModCaption = "条码生成";
        public bool BillChange = false;//单据是否被修改
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;//对象状态
        public ClsGy_BarCodeBill_Ctl oBar = new ClsGy_BarCodeBill_Ctl();
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        private SQLHelper.ClsCN oCn = new ClsCN();//可返回异常的数据库连接对象
        public ClsXt_BaseBill BaseBill = null;//单据抬头状态变量	
        public long KeyID = 0;//单据关联键
        public int selectRow = 0;//选择行号　
        public int selectRow2 = 0;//选择行号　
        public bool grdStatus = false;

        public long HInterID = 0;//订单HInterID
        public long HOrgID = -1;//订单HOrgID
        public string HOrgNumber = "";
        public string CampanyName = "";
        public string SourceQtyCtl = "";
        private int CurRows=0;
        #region 明细表头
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
        public const short HQtyCol = 21;//数量
        public const short HMinQtyCol = 22;//最小包装数
        public const short HBQtyCol = 23;//箱数
        public const short HDeptIDCol = 24;//部门ID
        public const short HDeptNumberCol = 25;//部门代码
        public const short HDeptNameCol = 26;//部门
        public const short HSourceIDCol = 27;//生产线ID
        public const short HSourceNumberCol = 28;//生产线代码
        public const short HSourceNameCol = 29;//生产线
        public const short HDateCol = 30;//进料日期
        public const short HEndDateCol = 31;//计划完工日期
        public const short HSupIDCol = 32;//供应商ID
        public const short HSupNumberCol = 33;//供应商代码
        public const short HSupNameCol = 34;//供应商
        public const short HCusIDCol = 35;//客户ID
        public const short HCusNumberCol = 36;//客户代码
        public const short HCusNameCol = 37;//客户
        public const short HCusTypeCol = 38;//客户型号
        public const short HSourceInterIDCol = 39;//源单InterID
        public const short HSourceEntryIDCol = 40;//源单EntryID
        public const short HSourceBillNoCol = 41;//源单单号
        public const short HSourceBillTypeCol = 42;//源单类型
        public const short HInstructIDCol = 43;//指令单主表内码
        public const short HInstructNoCol = 44;//指令单号
        public const short HSeOrderBillIDCol = 45;//销售订单ID
        public const short HSeOrderBillNoCol = 46;//销售订单号
        public const short HWhIDCol = 47;//仓库ID
        public const short HWhNumberCol = 48;//仓库代码
        public const short HWhNameCol = 49;//仓库
        public const short HSPIDCol = 50;//仓位ID
        public const short HSPNumberCol = 51;//仓位代码
        public const short HSPNameCol = 52;//仓位
        public const short HinitQtyCol = 53;//初始数量
        public const short HRemarkCol = 54;//备注
        public const short HPinfanBarCodeCol = 55;//品番条码

        public const short HMTONoCol = 56;//跟踪号
        public const short HShowDateCol = 57;
        public const short HInnerBillNoCol = 58;
        public const short HMakerCol = 59;
        #endregion

        #region 子表表头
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
        #endregion


        public Frm_Split oDlg = new Frm_Split();

        private GridppReport Report;

        public Gy_BarCodeBill()
        {
            InitializeComponent();
        }

        #region 初始化
        /// <summary>
        /// Rebuilds the combo lists and header, then reinitialises the grids. The organisation
        /// combo is set by name from ClsPub.HOrgID, so that name must already be in the list filled
        /// by Sub_AddOrdList.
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

            DataSet oDataSet = oCn.RunProcReturn("select * from Xt_ORGANIZATIONS with(nolock) where HItemID=" + Pub_Class.ClsPub.HOrgID.ToString(), "Xt_ORGANIZATIONS", ref Pub_Class.ClsPub.sExeReturnInfo);
            // No matching organisation leaves the combo text unchanged.
            if (oDataSet.Tables[0].Rows.Count != 0)
            {
                cmbHOrgID.Text = Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["HName"]);
            }

            //状态栏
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
            initGrid();//初始化表格
            grdList.DataSource = null;
        }
        #endregion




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
        /// Display runs even when the save was refused, and then shows the labels of the previous
        /// HInterID.
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {//保存
            Sub_SaveBill();
            Display();
        }

        /// <summary>
        /// Asks for confirmation only in Add or Edit status. Column 4 (HBillNoCol) is made editable
        /// again in every case because filling from a source bill locks it.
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
            grdMain.Columns[4].ReadOnly = false;
            this.tabControl1.SelectedIndex = 0;
        }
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
        /// Runs only while editing is allowed; the row check result is not used.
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
        /// Draws a grey underline below each status label in panel2.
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
        /// The sum grid must be bound to grdMain and grdSum before any SetSumGrid call; timer1
        /// makes the first such call after load.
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

        private void Sub_AddOrdList()
        {
            DataSet oDataSet;

            ClsGy_ORGANIZATIONS_View oView = new ClsGy_ORGANIZATIONS_View();
            oDataSet = oView.GetList();
            // A null or empty organisation list stops here, leaving the combo unfilled.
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

        private void Sub_AddWorksNumberList()
        {
            Pub_Class.ClsXt_SystemParameter oClsXt_SystemParameter = new Pub_Class.ClsXt_SystemParameter();
            if (!oClsXt_SystemParameter.ShowBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("获取系统参数失败！原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }

            // Company name and the source-quantity control are read once at load. The company name
            // selects the 工厂代码 list here and the barcode prefix rules in SaveBarCode.
            CampanyName = oClsXt_SystemParameter.omodel.WMS_CampanyName;
            SourceQtyCtl = oClsXt_SystemParameter.omodel.BarCode_SourceQtyCtl;
            cmbHWorksNumber.Items.Clear();
            
            // For one configured company name the 工厂代码 list has fixed codes. For all other
            // settings it holds only an empty entry, which SaveBarCode does not use.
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
        /// The timer runs once (it disables itself), so the bill is reset after the form has
        /// finished loading. Any status other than Browse starts a new bill.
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
        /// Only grdMain column widths are saved on close; bclk_Click saves all three grids.
        /// </summary>
        private void Gy_BarCodeBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Status_Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #region 公共方法
        /// <summary>
        /// Sets button and editing state for the current BillStatus. grdStatus follows the editable
        /// state, and grid key and cell handlers check it.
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

                    // Stamp order: no checker shows no stamp; a checker without a closer shows the
                    // checked stamp; otherwise the closed stamp. A deleter then overrides all of
                    // these with the deleted stamp.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            pic1.Visible = true;
                            // The stamp images are loaded from the Pic folder under AppPath; a
                            // missing file makes FromFile throw.
                            pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else
                        {
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                        }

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
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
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
        /// Validates before labels are generated. At least one row must have a material ID. Then
        /// h_p_Gy_BarCodeBill_AddCheck is asked about each row, and all of the messages it returns
        /// are collected and shown together.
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

            string sMsg = "";
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                long HMaterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[1].Value);
                string BarCodetype=cmbHBarCodeType.Text;
                string Pinfan=Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[4].Value);
                long AuxID=Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[6].Value);
                string BatchNo=Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[20].Value);
                long HCusID=Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[12].Value);
                double BarCodeQty=Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[53].Value);
                double HQty=Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[21].Value);
                double HMinQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[22].Value);
                // The procedure is called only for rows whose cell 6 is nonzero; the other rows
                // pass without a check.
                if (AuxID != 0)
                {
                    DataSet DS = oCn.RunProcReturn("exec h_p_Gy_BarCodeBill_AddCheck " + HMaterID.ToString() + ",'" + Fun_SqlStr(BarCodetype) + "','" + Fun_SqlStr(Pinfan) + "'," + AuxID.ToString() + ",'" + Fun_SqlStr(BatchNo) + "'," + HCusID.ToString() + "," + BarCodeQty.ToString() + "," + HQty.ToString() + "," + HMinQty.ToString() + "," + HOrgID.ToString() + ",'"+ Fun_SqlStr(SourceQtyCtl) + "'", "h_p_Gy_BarCodeBill_AddCheck");

                    // A missing result stops the save at once. A first column of "1" means the row
                    // is rejected, and its HRemark is added to the combined message.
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
            // A new HInterID is taken on every save. It groups the labels of this run for Display,
            // for the print counter and for the stored rows.
            HInterID = Pub_Class.ClsPub.CreateBillID_Prod(ModName, ref Pub_Class.ClsPub.sExeReturnInfo);
            ClsGy_ORGANIZATIONS_View oSup = new ClsGy_ORGANIZATIONS_View();
            HOrgNumber = "";
            // If the name lookup fails, HOrgID keeps the value from an earlier lookup. It is -1
            // only before the first successful one, and that is the only case this check rejects.
            if (oSup.GetInfoByName(cmbHOrgID.Text))
            {
                HOrgID = oSup.omodel.HItemID;
                HOrgNumber = Pub_Class.ClsPub.isStrNull(oSup.omodel.HNumber);
            }

            if (HOrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return false;
            }

            // Moving focus off the grid makes a pending cell edit end first, so CellEndEdit
            // recomputes the box count before validation reads the row.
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


        //条码生成
        private void SaveBarCode()
        {
            #region 取得需要生成条码数量

            // The barcode grid is emptied first so that label rows are indexed from 0 and every
            // generation run starts a fresh list; a second run after a failure does not append to
            // the old labels.
            grdSub.Rows.Clear();

            int ItemLen = 6;
            int BarlenLen = 10;
            string TMNumberPre = "";
            string PinfanPre = "";
            double HSourceQty = 0;
            double HSourceMinQty = 0;
            int HQty = 0;
            int vQty = 0;
            string HWeiNo = "";
            int tmpNo = 0;
            int i = 0;
            int r = 0;
            string TMNumber = "";
            string tmpDate = "";
            DataSet DSWarCode;
            for (i = 0; i < grdMain.Rows.Count; i++)
            {
                {

                    // Rows without a material ID are skipped entirely and add no boxes to the
                    // running total.
                    if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                    {

                        string TMMaterID = ClsPub.isStrNull(grdMain.Rows[i].Cells[HMaterIDCol].Value);//物料ID
                        string TMBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);//批号
                        tmpDate = dtpHDate.Value.ToShortDateString();//日期
                        // The date part of the prefix comes from dtpHDate, not from the row date.
                        // The year keeps its last two digits; month and day are padded by
                        // prefixing "0" and keeping the last two characters, so 3 becomes "03" and
                        // 12 stays "12".
                        string TMpreYear = ClsPub.isDate(tmpDate).Year.ToString().Substring(2, 2);//年
                        string TMpreMonth = "0" + ClsPub.isDate(tmpDate).Month.ToString();//月
                        TMpreMonth = TMpreMonth.Substring(TMpreMonth.Length - 2, 2);
                        string TMpreDay = "0" + ClsPub.isDate(tmpDate).Day.ToString();//日
                        TMpreDay = TMpreDay.Substring(TMpreDay.Length - 2, 2);
                        // The prefix for 唯一条码 depends on the configured company name. One setting
                        // uses material ID + yymmdd, one puts the selected 工厂代码 in front, and all
                        // others put the organisation number in front. Each prefix gets its own
                        // serial sequence from h_p_WMS_GetMaxNo.
                        if (cmbHBarCodeType.Text == "唯一条码")
                        {
                            if (CampanyName == "ixbero")
                            {
                                TMNumberPre = TMMaterID + TMpreYear + TMpreMonth + TMpreDay;
                                DSWarCode = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + Fun_SqlStr(TMNumberPre) + "'", "h_p_WMS_GetMaxNo");

                                // Reads the first column of the first row. The procedure must
                                // always return a row, otherwise this indexing throws before any
                                // label is built.
                                tmpNo = Pub_Class.ClsPub.isInt(DSWarCode.Tables[0].Rows[0][0]);
                            }
                            else if (CampanyName == "altatia")
                            {
                                string ddd = "";
                                ddd = cmbHWorksNumber.Text;
                                // An empty 工厂代码 stops the whole run here, before any label is
                                // built.
                                if(ddd=="")
                                {
                                    MessageBox.Show("工厂代码不能为空！");
                                    return;
                                }
                                TMNumberPre = ddd + TMMaterID + TMpreYear + TMpreMonth + TMpreDay;

                                DSWarCode = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + Fun_SqlStr(TMNumberPre) + "'", "h_p_WMS_GetMaxNo");
                                tmpNo = Pub_Class.ClsPub.isInt(DSWarCode.Tables[0].Rows[0][0]);
                            }
 
                            else
                            {
                                TMNumberPre = HOrgNumber + TMMaterID + TMpreYear + TMpreMonth + TMpreDay;
                                DSWarCode = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + Fun_SqlStr(TMNumberPre) + "'", "h_p_WMS_GetMaxNo");
                                tmpNo = Pub_Class.ClsPub.isInt(DSWarCode.Tables[0].Rows[0][0]);
                            }
                        }
                        else if (cmbHBarCodeType.Text == "品种条码")
                        {
                            // For one configured company name, the variety code is the material ID
                            // and the tracking number (cell 56, HMTONoCol) joined by ";".
                            // Otherwise it is the organisation number followed by the material ID.
                            if(CampanyName=="zenlerel")
                            {
                                TMNumber = TMMaterID + ";" + ClsPub.isStrNull(grdMain.Rows[i].Cells[56].Value);
                            }
                            else
                            {
                                TMNumber = HOrgNumber + TMMaterID;
                            }
                            
                        }
                        else if (cmbHBarCodeType.Text == "批次条码")
                        {
                            // A batch code concatenates organisation number, material ID and batch
                            // number. An empty batch number gives the same code as 品种条码 for the
                            // second branch above.
                            TMNumber = HOrgNumber + TMMaterID + TMBatchNo;
                        }
                        else
                        {
                           MessageBox.Show("错误的条码类型，不能生成条码！");
                            return;
                        }

                        // Box count comes from HBQtyCol (cell 23), which RowCount fills as the
                        // quantity divided by the minimum pack, rounded up. A row with 0 boxes
                        // produces no labels.
                        HQty = HQty + Pub_Class.ClsPub.isInt(grdMain.Rows[i].Cells[23].Value);

                        HSourceMinQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[22].Value);
                        HSourceQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[21].Value);
                        // r restarts for each source row, so the box number written to
                        // HBarcodeNoCol counts 1, 2, 3 within one source row.
                        r = 0;
                        // One label row is produced per box. HQty is a running total of boxes
                        // across all source rows and vQty is the next free label index, so j keeps
                        // counting through grdSub across source rows. Example: rows with 3 and 2
                        // boxes fill label indexes 0-2 and then 3-4.
                        for (int j = vQty; j < HQty; j++)
                        {
                            // Splits the source quantity into full boxes, with whatever is left
                            // going to the last box. Example: quantity 25, minimum pack 10, 3
                            // boxes gives labels of 10 and 10, then 5 marked 尾数. Quantity 20, pack
                            // 10, 2 boxes gives 10 and 10 with no 尾数 mark, because the last
                            // remainder equals the pack.
                            if ((HSourceQty - HSourceMinQty) > 0)
                            {
                                HWeiNo = "";
                                HSourceQty = HSourceQty - HSourceMinQty;
                            }
                            else
                            {
                                if (HSourceQty == HSourceMinQty)
                                {
                                    HWeiNo = "";
                                }
                                else
                                {
                                    HWeiNo = "尾数";
                                }

                                // From here on HSourceMinQty holds the remainder, so the label
                                // quantity written below is the remainder rather than the pack
                                // size. Any further iterations for this row repeat the same
                                // remainder.
                                HSourceMinQty = HSourceQty;

                            }
                            // tmpNo starts from the stored maximum for the prefix and goes up once
                            // per label. It is padded to ItemLen (6) digits, so 7 becomes
                            // "000007".
                            tmpNo = tmpNo + 1;
                            string Barlen = tmpNo.ToString();
                            // Pads the serial with leading zeros until it has ItemLen characters.
                            // Serials longer than 6 digits are kept as they are, not cut.
                            for (; Barlen.Length < ItemLen; Barlen = "0" + Barlen) ;
                            // Only 唯一条码 gets a per-label serial. For 品种条码 and 批次条码, TMNumber is
                            // fixed per source row, so every label of that row carries the same
                            // code.
                            if (cmbHBarCodeType.Text == "唯一条码")
                            {
                                TMNumber = TMNumberPre + Barlen;
                            }


                            // The grid has AllowUserToAddRows false, so rows are added one at a
                            // time here as the label index outgrows the row count.
                            if (j + 1 > grdSub.Rows.Count)//自动生成数量不够时 自动增加
                            {
                                grdSub.RowCount = grdSub.RowCount + 1;
                            }

                            grdSub.Rows[j].Cells[HSno2Col].Value = ClsPub.isStrNull(j + 1);
                            // The code is checked per label, after the row has been added.
                            // Returning here leaves the labels already filled in grdSub, and
                            // nothing is written to the database.
                            if (TMNumber.Trim() == "")
                            {
                                MessageBox.Show("条形码不能为空，不能生成条码！");
                                return;
                            }
                            grdSub.Rows[j].Cells[HTMCol].Value = TMNumber;

                            grdSub.Rows[j].Cells[HMaterID2Col].Value = grdMain.Rows[i].Cells[6].Value;
                            grdSub.Rows[j].Cells[HMaterNumber2Col].Value = grdMain.Rows[i].Cells[7].Value;
                            grdSub.Rows[j].Cells[HMaterName2Col].Value = grdMain.Rows[i].Cells[8].Value;
                            grdSub.Rows[j].Cells[HMaterModel2Col].Value = grdMain.Rows[i].Cells[10].Value;
                            grdSub.Rows[j].Cells[HPinfan2Col].Value = grdMain.Rows[i].Cells[9].Value;
                            grdSub.Rows[j].Cells[HPinfanBarCode2Col].Value = grdMain.Rows[i].Cells[55].Value;
                            grdSub.Rows[j].Cells[HAuxPropID2Col].Value = grdMain.Rows[i].Cells[12].Value;
                            grdSub.Rows[j].Cells[HAuxPropNumber2Col].Value = grdMain.Rows[i].Cells[13].Value;
                            grdSub.Rows[j].Cells[HAuxPropName2Col].Value = grdMain.Rows[i].Cells[14].Value;
                            grdSub.Rows[j].Cells[HUnitID2Col].Value = grdMain.Rows[i].Cells[15].Value;
                            grdSub.Rows[j].Cells[HUnitNumber2Col].Value = grdMain.Rows[i].Cells[16].Value;
                            grdSub.Rows[j].Cells[HUnitName2Col].Value = grdMain.Rows[i].Cells[17].Value;
                            grdSub.Rows[j].Cells[HQty2Col].Value = HSourceMinQty;
                            grdSub.Rows[j].Cells[HBatchNo2Col].Value = grdMain.Rows[i].Cells[20].Value;
                            grdSub.Rows[j].Cells[HSourceInterID2Col].Value = grdMain.Rows[i].Cells[2].Value;
                            grdSub.Rows[j].Cells[HSourceEntryID2Col].Value = grdMain.Rows[i].Cells[3].Value;
                            grdSub.Rows[j].Cells[HSourceBillNo2Col].Value = grdMain.Rows[i].Cells[4].Value;
                            grdSub.Rows[j].Cells[HSourceBillType2Col].Value = grdMain.Rows[i].Cells[5].Value;
                            grdSub.Rows[j].Cells[HPrintCol].Value = "0";
                            grdSub.Rows[j].Cells[HWeiCol].Value = HWeiNo;
                            grdSub.Rows[j].Cells[HBarcodeNoCol].Value = r + 1;
                            grdSub.Rows[j].Cells[HBarcodeQtysCol].Value = grdMain.Rows[i].Cells[23].Value;

                            grdSub.Rows[j].Cells[HSupID2Col].Value = grdMain.Rows[i].Cells[32].Value;
                            grdSub.Rows[j].Cells[HSupNumber2Col].Value = grdMain.Rows[i].Cells[33].Value;
                            grdSub.Rows[j].Cells[HSupName2Col].Value = grdMain.Rows[i].Cells[34].Value;
                            grdSub.Rows[j].Cells[HDeptID2Col].Value = grdMain.Rows[i].Cells[24].Value;
                            grdSub.Rows[j].Cells[HDeptNumber2Col].Value = grdMain.Rows[i].Cells[25].Value;
                            grdSub.Rows[j].Cells[HDeptName2Col].Value = grdMain.Rows[i].Cells[26].Value;
                            grdSub.Rows[j].Cells[HRemark2Col].Value = grdMain.Rows[i].Cells[54].Value;
                            grdSub.Rows[j].Cells[HDate2Col].Value = grdMain.Rows[i].Cells[30].Value;
                            grdSub.Rows[j].Cells[HShowDate2Col].Value = grdMain.Rows[i].Cells[57].Value;

                            grdSub.Rows[j].Cells[HWhID2Col].Value = grdMain.Rows[i].Cells[47].Value;
                            grdSub.Rows[j].Cells[HWhNumber2Col].Value = grdMain.Rows[i].Cells[48].Value;
                            grdSub.Rows[j].Cells[HWhName2Col].Value = grdMain.Rows[i].Cells[49].Value;
                            grdSub.Rows[j].Cells[HSPID2Col].Value = grdMain.Rows[i].Cells[50].Value;
                            grdSub.Rows[j].Cells[HSPNumber2Col].Value = grdMain.Rows[i].Cells[51].Value;
                            grdSub.Rows[j].Cells[HSPName2Col].Value = grdMain.Rows[i].Cells[52].Value;

                            grdSub.Rows[j].Cells[HMTONo2Col].Value = grdMain.Rows[i].Cells[56].Value;

                            grdSub.Rows[j].Cells[HCusID2Col].Value = grdMain.Rows[i].Cells[35].Value;
                            grdSub.Rows[j].Cells[HCusNumber2Col].Value = grdMain.Rows[i].Cells[36].Value;
                            grdSub.Rows[j].Cells[HCusName2Col].Value = grdMain.Rows[i].Cells[37].Value;
                            grdSub.Rows[j].Cells[HCusType2Col].Value = grdMain.Rows[i].Cells[38].Value;

                            grdSub.Rows[j].Cells[HSourceID2Col].Value = grdMain.Rows[i].Cells[27].Value;
                            grdSub.Rows[j].Cells[HSourceNumber2Col].Value = grdMain.Rows[i].Cells[28].Value;
                            grdSub.Rows[j].Cells[HSourceName2Col].Value = grdMain.Rows[i].Cells[29].Value;
                            grdSub.Rows[j].Cells[HEndDate2Col].Value = grdMain.Rows[i].Cells[31].Value;
                            grdSub.Rows[j].Cells[HSeOrderBillNo2Col].Value = grdMain.Rows[i].Cells[46].Value;

                            grdSub.Rows[j].Cells[HInnerBillNo2Col].Value = grdMain.Rows[i].Cells[58].Value;
                            grdSub.Rows[j].Cells[HMaker2Col].Value = grdMain.Rows[i].Cells[59].Value;
                            vQty++;

                            r++;

                            // Records the new maximum serial for the prefix once per label. This
                            // happens before BeginTran below, so a rollback of the inserts does
                            // not undo it.
                            oCn.RunProc("exec h_p_WMS_SetMaxNo '" + Fun_SqlStr(TMNumberPre) + "'");

                        }
                    }
                }

            }

            #endregion
            #region 条码存储

            string  oBarCode = "";
            string  oBarCodeType = "";
            string  oBarCodeFlag = "";
            long  oMaterID = 0;
            long oUnitID = 0;
            double  oQty = 0;
            string  oBatchNo = "";
            long oSupID = 0;
            long oWGroupID = 0;
            int oPrintQty = 0;//打印次数
            double  oinitQty = 0;
            long  oRelationICMOInterID = 0;
            long  oRelationEntryID = 0;
            string  oRelationBillNo = "";
            string  oRelationBillType = "";
            double  oQtyMax = 0;
            long oDeptID = 0;
            long  oWhID = 0;
            long  oSPID = 0;
            string  oRemark = "";
            string  oMaterName = "";
            string  oMaterStandard = "";
            string  oPinfan = "";
            long oAuxPropID = 0;
            long  oCusID = 0;
            string  oCusType = "";
            DateTime  oEndDate ;	
            string  oWorkLineName = "";
            string  oMTONo = "";
            string oInnerBillNo = "";
            string oSeOrderBillNo = "";//销售订单号


            #endregion
            // All label inserts run in one transaction, so either every label row is stored or
            // none is. On failure, the label grid is emptied so that the unsaved labels cannot be
            // printed.
            try
            {
                oCn.BeginTran();
                #region
                for (i = 0; i < grdSub.Rows.Count; i++)
                {
                    // Label rows without a material ID are not stored.
                    if (ClsPub.isLong(grdSub.Rows[i].Cells[HMaterID2Col].Value) != 0)
                    {
           
                            oBarCodeFlag = ClsPub.isStrNull(grdSub.Rows[i].Cells[HWeiCol].Value);
                            oBarCode = ClsPub.isStrNull(grdSub.Rows[i].Cells[HTMCol].Value);
                            oBarCodeType = ClsPub.isStrNull(cmbHBarCodeType.Text);
                            oMaterID = ClsPub.isLong(grdSub.Rows[i].Cells[HMaterID2Col].Value);
                            oAuxPropID = ClsPub.isLong(grdSub.Rows[i].Cells[HAuxPropID2Col].Value);
                            oUnitID = ClsPub.isLong(grdSub.Rows[i].Cells[HUnitID2Col].Value);
                            oQty = ClsPub.isDoule(grdSub.Rows[i].Cells[HQty2Col].Value);
                            oBatchNo = ClsPub.isStrNull(grdSub.Rows[i].Cells[HBatchNo2Col].Value);
                            oRelationICMOInterID = ClsPub.isLong(grdSub.Rows[i].Cells[HSourceInterID2Col].Value);
                            oRelationEntryID = ClsPub.isLong(grdSub.Rows[i].Cells[HSourceEntryID2Col].Value);
                            oRelationBillNo = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSourceBillNo2Col].Value);
                            oRelationBillType = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSourceBillType2Col].Value);
                            // Total box count and box number are stored through isLong, so
                            // fractional values are cut off before they reach the table.
                            oinitQty = ClsPub.isLong(grdSub.Rows[i].Cells[HBarcodeQtysCol].Value);
                            oQtyMax = ClsPub.isLong(grdSub.Rows[i].Cells[HBarcodeNoCol].Value);
                            oSupID = ClsPub.isLong(grdSub.Rows[i].Cells[HSupID2Col].Value);
                            oDeptID = ClsPub.isLong(grdSub.Rows[i].Cells[HDeptID2Col].Value);
                            oWhID = ClsPub.isLong(grdSub.Rows[i].Cells[HWhID2Col].Value);
                            oSPID = ClsPub.isLong(grdSub.Rows[i].Cells[HSPID2Col].Value);
                            oRemark = ClsPub.isStrNull(grdSub.Rows[i].Cells[HRemark2Col].Value);
                            oMaterName = ClsPub.isStrNull(grdSub.Rows[i].Cells[HMaterName2Col].Value);
                            oMaterStandard = ClsPub.isStrNull(grdSub.Rows[i].Cells[HMaterModel2Col].Value);
                            oPinfan = ClsPub.isStrNull(grdSub.Rows[i].Cells[HPinfan2Col].Value);
                            oMTONo = ClsPub.isStrNull(grdSub.Rows[i].Cells[HMTONo2Col].Value);
                            oCusID = ClsPub.isLong(grdSub.Rows[i].Cells[HCusID2Col].Value);
                            oCusType = ClsPub.isStrNull(grdSub.Rows[i].Cells[HCusType2Col].Value);
                            oEndDate = ClsPub.isDate(grdSub.Rows[i].Cells[HEndDate2Col].Value);
                            oWorkLineName = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSourceName2Col].Value);
                            oSeOrderBillNo = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSeOrderBillNo2Col].Value);
                            oInnerBillNo = ClsPub.isStrNull(grdSub.Rows[i].Cells[HInnerBillNo2Col].Value);

                           
                            // Column mapping to note: HinitQty receives the label quantity,
                            // HEndQty receives the 尾数 flag text, HBarcodeQtys receives the total
                            // boxes of the source row, and HBarcodeNo receives the box number.
                            // HSTOCKORGID and HOWNERID both take HOrgID. Every label of one run
                            // shares HInterID, which Display and ReportPrintEnd filter on.
                            oCn.RunProc("insert into Gy_BarCodeBill (HBarCode,HBarCodeType,HMaterID,HUnitID,HQty,HBatchNo,HSupID,HGroupID,HMaker,HMakeDate,HPrintQty,HinitQty,HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType,HEndQty ,HBarcodeQtys,HBarcodeNo,HDeptID,HWhID,HSPID,HRemark ,HCusID,HCusType,HEndDate,HWorkLineName,HBarCodeDate ,HSTOCKORGID,HOWNERID,HSeOrderBillNo,HInterID ,HMaterName,HMaterModel,HPinfan,HAuxPropID,HMTONo,HInnerBillNo ) values ('" + Fun_SqlStr(oBarCode) + "','" + Fun_SqlStr(oBarCodeType) + "'," + oMaterID.ToString() + "," + oUnitID.ToString() + "," + oQty.ToString() + ",'" + Fun_SqlStr(oBatchNo) + "'," + oSupID.ToString() + "," + oWGroupID.ToString() + ",'" + Fun_SqlStr(Pub_Class.ClsPub.CurUserName) + "',getdate()," + oPrintQty.ToString() + "," + oQty.ToString() + ", " + oRelationICMOInterID.ToString() + "," + oRelationEntryID.ToString() + ",'" + Fun_SqlStr(oRelationBillNo) + "','" + Fun_SqlStr(oRelationBillType) + "','" + Fun_SqlStr(oBarCodeFlag) + "', " + oinitQty.ToString() + "," + oQtyMax.ToString() + "," + oDeptID.ToString() + "," + oWhID.ToString() + "," + oSPID.ToString() + ",'" + Fun_SqlStr(oRemark) + "', " + oCusID.ToString() + ",'" + Fun_SqlStr(oCusType) + "','" + oEndDate.ToShortDateString() + "','" + Fun_SqlStr(oWorkLineName) + "','" + Fun_SqlStr(tmpDate) + "', " + HOrgID.ToString() + "," + HOrgID.ToString()+",'"+ Fun_SqlStr(oSeOrderBillNo) +"',"+HInterID.ToString()+",'"+ Fun_SqlStr(oMaterName) +"','"+ Fun_SqlStr(oMaterStandard) +"','"+ Fun_SqlStr(oPinfan) +"',"+oAuxPropID.ToString() +",'"+ Fun_SqlStr(oMTONo) +"','"+ Fun_SqlStr(oInnerBillNo) +"')");
                       

                    }
                }
                oCn.Commit();
                #endregion
                MessageBox.Show("条码生成完毕！");
                this.tabControl1.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                oCn.RollBack();
                MessageBox.Show("条码生成失败！" + ex.Message);
                grdSub.RowCount = 0;
            }


        }

        private static string Fun_SqlStr(string sValue)
        {//写入SQL语句的字符串转义单引号
            // Every string placed inside a quoted SQL literal in this form goes through here.
            // Doubling the quote keeps a value such as O'Neil from ending the literal early (it
            // becomes O''Neil). Null becomes an empty string, so callers never concatenate null.
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        #endregion





        /// <summary>
        /// Column counts (60 main, 57 labels) must match the highest column constant plus one
        /// (HMakerCol 59, HMaker2Col 56), or setting their headers throws.
        /// </summary>
        private void initGrid()
        {
            grdMain.RowCount = 0;
            grdSub.RowCount = 0;
            grdMain.ColumnCount = 60;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HMainIDCol].HeaderText = "源单主ID";
            grdMain.Columns[HSubIDCol].HeaderText = "源单子ID";
            grdMain.Columns[HBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HBillTypeCol].HeaderText = "单据类型";
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HModelCol].HeaderText = "自定义规格";
            grdMain.Columns[HPinfanCol].HeaderText = "品番";
            grdMain.Columns[HPinfanBarCodeCol].HeaderText = "HPinfanBarCode";
            grdMain.Columns[HAuxPropIDCol].HeaderText = "辅助属性ID";
            grdMain.Columns[HAuxPropNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[HAuxPropNameCol].HeaderText = "辅助属性名称";
            grdMain.Columns[HUnitIDCol].HeaderText = "计量单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位名称";
            grdMain.Columns[HBarCodeTypeCol].HeaderText = "条码类型";
            grdMain.Columns[HBatchManagerCol].HeaderText = "是否启用批次";
            grdMain.Columns[HBatchNoCol].HeaderText = "批号";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Columns[HMinQtyCol].HeaderText = "最小包装数";
            grdMain.Columns[HBQtyCol].HeaderText = "箱数";
            grdMain.Columns[HSupIDCol].HeaderText = "供应商ID";
            grdMain.Columns[HSupNumberCol].HeaderText = "供应商代码";
            grdMain.Columns[HSupNameCol].HeaderText = "供应商";
            grdMain.Columns[HDeptIDCol].HeaderText = "车间ID";
            grdMain.Columns[HDeptNumberCol].HeaderText = "车间代码";
            grdMain.Columns[HDeptNameCol].HeaderText = "车间";
            grdMain.Columns[HWhIDCol].HeaderText = "仓库ID";
            grdMain.Columns[HWhNumberCol].HeaderText = "仓库代码";
            grdMain.Columns[HWhNameCol].HeaderText = "仓库";
            grdMain.Columns[HSPIDCol].HeaderText = "仓位ID";
            grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
            grdMain.Columns[HSPNameCol].HeaderText = "仓位";
            grdMain.Columns[HInstructNoCol].HeaderText = "指令单号";
            grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            grdMain.Columns[HDateCol].HeaderText = "进料日期";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HMTONoCol].HeaderText = "计划跟踪号";
            grdMain.Columns[HCusIDCol].HeaderText = "客户ID";
            grdMain.Columns[HCusNumberCol].HeaderText = "客户代码";
            grdMain.Columns[HCusNameCol].HeaderText = "客户";
            grdMain.Columns[HCusTypeCol].HeaderText = "客户型号";
            grdMain.Columns[HEndDateCol].HeaderText = "计划完工日期";
            grdMain.Columns[HSourceIDCol].HeaderText = "生产线ID";
            grdMain.Columns[HSourceNumberCol].HeaderText = "生产线代码";
            grdMain.Columns[HSourceNameCol].HeaderText = "生产线";
            grdMain.Columns[HShowDateCol].HeaderText = "日期";
            grdMain.Columns[HInnerBillNoCol].HeaderText = "内部采购订单号";
            grdMain.Columns[HMakerCol].HeaderText = "制单人";
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            #region 隐藏列
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMainIDCol].Visible = false;
            grdMain.Columns[HSubIDCol].Visible = false;
            grdMain.Columns[HBillTypeCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HModelCol].Visible = false;
            grdMain.Columns[HAuxPropIDCol].Visible = false;
            grdMain.Columns[HAuxPropNumberCol].Visible = false;
            grdMain.Columns[HAuxPropNameCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HinitQtyCol].Visible = false;
            grdMain.Columns[HSupIDCol].Visible = false;
            grdMain.Columns[HSupNumberCol].Visible = false;
            grdMain.Columns[HSupNameCol].Visible = false;
            grdMain.Columns[HDeptIDCol].Visible = false;
            grdMain.Columns[HDeptNumberCol].Visible = false;
            grdMain.Columns[HDeptNameCol].Visible = false;
            grdMain.Columns[HWhIDCol].Visible = false;
            grdMain.Columns[HWhNumberCol].Visible = false;
            grdMain.Columns[HWhNameCol].Visible = false;
            grdMain.Columns[HSPIDCol].Visible = false;
            grdMain.Columns[HSPNumberCol].Visible = false;
            grdMain.Columns[HSPNameCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillNoCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HInstructIDCol].Visible = false;
            grdMain.Columns[HInstructNoCol].Visible = false;
            grdMain.Columns[HSeOrderBillIDCol].Visible = false;
            grdMain.Columns[HSeOrderBillNoCol].Visible = false;
            grdMain.Columns[HBarCodeTypeCol].Visible = false;
            grdMain.Columns[HBatchManagerCol].Visible = false;
            grdMain.Columns[HPinfanCol].Visible = false;
            grdMain.Columns[HPinfanBarCodeCol].Visible = false;
            grdMain.Columns[HCusIDCol].Visible = false;
            grdMain.Columns[HCusTypeCol].Visible = false;
            grdMain.Columns[HEndDateCol].Visible = false;
            grdMain.Columns[HSourceIDCol].Visible = false;
            grdMain.Columns[HSourceNumberCol].Visible = false;
            grdMain.Columns[HSourceNameCol].Visible = false;
            #endregion

            // Lists the columns passed to initGridLast as the width string; HQtyCol is passed as
            // the count string for the sum row.
            string oColWidth = HQtyCol.ToString() + "," + HMinQtyCol.ToString() + "," + HMaterNumberCol.ToString() + "," + HAuxPropNumberCol.ToString() + "," + HUnitNumberCol.ToString() + "," + HSeOrderBillNoCol.ToString() + "," + HBatchNoCol.ToString() + "," + HCusNumberCol.ToString() + "," + HRemarkCol.ToString();
            string oColCount = HQtyCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(oColWidth, oColCount, oSumGrid);



            grdSub.ColumnCount = 57;
            DBUtility.Xt_BaseBillFun.initGridFst(grdSub, this.Name);
            grdSub.Columns[HSelectCol].HeaderText = "选择";
            grdSub.Columns[HTMCol].HeaderText = "条码编号";
            grdSub.Columns[HBarCodeType2Col].HeaderText = "条码类型";
            grdSub.Columns[HSno2Col].HeaderText = "序号";
            grdSub.Columns[HMaterID2Col].HeaderText = "物料ID";
            grdSub.Columns[HMaterNumber2Col].HeaderText = "物料代码";
            grdSub.Columns[HMaterName2Col].HeaderText = "物料名称";
            grdSub.Columns[HMaterModel2Col].HeaderText = "规格型号";
            grdSub.Columns[HModel2Col].HeaderText = "自定义规格";
            grdSub.Columns[HAuxPropID2Col].HeaderText = "辅助属性ID";
            grdSub.Columns[HAuxPropNumber2Col].HeaderText = "辅助属性代码";
            grdSub.Columns[HAuxPropName2Col].HeaderText = "辅助属性";
            grdSub.Columns[HPinfan2Col].HeaderText = "品番";
            grdSub.Columns[HPinfanBarCode2Col].HeaderText = "HPinfanBarCode";
            grdSub.Columns[HBatchNo2Col].HeaderText = "批号";
            grdSub.Columns[HUnitID2Col].HeaderText = "计量单位ID";
            grdSub.Columns[HUnitNumber2Col].HeaderText = "计量单位代码";
            grdSub.Columns[HUnitName2Col].HeaderText = "计量单位";
            grdSub.Columns[HQty2Col].HeaderText = "数量";
            grdSub.Columns[HWeiCol].HeaderText = "尾数";
            grdSub.Columns[HPrintCol].HeaderText = "打印次数";
            grdSub.Columns[HSourceInterID2Col].HeaderText = "源单主ID";
            grdSub.Columns[HSourceEntryID2Col].HeaderText = "源单子ID";
            grdSub.Columns[HSourceBillNo2Col].HeaderText = "源单单号";
            grdSub.Columns[HSourceBillType2Col].HeaderText = "源单类型";
            grdSub.Columns[HSeOrderBillNo2Col].HeaderText = "销售订单号";
            grdSub.Columns[HBarcodeNoCol].HeaderText = "托号";
            grdSub.Columns[HBarcodeQtysCol].HeaderText = "总托数";
            grdSub.Columns[HSupID2Col].HeaderText = "供应商ID";
            grdSub.Columns[HSupNumber2Col].HeaderText = "供应商代码";
            grdSub.Columns[HSupName2Col].HeaderText = "供应商";
            grdSub.Columns[HDeptID2Col].HeaderText = "车间ID";
            grdSub.Columns[HDeptNumber2Col].HeaderText = "车间代码";
            grdSub.Columns[HDeptName2Col].HeaderText = "车间";
            grdSub.Columns[HWhID2Col].HeaderText = "仓库ID";
            grdSub.Columns[HWhNumber2Col].HeaderText = "仓库代码";
            grdSub.Columns[HWhName2Col].HeaderText = "仓库";
            grdSub.Columns[HSPID2Col].HeaderText = "仓位ID";
            grdSub.Columns[HSPNumber2Col].HeaderText = "仓位代码";
            grdSub.Columns[HSPName2Col].HeaderText = "仓位";
            grdSub.Columns[HInstructNo2Col].HeaderText = "指令单号";
            grdSub.Columns[HDate2Col].HeaderText = "进料日期";
            grdSub.Columns[HRemark2Col].HeaderText = "备注";
            grdSub.Columns[HMTONo2Col].HeaderText = "计划跟踪号";
            grdSub.Columns[HCusID2Col].HeaderText = "客户ID";
            grdSub.Columns[HCusNumber2Col].HeaderText = "客户代码";
            grdSub.Columns[HCusName2Col].HeaderText = "客户";
            grdSub.Columns[HCusType2Col].HeaderText = "客户型号";
            grdSub.Columns[HEndDate2Col].HeaderText = "计划完工日期";
            grdSub.Columns[HSourceID2Col].HeaderText = "生产线ID";
            grdSub.Columns[HSourceNumber2Col].HeaderText = "生产线代码";
            grdSub.Columns[HSourceName2Col].HeaderText = "生产线";
            grdSub.Columns[HShowDate2Col].HeaderText = "日期";
            grdSub.Columns[HInnerBillNo2Col].HeaderText = "内部采购订单号";
            grdSub.Columns[HMaker2Col].HeaderText = "制单人";
            #region 隐藏列
            grdSub.Columns[HMaterID2Col].Visible = false;
            grdSub.Columns[HModel2Col].Visible = false;
            grdSub.Columns[HAuxPropID2Col].Visible = false;
            grdSub.Columns[HAuxPropNumber2Col].Visible = false;
            grdSub.Columns[HAuxPropName2Col].Visible = false;
            grdSub.Columns[HUnitID2Col].Visible = false;
            grdSub.Columns[HPrintCol].Visible = false;
            grdSub.Columns[HSourceInterID2Col].Visible = false;
            grdSub.Columns[HSourceEntryID2Col].Visible = false;
            grdSub.Columns[HSourceBillType2Col].Visible = false;
            grdSub.Columns[HDeptID2Col].Visible = false;
            grdSub.Columns[HDeptNumber2Col].Visible = false;
            grdSub.Columns[HDeptName2Col].Visible = false;
            grdSub.Columns[HBarCodeType2Col].Visible = false;
            grdSub.Columns[HWeiCol].Visible = false;
            grdSub.Columns[HBarcodeNoCol].Visible = false;
            grdSub.Columns[HBarcodeQtysCol].Visible = false;

            grdSub.Columns[HSupID2Col].Visible = false;
            grdSub.Columns[HSupNumber2Col].Visible = false;
            grdSub.Columns[HSupName2Col].Visible = false;
            grdSub.Columns[HWhID2Col].Visible = false;
            grdSub.Columns[HWhNumber2Col].Visible = false;
            grdSub.Columns[HWhName2Col].Visible = false;
            grdSub.Columns[HSPID2Col].Visible = false;
            grdSub.Columns[HSPNumber2Col].Visible = false;
            grdSub.Columns[HSPName2Col].Visible = false;
            grdSub.Columns[HInstructID2Col].Visible = false;
            grdSub.Columns[HInstructNo2Col].Visible = false;
            grdSub.Columns[HSeOrderBillID2Col].Visible = false;
            grdSub.Columns[HPinfan2Col].Visible = false;
            grdSub.Columns[HPinfanBarCode2Col].Visible = false;
            grdSub.Columns[HCusID2Col].Visible = false;
            grdSub.Columns[HCusType2Col].Visible = false;
            grdSub.Columns[HEndDate2Col].Visible = false;
            grdSub.Columns[HSourceID2Col].Visible = false;
            grdSub.Columns[HSourceNumber2Col].Visible = false;
            grdSub.Columns[HSourceName2Col].Visible = false;
            #endregion

            // Saved layouts are applied after headers and visibility are set, so the saved
            // settings take precedence.
            DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);
            DBUtility.Xt_BaseBillFun.GetGrid(grdSub, this.Name + "grdSub");
            grdSub.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


            DBUtility.Xt_BaseBillFun.initGridList(grdList, this.Name + "grdList");

        }
        /// <summary>
        /// Box count = quantity / minimum pack, rounded up. Example: 25 / 10 = 2.5, which becomes 3
        /// boxes. A minimum pack of 0 gives 0 boxes, so such a row produces no labels. sTag other
        /// than 0 does nothing.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)
            {
                double b=0;
                if (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMinQtyCol].Value) == 0)
                {
                    b = 0;
                }
                else
                {
                    b = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value) / ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMinQtyCol].Value);
                }
                b =Math.Ceiling(b);
                grdMain.Rows[sRow].Cells[HBQtyCol].Value = b;
                
            }
            else
            {
            }
        }
        #region 检验
        #region 表体检验
        /// <summary>
        /// Material number and unit ID cells return false. Any other cell marks column 0 of its row
        /// with "*" and clears the sum grid edit flag.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int row = oCell.Row;
            int col = oCell.Col;

            if (col == HMaterNumberCol)
            {//物料代码
                return false;
            }
            if (col == HUnitIDCol)
            {
                return false;
            }
            grdMain.Rows[row].Cells[0].Value = "*";
            oSumGrid.EditStatus = false;

            return true;
        }
        /// <summary>
        /// A row counts as empty when it has no material ID.
        /// </summary>
        private bool IsNullRow(int Row)
        {//判断一行数据是否为空数据 true 为空数据，false 为有效数据
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();

            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }

            return true;

        }
        #endregion
        #endregion

        #region 表格事件
        #region 表格按键处理

        #region 表格支持的按键
        /// <summary>
        /// Handles keys typed in a grid editor. An organisation must resolve first because material
        /// lookups are filtered by HUSEORGID. Nothing happens unless grdStatus is on, that is, in
        /// Add or Edit status.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DataSet DS2 = new DataSet();
            long OrgItemID = 0;
            long GroupItemID = 0;
            long OrgID = -1;
            string tmpStr = "";
            ClsGy_ORGANIZATIONS_View oSup = new ClsGy_ORGANIZATIONS_View();
            if (oSup.GetInfoByName(cmbHOrgID.Text))
            {
                OrgID = oSup.omodel.HItemID;
            }
            if (OrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return;
            }


            ClsIF_Material_View oView = new ClsIF_Material_View();
            ClsIF_Unit_View oViewUnit = new ClsIF_Unit_View();
            if (!grdStatus)
                return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {

                // 118 is the key value of F7, and 117 below is F6.
                case 118:// F7 全局定义帮助键
                    switch (sCol)
                    {
                        case HMaterNumberCol:

                            oView.WherePart = "";
                            tmpStr = " and HUSEORGID = " + OrgID.ToString();
                            // When a material is picked, its default minimum pack and unit are
                            // copied in and both date columns are set to dtpHDate. A failed pick
                            // clears the material, its pack and its unit, so a stale pack cannot
                            // remain.
                            if (oView.RefreshViewForBig(tmpStr))
                            {
                                if (oView.GetInfoByID(oView.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HMaterIDCol].Value = oView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = oView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HMaterNameCol].Value = oView.omodel.HName;
                                    grdMain.Rows[sRow].Cells[HMaterModelCol].Value = oView.omodel.HModel;
                                    grdMain.Rows[sRow].Cells[HMinQtyCol].Value = oView.omodel.HQtyMin;
                                    grdMain.Rows[sRow].Cells[HDateCol].Value = dtpHDate.Value.ToShortDateString();
                                    grdMain.Rows[sRow].Cells[HShowDateCol].Value = dtpHDate.Value.ToShortDateString();

                                    if (oViewUnit.GetInfoByID(oView.omodel.HUnitID))
                                    {//取单位档案信息
                                        grdMain.Rows[sRow].Cells[HUnitIDCol].Value = oViewUnit.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = oViewUnit.omodel.HNumber;
                                        grdMain.Rows[sRow].Cells[HUnitNameCol].Value = oViewUnit.omodel.HName;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                                        grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                                    }
                                    oEdit.Text = oView.omodel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HMinQtyCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMinQtyCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                            }

                            break;
                        case HUnitNumberCol://计量单位
                            oViewUnit.WherePart = "";
                            if (oViewUnit.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = oViewUnit.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = oViewUnit.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = oViewUnit.oModel.HName;
                                // The unit picker writes to the shared EditingControl, while the
                                // other pickers write to the oEdit passed in.
                                EditingControl.Text = oViewUnit.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                            }

 
                            break;

                        case HDeptNumberCol://部门
                            BLL.ClsBaseSelect_InterFace.SetGridByDept(grdMain, sRow, HDeptIDCol, HDeptNumberCol, HDeptNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HDeptNumberCol].Value);
                            break;

                        case HCusNumberCol://客户
                            BLL.ClsBaseSelect_InterFace.SetGridByCus(grdMain, sRow, HCusIDCol, HCusNumberCol, HCusNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HCusNumberCol].Value);
                            break;

                        case HDateCol://日期
                            BLL.ClsPub_BLL.Sub_SelectDate(grdMain, sRow, HDateCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HDateCol].Value);
                            break;
                    }

                    bc.Enabled = true;
                    break;


                case 117://F6


                    int i = sCol;

                    break;
            }

        }
        #endregion

        #endregion
        #endregion


        //选源单
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            #region 获取组织ID
            ClsGy_ORGANIZATIONS_View oView = new ClsGy_ORGANIZATIONS_View();
            if (oView.GetInfoByName(cmbHOrgID.Text))
            {
                HOrgID = oView.omodel.HItemID;
            }
            if (HOrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return;
            }
            #endregion

            // Each type reads the organisation from the combo first; a failed lookup aborts the
            // selection. Most lists are filtered by HOrgID. The lists for 采购入库单, 倒箱单 and 退货通知单 get
            // no filter. 采购入库单 and 倒箱单 are not offered in cmbSourceBillType.
            if (cmbSourceBillType.Text.Trim() == "生产订单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IFCLD_ICMOList oSelect = new Cls_S_IFCLD_ICMOList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }
            if (cmbSourceBillType.Text.Trim() == "生产汇报单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IF_ICMOReportBillList oSelect = new Cls_S_IF_ICMOReportBillList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }
            if (cmbSourceBillType.Text.Trim() == "收料通知单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IF_POInStockBillList oSelect = new Cls_S_IF_POInStockBillList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }
            if (cmbSourceBillType.Text.Trim() == "采购订单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IF_POOrderBillList oSelect = new Cls_S_IF_POOrderBillList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }
            if (cmbSourceBillType.Text.Trim() == "委外订单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IF_EntrustOrderBillList oSelect = new Cls_S_IF_EntrustOrderBillList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }

            if (cmbSourceBillType.Text.Trim() == "采购入库单")
            {
                string sWhere = "";
                Cls_S_IF_POStockInBillList oSelect = new Cls_S_IF_POStockInBillList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }
            if (cmbSourceBillType.Text.Trim() == "倒箱单")
            {
                string sWhere = "";
                Cls_S_IF_ChangeBoxBillList oSelect = new Cls_S_IF_ChangeBoxBillList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }
            if (cmbSourceBillType.Text.Trim() == "退货通知单")
            {
                string sWhere = "";
                Cls_S_IF_SeOutStockBackBillList oSelect = new Cls_S_IF_SeOutStockBackBillList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }

            if (cmbSourceBillType.Text.Trim() == "其他入库单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IF_OtherInBillList oSelect = new Cls_S_IF_OtherInBillList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }
            if (cmbSourceBillType.Text.Trim() == "直接调拨单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IF_MoveStockBillList oSelect = new Cls_S_IF_MoveStockBillList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }
            if (cmbSourceBillType.Text.Trim() == "采购退料单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IF_POStockInBackBillList oSelect = new Cls_S_IF_POStockInBackBillList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }
            if (cmbSourceBillType.Text.Trim() == "生产退料单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IF_MateOutBackBillList oSelect = new Cls_S_IF_MateOutBackBillList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }
            if (cmbSourceBillType.Text.Trim() == "组装拆卸单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IF_PackageDismantleBillList oSelect = new Cls_S_IF_PackageDismantleBillList();
                if (oSelect.Refresh(sWhere))
                {
                    FillSelectData(oSelect.oBillSelectColl);
                }
            }
        }


        /// <summary>
        /// Rebuilds the material grid from the chosen source lines. Changelock stays on during the
        /// fill so that the sum row is not recalculated for each cell, and it is released and
        /// refreshed once at the end.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            this.oSumGrid.Changelock = true;
            initGrid();
            DataSet DS;
            int i = -1;
            // The list value BillType chooses the view queried and the fill routine; each line is
            // looked up by its main and sub ID. i goes up for every entry in the list, whatever
            // its type.
            foreach (BillSelect ODetail in oList)
            {
                i = i + 1;
                if (ODetail.BillType == "3710")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IFCLD_ICMOList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IFCLD_ICMOList");
                    Sub_WriteInForm(DS.Tables[0], i);
                }
                if (ODetail.BillType == "3711")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IF_ICMOReportList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IF_ICMOReportList");
                    Sub_WriteInForm1(DS.Tables[0], i);
                }
                if (ODetail.BillType == "1103")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IF_POInStockList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IF_POInStockList");
                    Sub_WriteInForm1(DS.Tables[0], i);
                }
                if (ODetail.BillType == "1102")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IF_POOrderList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IF_POOrderList");
                    Sub_WriteInForm1(DS.Tables[0], i);
                }
                if (ODetail.BillType == "1601")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IF_EntrustOrderList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IF_EntrustOrderList");
                    Sub_WriteInForm1(DS.Tables[0], i);
                }
                if (ODetail.BillType == "1201")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IF_POStockInList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IF_POStockInList");
                    Sub_WriteInForm1(DS.Tables[0], i);
                }
                if (ODetail.BillType == "1240")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IF_ChangeBoxList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IF_ChangeBoxList");
                    Sub_WriteInForm3(DS.Tables[0], i);
                }
                if (ODetail.BillType == "1403")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IF_SeOutStockBackList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IF_SeOutStockBackList");
                    Sub_WriteInForm1(DS.Tables[0], i);
                }
                if (ODetail.BillType == "1203")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IF_OtherInList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IF_OtherInList");
                    Sub_WriteInForm1(DS.Tables[0], i);
                }
                if (ODetail.BillType == "1207")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IF_MoveStockList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IF_MoveStockList");
                    Sub_WriteInForm1(DS.Tables[0], i);
                }
                if (ODetail.BillType == "1239")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IF_POStockInBackList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IF_POStockInBackList");
                    Sub_WriteInForm1(DS.Tables[0], i);
                }
                if (ODetail.BillType == "1244")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IF_MateOutBackList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IF_MateOutBackList");
                    Sub_WriteInForm1(DS.Tables[0], i);
                }
                if (ODetail.BillType == "1255")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    DS = oCn.RunProcReturn("select * from h_v_IF_PackageDismantleList where hmainid=" + ODetail.BillMainID.ToString() + " and hsubid=" + ODetail.BillSubID.ToString(), "h_v_IF_PackageDismantleList");
                    Sub_WriteInForm1(DS.Tables[0], i);
                }
                //剩余库存
                if (ODetail.BillType == "JSKC")
                {
                    grdMain.Rows.Add();
                    // Lets the UI process pending messages between the stock lookups.
                    Application.DoEvents();
                    DS = oCn.RunProcReturn("select * from h_v_KF_ICInventoryList_IF where hmaterid=" + ODetail.BillMainID.ToString() + " and hwhid=" + ODetail.BillSubID.ToString() + " and hspid=" + ODetail.SPID.ToString() + " and 批次='" + Fun_SqlStr(ODetail.BatchNo) + "' and 计划跟踪号='" + Fun_SqlStr(ODetail.BillNo) + "'", "h_v_KF_ICInventoryList_IF");
                    Sub_WriteInForm2(DS.Tables[0], i);
                }




            }

                oSumGrid.Changelock = false;
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }

        /// <summary>
        /// Fills one material row from the first row of the looked-up table. This variant also
        /// takes supplier, customer, production line and planned finish date. HinitQtyCol keeps the
        /// quantity still without barcodes as first loaded, while HQtyCol stays editable.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable,int i)
        {

            #region
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["未生成条码数量"]);

            grdMain.Rows[i].Cells[HinitQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["未生成条码数量"]);
            grdMain.Rows[i].Cells[HMainIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSubIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HDateCol].Value = oTable.Rows[0]["日期"].ToString();
            grdMain.Rows[i].Cells[HShowDateCol].Value = dtpHDate.Value.ToShortDateString();
            grdMain.Rows[i].Cells[HSupIDCol].Value = oTable.Rows[0]["hsupid"].ToString();
            grdMain.Rows[i].Cells[HSupNumberCol].Value = oTable.Rows[0]["供应商代码"].ToString();
            grdMain.Rows[i].Cells[HSupNameCol].Value = oTable.Rows[0]["供应商"].ToString();
            grdMain.Rows[i].Cells[HDeptIDCol].Value = oTable.Rows[0]["HDeptID"].ToString();
            grdMain.Rows[i].Cells[HDeptNumberCol].Value = oTable.Rows[0]["部门代码"].ToString();
            grdMain.Rows[i].Cells[HDeptNameCol].Value = oTable.Rows[0]["部门"].ToString();
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["备注"].ToString();
            grdMain.Rows[i].Cells[HMTONoCol].Value = oTable.Rows[0]["计划跟踪号"].ToString();
            grdMain.Rows[i].Cells[HCusIDCol].Value = oTable.Rows[0]["HCusID"].ToString();
            grdMain.Rows[i].Cells[HCusNumberCol].Value = oTable.Rows[0]["客户代码"].ToString();
            grdMain.Rows[i].Cells[HCusNameCol].Value = oTable.Rows[0]["客户"].ToString();
                grdMain.Rows[i].Cells[HCusTypeCol].Value = oTable.Rows[0]["客户型号"].ToString();
                grdMain.Rows[i].Cells[HSourceNameCol].Value = oTable.Rows[0]["生产线"].ToString();
                grdMain.Rows[i].Cells[HEndDateCol].Value = oTable.Rows[0]["计划完工日期"].ToString();
            grdMain.Rows[i].Cells[HMinQtyCol].Value = oTable.Rows[0]["最小包装数"].ToString();
                string oColWidth = HQtyCol.ToString() + "," + HBatchNoCol.ToString() + "," + HRemarkCol.ToString() + "," + HMinQtyCol.ToString();
                 // The bill number column is made read-only once a source bill is filled in;
                 // cz_Click makes column 4 editable again.
                 grdMain.Columns[HBillNoCol].ReadOnly = true;

            string oColCount = HQtyCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(oColWidth, oColCount, oSumGrid);

            tabControl1.SelectedIndex = 0;
            #endregion

            bc.Enabled = true;

            // The box count is computed right after filling, so a save without editing still has
            // boxes to generate.
            RowCount(i, 0);
        }

        /// <summary>
        /// General fill used by most source types. Supplier fields and the internal purchase number
        /// are filled only for the purchase-side types, customer fields only for 退货通知单, and
        /// warehouse and location only for 其他入库单. The choice is made from the combo text, so the
        /// combo must still show the type used for the selection.
        /// </summary>
        private void Sub_WriteInForm1(DataTable oTable, int i)
        {

            #region
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["未生成条码数量"]);

            grdMain.Rows[i].Cells[HinitQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["未生成条码数量"]);
            grdMain.Rows[i].Cells[HMainIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSubIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HDateCol].Value = oTable.Rows[0]["日期"].ToString();
            grdMain.Rows[i].Cells[HShowDateCol].Value = dtpHDate.Value.ToShortDateString();
            grdMain.Rows[i].Cells[HDeptIDCol].Value = oTable.Rows[0]["HDeptID"].ToString();
            grdMain.Rows[i].Cells[HDeptNumberCol].Value = oTable.Rows[0]["部门代码"].ToString();
            grdMain.Rows[i].Cells[HDeptNameCol].Value = oTable.Rows[0]["部门"].ToString();
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["备注"].ToString();
            grdMain.Rows[i].Cells[HMTONoCol].Value = oTable.Rows[0]["计划跟踪号"].ToString();
            grdMain.Columns[HBillNoCol].ReadOnly = true;
            grdMain.Rows[i].Cells[HMinQtyCol].Value = oTable.Rows[0]["最小包装数"].ToString();
            grdMain.Rows[i].Cells[HMakerCol].Value = ClsPub.CurUserName;
            if (cmbSourceBillType.Text.Trim() == "收料通知单" || cmbSourceBillType.Text.Trim() == "采购订单" || cmbSourceBillType.Text.Trim() == "委外订单"||cmbSourceBillType.Text.Trim()=="采购入库单")
            {
                grdMain.Rows[i].Cells[HInnerBillNoCol].Value = oTable.Rows[0]["内部采购订单号"].ToString();
                grdMain.Rows[i].Cells[HSupIDCol].Value = oTable.Rows[0]["hsupid"].ToString();
                grdMain.Rows[i].Cells[HSupNumberCol].Value = oTable.Rows[0]["供应商代码"].ToString();
                grdMain.Rows[i].Cells[HSupNameCol].Value = oTable.Rows[0]["供应商"].ToString();
            }
            if (cmbSourceBillType.Text.Trim() == "退货通知单")
            {
                grdMain.Rows[i].Cells[HCusIDCol].Value = oTable.Rows[0]["HCusID"].ToString();
                grdMain.Rows[i].Cells[HCusNumberCol].Value = oTable.Rows[0]["客户代码"].ToString();
                grdMain.Rows[i].Cells[HCusNameCol].Value = oTable.Rows[0]["客户"].ToString();
            }
            if (cmbSourceBillType.Text.Trim()=="其他入库单")
            {
                grdMain.Rows[i].Cells[HWhIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
                grdMain.Rows[i].Cells[HWhNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
                grdMain.Rows[i].Cells[HWhNameCol].Value = oTable.Rows[0]["仓库"].ToString();
                grdMain.Rows[i].Cells[HSPIDCol].Value = oTable.Rows[0]["HSPID"].ToString();
                grdMain.Rows[i].Cells[HSPNumberCol].Value = oTable.Rows[0]["仓位代码"].ToString();
                grdMain.Rows[i].Cells[HSPNameCol].Value = oTable.Rows[0]["仓位"].ToString();
            }
            
            string oColWidth = HQtyCol.ToString() + "," + HBatchNoCol.ToString() + "," + HRemarkCol.ToString() + "," + HMinQtyCol.ToString();
            string oColCount = HQtyCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(oColWidth, oColCount, oSumGrid);

            tabControl1.SelectedIndex = 0;
            #endregion

            bc.Enabled = true;

            RowCount(i, 0);
        }

        /// <summary>
        /// Fill for stock on hand. Quantity is the stock quantity, the date is the server date and
        /// the remark is fixed to 按库存生成. No minimum pack is set here, so the box count is 0 until a
        /// pack is entered.
        /// </summary>
        private void Sub_WriteInForm2(DataTable oTable, int i)
        {

            #region
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]);

            grdMain.Rows[i].Cells[HinitQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]);
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HAuxPropIDCol].Value = oTable.Rows[0]["HAuxPropID"].ToString();
            grdMain.Rows[i].Cells[HAuxPropNumberCol].Value = oTable.Rows[0]["辅助属性代码"].ToString();
            grdMain.Rows[i].Cells[HAuxPropNameCol].Value = oTable.Rows[0]["辅助属性名称"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HSupIDCol].Value = oTable.Rows[0]["HSupplyID"].ToString();
            grdMain.Rows[i].Cells[HSupNumberCol].Value = oTable.Rows[0]["供应商代码"].ToString();
            grdMain.Rows[i].Cells[HSupNameCol].Value = oTable.Rows[0]["供应商"].ToString();
            grdMain.Rows[i].Cells[HWhIDCol].Value =  oTable.Rows[0]["HWhID"].ToString();
            grdMain.Rows[i].Cells[HWhNumberCol].Value =  oTable.Rows[0]["仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWhNameCol].Value =  oTable.Rows[0]["仓库"].ToString();
            grdMain.Rows[i].Cells[HSPIDCol].Value =  oTable.Rows[0]["HSPID"].ToString();
            grdMain.Rows[i].Cells[HSPNumberCol].Value =  oTable.Rows[0]["仓位代码"].ToString();
            grdMain.Rows[i].Cells[HSPNameCol].Value =  oTable.Rows[0]["仓位"].ToString();
            grdMain.Rows[i].Cells[HDateCol].Value = ClsPub.GetServerDate(0);
            grdMain.Rows[i].Cells[HShowDateCol].Value = dtpHDate.Value.ToShortDateString();
            grdMain.Rows[i].Cells[HRemarkCol].Value = "按库存生成";
            grdMain.Rows[i].Cells[HMTONoCol].Value = oTable.Rows[0]["计划跟踪号"].ToString();
            string oColWidth = HQtyCol.ToString() + "," + HRemarkCol.ToString() + "," + HMinQtyCol.ToString();
            grdMain.Columns[HBillNoCol].ReadOnly = true;

            string oColCount = HQtyCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(oColWidth, oColCount, oSumGrid);

            tabControl1.SelectedIndex = 0;
            #endregion

            bc.Enabled = true;

            RowCount(i, 0);
        }

        /// <summary>
        /// Fill for the source type handled by Sub_WriteInForm3. Quantity is 可生成条码数量, and 品番 and
        /// its barcode are carried into the row.
        /// </summary>
        private void Sub_WriteInForm3(DataTable oTable, int i)
        {

            #region
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["可生成条码数量"]);

            grdMain.Rows[i].Cells[HinitQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["可生成条码数量"]);
            grdMain.Rows[i].Cells[HMainIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSubIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HDateCol].Value = oTable.Rows[0]["日期"].ToString();
            grdMain.Rows[i].Cells[HShowDateCol].Value = dtpHDate.Value.ToShortDateString();
            grdMain.Rows[i].Cells[HDeptIDCol].Value = oTable.Rows[0]["HDeptID"].ToString();
            grdMain.Rows[i].Cells[HDeptNumberCol].Value = oTable.Rows[0]["部门代码"].ToString();
            grdMain.Rows[i].Cells[HDeptNameCol].Value = oTable.Rows[0]["部门"].ToString();
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HPinfanCol].Value = oTable.Rows[0]["品番"].ToString();
            grdMain.Rows[i].Cells[HPinfanBarCodeCol].Value = oTable.Rows[0]["HPinfanBarCode"].ToString();
            grdMain.Rows[i].Cells[HAuxPropIDCol].Value = oTable.Rows[0]["HAuxPropID"].ToString();
            grdMain.Rows[i].Cells[HAuxPropNumberCol].Value = oTable.Rows[0]["辅助属性代码"].ToString();
            grdMain.Rows[i].Cells[HAuxPropNameCol].Value = oTable.Rows[0]["辅助属性名称"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["备注"].ToString();

            DataSet DS = new DataSet();
            DS = oCn.RunProcReturn("exec h_p_Gy_StdPack " + oTable.Rows[0]["HMaterID"].ToString()+","+oTable.Rows[0]["HAuxPropID"].ToString(), "h_p_Gy_StdPack");

            // The standard minimum pack from h_p_Gy_StdPack replaces any earlier value only when
            // the procedure returns a row; otherwise the pack stays empty.
            if (DS != null && DS.Tables[0].Rows.Count > 0)
            {
                grdMain.Rows[i].Cells[HMinQtyCol].Value = ClsPub.isSingle(DS.Tables[0].Rows[0]["HMinPack"]);
            }

            string oColWidth = HQtyCol.ToString() + "," + HRemarkCol.ToString() + "," + HMaterNameCol.ToString() + "," + HMaterModelCol.ToString() + "," + HPinfanCol.ToString() + "," + HMinQtyCol.ToString();
            grdMain.Columns[HBillNoCol].ReadOnly = true;

            string oColCount = HQtyCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(oColWidth, oColCount, oSumGrid);

            tabControl1.SelectedIndex = 0;
            #endregion

            bc.Enabled = true;

            RowCount(i, 0);
        }
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int CurCol = grdMain.CurrentCell.ColumnIndex;
            // AllowEdit returning true cancels the edit here, so a true result means the cell is
            // blocked.
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, CurCol))
            {
                e.Cancel = true;
                return;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Changing either quantity or minimum pack recomputes the box count for that row.
            if (e.ColumnIndex == HMinQtyCol)//自动生成数量
            {
                RowCount(e.RowIndex, 0);
            }
            else if (e.ColumnIndex == HQtyCol)//自动生成数量
            {
                RowCount(e.RowIndex, 0);
            }

                #region 取消编辑事件
                // The KeyDown handler is detached when editing ends, because EditingControlShowing
                // attaches it each time editing starts. Without the detach, one F7 press would
                // open the picker several times.
                if (EditingControl != null)
                {
                    EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                    EditingControl = null;
                }
                #endregion
            
        }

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
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            #region 选取事件
            if (grdMain.CurrentCell == null)
                return;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
            #endregion
        }
        DataGridViewTextBoxEditingControl EditingControl;

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }


        



        #region.9.打印功能
        /// <summary>
        /// Preview needs generated labels in grdSub and passes the same repeat-print check as
        /// printing. Only the first label row is checked.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            if(ClsPub.isStrNull(grdSub.Rows[0].Cells[HTMCol].Value)=="")
            {
                MessageBox.Show("条码未生成，请先生成条码后再预览！");
                return;
            }
            if (ReportPrintBegin())//判断是否允许打印
            {
                return;
            }

            BLL.Gy_OpenTmp oDlg = new BLL.Gy_OpenTmp();
            oDlg.sBillName = ModName;
            oDlg.sBillModel = ModCaption;
            oDlg.ShowDialog();
            if (oDlg.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oDlg.sOpenTmp);

                // The template is applied by Sub_SetReport before the preview runs.
                Report.PrintPreview(false);//预览
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// 报表打印前的数据判断
        /// </summary>
        /// <returns></returns>
        private bool ReportPrintBegin()
        {
            string sMsg = "";
            if (oBar.Set_BPrintQty(ClsPub.isStrNull(grdSub.Rows[0].Cells[HTMCol].Value), ref sMsg))
            { 
                MessageBox.Show("条码已经打印过，不可重复打印！");
                return true; 
            }
            else
            {
            return false;
            }
        }
        /// <summary>
        ///报表打印完成后处理
        /// </summary>
        private void ReportPrintEnd()
        {
            try
            {
                // The print counter is raised for every label sharing the current HInterID, that
                // is, the labels of the last save in this form.
                oCn.RunProc("update Gy_BarCodeBill set HPrintQty=isnull(HPrintQty,0)+1 where HInterID=" + HInterID.ToString(), ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            catch (Exception e)
            {
                MessageBox.Show("打印失败!打印结束 ：" + e.Message);
            }
        }


        private void ReportBeforePostRecord()//表头
        {
            try
            {
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("打印失败!表头：" + e.Message);
            }

        }
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol,grdList);
        }
        /// <summary>
        /// 报表打印之通过DataTable取得表体数据
        /// </summary>
        private void ReportFetchRecordByDataTable()//表体
        {
            try
            {
                System.Data.DataTable table = new System.Data.DataTable();
                // Only grdList rows marked in the 选择 column are sent to the report.
                BLL.Utility.FillRecordToReport_Sel(Report, grdList, table, Fun_GetCol("选择"));
            }
            catch (Exception e)
            {
                MessageBox.Show("打印失败!表体：" + e.Message);
            }

        }
        #endregion
        #region  打印
        /// <summary>
        /// Same checks as preview, then prints through the chosen template; Print(true) is the call
        /// to Print made with the value true.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            if (ClsPub.isStrNull(grdSub.Rows[0].Cells[HTMCol].Value) == "")
            {
                MessageBox.Show("条码未生成，请先生成条码后再打印！");
                return;
            }
            if (ReportPrintBegin())//判断是否允许打印
            {
                return;
            }

            BLL.Gy_OpenTmp oDlg = new BLL.Gy_OpenTmp();
            oDlg.sBillName = ModName;
            oDlg.sBillModel = ModCaption;
            oDlg.ShowDialog();
            if (oDlg.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oDlg.sOpenTmp);
                Report.Print(true);
                Thread.Sleep(1000);
            }
        }
        #endregion
        private void grdSub_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int CurCol = grdSub.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, CurCol))
            {
                e.Cancel = true;
                return;
            }
        }

        private void grdSub_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // grdSub edits also call RowCount, and RowCount reads and writes grdMain, using the
            // same row index.
            RowCount(e.RowIndex, 0);
            #region 取消编辑事件
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
            #endregion

        }
        #region 生成库存
        private void kc_Click(object sender, EventArgs e)
        {
            long OrgID = -1;
            string sWhere = "";
            ClsGy_ORGANIZATIONS_View oSup = new ClsGy_ORGANIZATIONS_View();
            if (oSup.GetInfoByName(cmbHOrgID.Text))
            {
                OrgID = oSup.omodel.HItemID;
            }
            if (OrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return;
            }
            sWhere = " and HOrgID =" + OrgID.ToString();
            Cls_S_KF_ICInventoryList_IF oSelect = new Cls_S_KF_ICInventoryList_IF();
            if (oSelect.Refresh(""))
            {
                FillSelectData(oSelect.oBillSelectColl);
            }
        }
        #endregion
        //周数
        private static int getWeekNumInMonth(DateTime daytime)
        {
            int dayInt = daytime.Day;
            DateTime firstDay = daytime.AddDays(1 - daytime.Day);
            // Sunday is mapped to 7, so a month that starts on Sunday has a first week of one day.
            int weekday = firstDay.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)firstDay.DayOfWeek;
            int firstWeekEndDay = 7 - (weekday - 1);
            int diffday = dayInt - firstWeekEndDay;
            // Days inside the first week give a zero or negative difference. Clamping it to 1
            // keeps the formula from producing week 0.
            diffday = diffday > 0 ? diffday : 1;
            int WeekNumInMonth = ((diffday % 7 == 0 ? diffday / 7 - 1 : diffday / 7) + 1) + (dayInt > firstWeekEndDay ? 1 : 0);
            return WeekNumInMonth;
        }
        #region 同步基础资料
        /// <summary>
        /// Runs the base-data sync procedure. Failures reach the user only as exceptions, and
        /// sExeReturnInfo is not shown.
        /// </summary>
        private void tb_Click(object sender, EventArgs e)
        {
            try
            {
                oCn.RunProc("exec h_p_IF_ERPDataToLocal", ref Pub_Class.ClsPub.sExeReturnInfo);
                MessageBox.Show("同步基础资料成功！");
            }
            catch (Exception Ex)
            {
                MessageBox.Show("同步基础资料失败！" + Ex);
            }
        }
        #endregion
        #region 拆行
        /// <summary>
        /// Splits only when the dialog reports IsOk == 1. The part count is read from its text box
        /// through isInt.
        /// </summary>
        private void spRow_Click(object sender, EventArgs e)
        {
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                grdMainData_CF(ClsPub.isInt(oDlg.txtHQ.Text));//执行拆行 
            }
        }

        /// <summary>
        /// Splits the current row into HQty rows of equal quantity. Example: 10 split into 3 leaves
        /// 3.333... on the original row and writes 3.3333 (4 decimals) on each of the 2 inserted
        /// rows.
        /// </summary>
        private void grdMainData_CF(int HQty)
        {
            double HTempQty = 0;
            // wQty new rows are inserted directly below the current row, and all source, material
            // and location fields are copied into them.
            int wQty = HQty - 1;
            int nNo;
            nNo = grdMain.CurrentCell.RowIndex;
            grdMain.Rows.Insert(nNo + 1, wQty);

            // HQty comes from the split dialog through isInt. The original row keeps the unrounded
            // quotient.
            HTempQty = ClsPub.isDoule(grdMain.Rows[nNo].Cells[HQtyCol].Value) / HQty;
            grdMain.Rows[nNo].Cells[HQtyCol].Value = HTempQty;
            for (int k = 0; k < wQty; k++)
            {
                int p = k+1;

                grdMain.Rows[nNo + p].Cells[HMaterIDCol].Value = grdMain.Rows[nNo].Cells[HMaterIDCol].Value;
                grdMain.Rows[nNo + p].Cells[HMaterNumberCol].Value = grdMain.Rows[nNo].Cells[HMaterNumberCol].Value;
                grdMain.Rows[nNo + p].Cells[HMaterNameCol].Value = grdMain.Rows[nNo].Cells[HMaterNameCol].Value;
                grdMain.Rows[nNo + p].Cells[HMaterModelCol].Value = grdMain.Rows[nNo].Cells[HMaterModelCol].Value;
                grdMain.Rows[nNo + p].Cells[HUnitIDCol].Value = grdMain.Rows[nNo].Cells[HUnitIDCol].Value;
                grdMain.Rows[nNo + p].Cells[HUnitNameCol].Value = grdMain.Rows[nNo].Cells[HUnitNameCol].Value;
                grdMain.Rows[nNo + p].Cells[HSourceIDCol].Value = grdMain.Rows[nNo].Cells[HSourceIDCol].Value;
                grdMain.Rows[nNo + p].Cells[HSourceNumberCol].Value = grdMain.Rows[nNo].Cells[HSourceNumberCol].Value;
                grdMain.Rows[nNo + p].Cells[HSourceNameCol].Value = grdMain.Rows[nNo].Cells[HSourceNameCol].Value;
                grdMain.Rows[nNo + p].Cells[HQtyCol].Value = ClsPub.isDoule(HTempQty, 4);
                grdMain.Rows[nNo + p].Cells[HinitQtyCol].Value = ClsPub.isDoule(HTempQty, 4);
                // Copies get a minimum pack of 0, and RowCount is not called for them, so their
                // box column stays as inserted until pack or quantity is edited.
                grdMain.Rows[nNo + p].Cells[HMinQtyCol].Value = 0;
                grdMain.Rows[nNo + p].Cells[HTagCol].Value = grdMain.Rows[nNo].Cells[HTagCol].Value;
                grdMain.Rows[nNo + p].Cells[HMainIDCol].Value = grdMain.Rows[nNo].Cells[HMainIDCol].Value;
                grdMain.Rows[nNo + p].Cells[HSubIDCol].Value = grdMain.Rows[nNo].Cells[HSubIDCol].Value;
                grdMain.Rows[nNo + p].Cells[HBillNoCol].Value = grdMain.Rows[nNo].Cells[HBillNoCol].Value;
                grdMain.Rows[nNo + p].Cells[HBillTypeCol].Value = grdMain.Rows[nNo].Cells[HBillTypeCol].Value;
                grdMain.Rows[nNo + p].Cells[HDateCol].Value = grdMain.Rows[nNo].Cells[HDateCol].Value;
                grdMain.Rows[nNo + p].Cells[HShowDateCol].Value = grdMain.Rows[nNo].Cells[HShowDateCol].Value;
                grdMain.Rows[nNo + p].Cells[HEndDateCol].Value = grdMain.Rows[nNo].Cells[HEndDateCol].Value;
                grdMain.Rows[nNo + p].Cells[HSupIDCol].Value = grdMain.Rows[nNo].Cells[HSupIDCol].Value;
                grdMain.Rows[nNo + p].Cells[HSupNumberCol].Value = grdMain.Rows[nNo].Cells[HSupNumberCol].Value;
                grdMain.Rows[nNo + p].Cells[HSupNameCol].Value = grdMain.Rows[nNo].Cells[HSupNameCol].Value;
                grdMain.Rows[nNo + p].Cells[HDeptIDCol].Value = grdMain.Rows[nNo].Cells[HDeptIDCol].Value;
                grdMain.Rows[nNo + p].Cells[HDeptNumberCol].Value = grdMain.Rows[nNo].Cells[HDeptNumberCol].Value;
                grdMain.Rows[nNo + p].Cells[HDeptNameCol].Value = grdMain.Rows[nNo].Cells[HDeptNameCol].Value;
                grdMain.Rows[nNo + p].Cells[HBatchNoCol].Value = grdMain.Rows[nNo].Cells[HBatchNoCol].Value;
                grdMain.Rows[nNo + p].Cells[HAuxPropIDCol].Value = grdMain.Rows[nNo].Cells[HAuxPropIDCol].Value;
                grdMain.Rows[nNo + p].Cells[HAuxPropNumberCol].Value = grdMain.Rows[nNo].Cells[HAuxPropNumberCol].Value;
                grdMain.Rows[nNo + p].Cells[HAuxPropNameCol].Value = grdMain.Rows[nNo].Cells[HAuxPropNameCol].Value;
                grdMain.Rows[nNo + p].Cells[HRemarkCol].Value = grdMain.Rows[nNo].Cells[HRemarkCol].Value;
                grdMain.Rows[nNo + p].Cells[HMTONoCol].Value = grdMain.Rows[nNo].Cells[HMTONoCol].Value;
                grdMain.Rows[nNo + p].Cells[HInnerBillNoCol].Value = grdMain.Rows[nNo].Cells[HInnerBillNoCol].Value;
                grdMain.Rows[nNo + p].Cells[HMakerCol].Value = grdMain.Rows[nNo].Cells[HMakerCol].Value;
            }

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdSub_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Shows the stored labels of the current HInterID in grdList. Only a null result counts as
        /// failure; an empty table is shown as an empty list.
        /// </summary>
        private void Display()
        {
            DataSet DS = oCn.RunProcReturn("select * from h_v_IF_BarCodeBillList Where HinterID=" + HInterID.ToString() + " order by HItemID", "h_v_IF_BarCodeBillList", ref Pub_Class.ClsPub.sExeReturnInfo);
            if (DS == null)
            {
                MessageBox.Show("没有返回任何结果,条码不存在！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }
            grdList.DataSource = DS.Tables[0].DefaultView;
            int WColCfg = 0;
            string WWhereCol = "是";
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdList, this.Name + "grdList", WWhereCol, WColCfg);
        }
        #region   生成出入库记录
        /// <summary>
        /// Links stock records using only the first row of grdList; its HInterID is read from the
        /// grid, not from the field. The procedure's HRemark is shown as the result whether it
        /// reports success or not.
        /// </summary>
        private void gl_Click(object sender, EventArgs e)
        {
           
            try
            {
                long HInterID=ClsPub.isLong(grdList.Rows[0].Cells[Fun_GetCol("HInterID")].Value);
                string BarCode=ClsPub.isStrNull(grdList.Rows[0].Cells[Fun_GetCol("条码编号")].Value);
                string BarCodeType = ClsPub.isStrNull(grdList.Rows[0].Cells[Fun_GetCol("条码类型")].Value);
                string RelationBillType=ClsPub.isStrNull(grdList.Rows[0].Cells[Fun_GetCol("HSourceBillType")].Value);
                DataSet DS = oCn.RunProcReturn("exec h_p_WMS_BarCodeToICStockBillSub_Insert " + HInterID.ToString() + ",'" + Fun_SqlStr(BarCode) + "','" + Fun_SqlStr(BarCodeType) + "','" + Fun_SqlStr(RelationBillType)+"'" , "h_p_WMS_BarCodeToICStockBillSub_Insert");

                if (DS == null || DS.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("关联自动生成条码出入库记录失败！");
                    return;
                }
                MessageBox.Show(ClsPub.isStrNull(DS.Tables[0].Rows[0]["HRemark"]));
            }
            catch (Exception Ex)
            {
                MessageBox.Show("关联自动生成条码出入库记录失败22！" + Ex);
            }
        }
        #endregion

    }
}
