/*
 * Edits one purchase stock-in bill at a time: header text boxes, a line grid (grdMain) with a
 * totals grid beneath it, and a read-only barcode grid on a second tab. BillOld holds the bill
 * loaded by its HInterID and is the target of edit, delete, check, close and void calls; BillNew
 * is rebuilt from the controls on each save and sent to AddBill or ModifyBill. BillStatus (Browse,
 * AddNew, Modify) drives Sub_OperStatus, which enables buttons and unlocks input. Lines come from
 * F7 or Enter lookups or from picked source bills; red bills store negated quantity and money. A
 * one-shot timer picks the first screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SQLHelper;
using DBUtility;
using Pub_Class;
using DAL;
using BLL;
using Model;
namespace WarM
{
    public partial class Kf_POStockInBill : Form
    {
        //单据处理实例
        public DAL.ClsKf_POStockInBill BillNew = new DAL.ClsKf_POStockInBill();
        /// <summary>
        /// BillOld is the bill currently shown: every load, edit, delete, check, close and void
        /// call passes its omodel.HInterID, so whatever sets that ID before Sub_ShowBill decides
        /// which bill appears. BillNew is replaced in Sub_AddBill and at the start of each
        /// Sub_SaveBill, so it only ever holds the bill being written; Sub_AddBill and Sub_CopyBill
        /// also read its BillType to generate a bill number.
        /// </summary>
        public DAL.ClsKf_POStockInBill BillOld = new DAL.ClsKf_POStockInBill();
        //窗体内支持复制功能的列显示索引
        public const short HTagCol = 0;
        /// <summary>
        /// Column indices for grdMain, 0 to 57 without gaps; initGrid sets ColumnCount to 58 so
        /// each index has a column. All cell access in this form goes through these names, so
        /// adding a column means adding a constant here and raising that count together.
        /// </summary>
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HPropertyIDCol = 6;
        public const short HPropertyNumberCol = 7;
        public const short HPropertyNameCol = 8;
        public const short HSecUnitNumberCol = 9;
        public const short HSecUnitNameCol = 10;
        public const short HSecUnitRateCol = 11;
        public const short HSubjoinCol = 12;
        public const short HColorCol = 13;
        public const short HUnitNumberCol = 14;
        public const short HUnitNameCol = 15;
        public const short HQtyMustCol = 16;
        public const short HQtyCol = 17;
        public const short HPriceCol = 18;
        public const short HMoneyCol = 19;
        public const short HTaxPriceCol = 20;
        public const short HTaxMoneyCol = 21;
        public const short HOrderPriceCol = 22;
        public const short HWHIDCol = 23;
        public const short HWHNumberCol = 24;
        public const short HWHNameCol = 25;
        public const short HSCWHIDCol = 26;
        public const short HSCWHNumberCol = 27;
        public const short HSCWHNameCol = 28;
        public const short HSPIDCol = 29;
        public const short HSPNumberCol = 30;
        public const short HSPNameCol = 31;
        public const short HSCSPIDCol = 32;
        public const short HSCSPNumberCol = 33;
        public const short HSCSPNameCol = 34;
        public const short HSPGroupIDCol = 35;
        public const short HSPGroupNumberCol = 36;
        public const short HSPGroupNameCol = 37;
        public const short HBatchNoCol = 38;
        public const short HRemarkCol = 39;
        public const short HPOOrderEntryIDCol = 40;
        public const short HPOOrderBillNoCol = 41;
        public const short HSeOrderInterIDCol = 42;
        public const short HSeOrderEntryIDCol = 43;
        public const short HSeOrderBillNoCol = 44;
        public const short HPOOrderInterIDCol = 45;
        public const short HSourceInterIDCol = 46;
        public const short HSourceEntryIDCol = 47;
        public const short HSourceBillNoCol = 48;
        public const short HSourceBillTypeCol = 49;
        public const short HRelationQtyCol = 50;
        public const short HRelationMoneyCol = 51;
        public const short HCloseManCol = 52;
        public const short HEntryCloseDateCol = 53;
        public const short HCloseTypeCol = 54;
        /// <summary>
        /// The entry, unit and second-unit ID columns sit at the end (55 to 57) rather than beside
        /// their number and name columns (14 to 15 and 9 to 10); the code pairs them by constant
        /// name, not by position.
        /// </summary>
        public const short HEntryIDCol = 55;
        public const short HUnitIDCol = 56;
        public const short HSecUnitIDCol = 57;
        /// <summary>
        /// Column indices for the barcode grid grdSub, 0 to 14, matching the ColumnCount of 15 set
        /// in initGrid_Sub.
        /// </summary>
        public const short SecHTagCol = 0;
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

        //全局变量申明
        public bool BillChange;
        /// <summary>
        /// ModName is handed to GetBillSource to fill the source-type list and to the template
        /// dialog for printing; ModCaption becomes the form and caption text on load and the bill
        /// name shown in the template dialog.
        /// </summary>
        public const string ModName = "1201";
        public const string ModCaption = "采购入库单";
        public const string ModRightName = "Kf_POStockInBill";
        public const string ModRightNameEdit = "Kf_POStockInBill_Edit";
        /// <summary>
        /// Rights passed to ClsPub.Security_Log before each state change: the check right guards
        /// both check and uncheck, the close right guards close and reopen, and the delete right
        /// guards void and unvoid. A false result returns without any message from this form.
        /// </summary>
        public const string ModRightNameCheck = "Kf_POStockInBill_Check";
        public const string ModRightNameClose = "Kf_POStockInBill_Close";
        public const string ModRightNameDelete = "Kf_POStockInBill_Delete";
        public const string ModRightNameMoney = "Kf_POStockInBill_Money";
        public const string ModRightNameQty = "Kf_POStockInBill_Qty";
        /// <summary>
        /// Mode of the form. Browse locks input and enables the browse buttons; AddNew and Modify
        /// unlock input. Sub_SaveBill picks AddBill or ModifyBill from it, and the timer's first
        /// tick reads it to decide between showing BillOld and starting a blank bill.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// True only in AddNew and Modify, set by Sub_OperStatus; Sub_GridKey returns at once while
        /// it is false and grdMain_CellBeginEdit hands it to AllowEdit, so grid lookups stay off
        /// while browsing.
        /// </summary>
        public bool grdStatus;

        //表头汇总类实例
        Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        /// <summary>
        /// Second totals helper, tied in the Load handler to grdSub and grdSumSub with SecHSnoCol
        /// as its serial-number column, the same way oSumGrid is tied to grdMain and grdSum.
        /// </summary>
        Pub_Class.ClsGridViewSum oSumGrid_Sub = new Pub_Class.ClsGridViewSum();
        /// <summary>
        /// Holds the text-box editor of the grdMain cell being edited, from EditingControlShowing
        /// until CellEndEdit detaches its KeyDown handler and nulls it; lookups write the chosen
        /// code into it so the value committed at the end of the edit matches the lookup.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl;  //当前编辑
        /// <summary>
        /// A new report object is created by Sub_SetReport for each preview or print; its two event
        /// handlers read the current form controls and grdMain, so the report shows what is on
        /// screen rather than what is stored.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        private bool enterkey;

        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.Button cmdHSupID;
        private System.Windows.Forms.TextBox txtHSupID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.TextBox txtHExplanation;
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
        private System.Windows.Forms.Button cmdHDeptID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.ToolStripButton set;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.Button cmdHSecManagerID;
        private System.Windows.Forms.Button cmdHEmpID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHEmpID;
        private System.Windows.Forms.TextBox txtHDeptID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdHKeeperID;
        private System.Windows.Forms.TextBox txtHKeeperID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtHInnerBillNo;
        private System.Windows.Forms.ComboBox cmbSourceBillType;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button cmdSourceBillNo;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ToolStripButton redblue;
        private System.Windows.Forms.ToolStripDropDownButton qt;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem 审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem 作废ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤销作废ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 隐藏列设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制单据ToolStripMenuItem;
        private System.Windows.Forms.TextBox txtHRemark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button cmdHManagerID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtHManagerID;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblHStockQty;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView grdSub;
        private System.Windows.Forms.DataGridView grdSumSub;
        private System.Windows.Forms.ToolStripButton tm;
        #region 窗体构造
        public Kf_POStockInBill()
        {
            InitializeComponent();
        }
        #endregion       
        #region 公共属性设置
        /// <summary>
        /// Opens the column-hiding dialog for grdMain keyed by the form name, then re-applies the
        /// hidden-column setting for that name from the application path so the choice takes effect
        /// at once.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide oFrom = new BLL.Gy_GridView_Hide();
            oFrom.KeyItem = this.Name;
            oFrom.oGrd = grdMain;
            oFrom.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }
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

        private void 复制单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        #endregion
        #region 公共函数
        /// <summary>
        /// 单据列表所有控件初始化
        /// </summary>
        public void Sub_ClearBill()
        {
            // Blanks the header controls through the shared helper, puts the current user in the
            // maker label, blanks the other audit labels and rebuilds both grids. initGrid reads
            // redblue.Checked, so callers set the red flag before calling this.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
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
            // Both grid builders reset their grids, so clearing also drops every line and barcode
            // row.
            initGrid();
            initGrid_Sub();
        }

        /// <summary>
        /// 显示单据
        /// </summary>
        public void Sub_ShowBill()
        {
            // One lookup object per master-data kind is created per call; each GetInfoByID
            // overwrites its omodel, so results are copied into the controls right after each
            // call, which is why a single oEmp serves four employee boxes and a single oUnit
            // serves both unit columns of each row.
            DAL.ClsIF_Warehouse_View oWh = new DAL.ClsIF_Warehouse_View();
            DAL.ClsIF_Employee_View oEmp = new DAL.ClsIF_Employee_View();
            DAL.ClsIF_Department_View oDept = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Supplier_View oSup = new DAL.ClsIF_Supplier_View();
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Property_View oPro = new DAL.ClsIF_Property_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            DAL.ClsIF_StockPlace_View oSP = new DAL.ClsIF_StockPlace_View();
            DAL.ClsIF_StockPlaceGroup_View oSPGroup = new DAL.ClsIF_StockPlaceGroup_View();
            // Reloads header and lines for BillOld.omodel.HInterID from the database; on failure
            // the message is shown and the screen is left as it was, neither cleared nor
            // re-statused.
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
            cmbSourceBillType.Text = BillOld.omodel.HMainSourceBillType;
            // Each header lookup follows the same pattern: on a hit the name goes to Text and the
            // ID to Tag; on a miss only Text is blanked, leaving the Tag to the box's TextChanged
            // handler (txtHSupID's sets it to "0").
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
            // The audit labels are filled before the lines and before Sub_OperStatus, which reads
            // the checker, closer and voider labels to choose the stamp picture and which buttons
            // stay enabled.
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
            foreach (Model.ClsKf_POStockInBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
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
                // Only quantity, money and tax money are sign-flipped for red bills below; the
                // must-receive quantity, prices and relation figures are shown exactly as stored.
                grdMain.Rows[i].Cells[HQtyMustCol].Value = oSub.HQtyMust.ToString();
                //红字存盘时数量、金额取了负数，显示时还原
                if (BillOld.omodel.HRedBlueFlag == true)
                {
                    // Example: a red line saved from a grid quantity of 5 and money of 50 is
                    // stored as -5 and -50 and comes back here as 5 and 50, so the grid holds
                    // positive figures in both colours.
                    grdMain.Rows[i].Cells[HQtyCol].Value = (-oSub.HQty).ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = (-oSub.HMoney).ToString();
                    grdMain.Rows[i].Cells[HTaxMoneyCol].Value = (-oSub.HTaxMoney).ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                    grdMain.Rows[i].Cells[HTaxMoneyCol].Value = oSub.HTaxMoney.ToString();
                }
                grdMain.Rows[i].Cells[HPriceCol].Value = oSub.HPrice.ToString();
                grdMain.Rows[i].Cells[HTaxPriceCol].Value = oSub.HTaxPrice.ToString();
                grdMain.Rows[i].Cells[HOrderPriceCol].Value = oSub.HOrderPrice.ToString();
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
                grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oSub.HPOOrderInterID.ToString();
                grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oSub.HPOOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oSub.HPOOrderBillNo;
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID.ToString();
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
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
            // Totals are refreshed after all rows are written, and Sub_OperStatus runs last
            // because it depends on the audit labels filled above.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        /// <summary>
        /// 修改单据
        /// </summary>
        private void Sub_EditBill()
        {
            string sReturn = "";
            // Reloads the bill before the checks so they run against the stored state rather than
            // what the screen showed; a bill that cannot be loaded stops here.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Any status above 1 blocks editing, as does a non-empty checker; Fun_AllowEditBill
            // then applies the shared rules and supplies the reason text shown to the user.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }            
            if (Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sReturn) == false)
            {
                MessageBox.Show(sReturn + "，不允许修改", "提示");
                return;
            }
            // Only now does the form enter Modify: buttons and input unlock, the updater label
            // shows the current user, and the bill number box is disabled so a modified bill keeps
            // its number.
            BillStatus = ClsPub.Enum_BillStatus.Modify;
            this.Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sReturn = "";
            // Same reload and gates as Sub_EditBill, plus Fun_AllowDeleteBill and a confirmation,
            // before DeleteBill runs on the stored HInterID.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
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
            if (Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sReturn) == false)
            {
                MessageBox.Show(sReturn + "，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // BillChange is set whether or not the delete succeeds.
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // After a delete BillOld is replaced by an empty bill and neighbours are
                    // searched from the number still shown in txtHBillNo: next first, then
                    // previous. An HInterID still 0 after a call is taken as nothing found, and
                    // with neither found the form falls back to blank controls in Browse mode.
                    BillOld = new DAL.ClsKf_POStockInBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    this.Sub_OperStatus();
                }
            }
        }

        /// <summary>
        /// Stores grdMain's current column layout under the form name; the FormClosing handler does
        /// the same, and mrlk's handler hands the same grid and name to DefaultGridView.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {            
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete go through the totals helper, which was given grdMain and grdSum
            // in the Load handler.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// 放弃单据
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Only acts in AddNew or Modify. Confirming discards the edits and starts a new blue
            // bill; in Modify the previously stored bill is not redisplayed, the screen becomes a
            // new empty bill.
            if ((BillStatus == ClsPub.Enum_BillStatus.AddNew) || (BillStatus == ClsPub.Enum_BillStatus.Modify))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    redblue.Checked = false;
                    Sub_AddBill();
                }
            }
        }

        /// <summary>
        /// Draws a one-pixel gray line under each of the ten audit labels in panel2, along the
        /// label's bottom edge, each time the form paints.
        /// </summary>
        private void Kf_POStockInBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics wG = this.panel2.CreateGraphics();
            Pen wPen = new Pen(Color.Gray);
            wPen.Width = 1;
            wG.DrawLine(wPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
                new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            wG.DrawLine(wPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
                new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            wG.DrawLine(wPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
                new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            wG.DrawLine(wPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
                new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            wG.DrawLine(wPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
                new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            wG.DrawLine(wPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
                new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            wG.DrawLine(wPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
                new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            wG.DrawLine(wPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
                new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            wG.DrawLine(wPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
                new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            wG.DrawLine(wPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
                new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        private void Kf_POStockInBill_Load(object sender, EventArgs e)
        {
            // Ties each totals helper to its line grid, totals grid and serial-number column;
            // initGrid, initGrid_Sub and every SetSumGrid call rely on these links.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            oSumGrid_Sub.NoCol = SecHSnoCol;
            oSumGrid_Sub.ogrdMain = grdSub;
            oSumGrid_Sub.oGridsum = grdSumSub;
            this.Text = ModCaption;//窗体的caption
            lblCaption.Text = ModCaption;//单据的caption
        }
        /// <summary>
        ///查看第一张单据 
        /// </summary>
        private void Sub_First()
        {     
            // Browse is set before the lookup so a found bill is shown read-only, and a fresh
            // BillOld drops the current ID. With no bills at all the form starts a new one
            // instead.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsKf_POStockInBill();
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
        /// 查看前一张单据
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Searches from the bill number on screen; when nothing is found BillOld and the
            // screen are left as they were, though BillStatus is already Browse.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 查看后一张单据
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 查看最后一张单据
        /// </summary>
        private void Sub_Last()
        {
            // Unlike Sub_First, finding nothing here leaves the screen unchanged instead of
            // starting a new bill.
            BillStatus = ClsPub.Enum_BillStatus.Browse; 
            BillOld = new DAL.ClsKf_POStockInBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 审核单据
        /// </summary>
        private void Sub_CheckBill()
        {
            // The right is checked first, then the shared rules, then CheckKF, and only if all
            // pass is CheckBill called. CheckKF gets 1 here and 9 in Sub_AbandonCheck. On success
            // the bill is reloaded so the checker label, stamp and buttons update.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;//没有此权限

            string sReturn = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sReturn) == false)
            {
                MessageBox.Show(sReturn + "，不允许审核", "提示");
                return;
            }
            
            //检查库存量
            if (BillOld.CheckKF(BillOld.omodel.HInterID, 1, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //审核单据
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                BillChange = true;
                Sub_ShowBill();
            }
            
        }
        /// <summary>
        /// 反审核单据
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;//没有此权限

            string sReturn = "";
            // Two overloads guard uncheck: the first takes only the stored checker name and its
            // refusal is always reported as the operator differing from the checker, whatever
            // sReturn holds; the second applies the bill-level rules.
            if (DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref sReturn) == false)
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                return;
            }
            if (DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sReturn) == false)
            {
                MessageBox.Show(sReturn + "，不允许反审核", "提示");
                return;
            }
            //检查库存量
            if (BillOld.CheckKF(BillOld.omodel.HInterID, 9, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //反审核
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                BillChange = true;
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 关闭单据
        /// </summary>
        private void Sub_CloseBill()
        {
            // Close and reopen (Sub_Cancel) follow the same sequence: right, shared rule with a
            // reason text, then the DAL call on BillOld's HInterID and a reload on success;
            // neither runs CheckKF.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;//没有此权限

            string sReturn = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sReturn) == false)
            {
                MessageBox.Show(sReturn + "，不允许关闭", "提示");
                return;
            }
            //关闭单据
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                BillChange = true;
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 恢复关闭的单据
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;//没有此权限

            string sReturn = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sReturn) == false)
            {
                MessageBox.Show(sReturn + "，不允许恢复", "提示");
                return;
            }
            //恢复单据
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                BillChange = true;
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 作废单据
        /// </summary>
        private void Sub_Cancelltion()
        {
            // Void and unvoid share the delete right; after a successful void the reload fills the
            // voider label, which makes Sub_OperStatus lock the bill and show the void stamp.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;//没有此权限

            string sReturn = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sReturn) == false)
            {
                MessageBox.Show(sReturn + "，不允许作废", "提示");
                return;
            }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                BillChange = true;
                Sub_ShowBill();
            }            
        }
        /// <summary>
        /// 恢复已经作废的单据
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;//没有此权限

            string sReturn = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sReturn) == false)
            {
                MessageBox.Show(sReturn + "，不允许恢复正常", "提示");
                return;
            }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                BillChange = true;
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 新增单据
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            // A new bill always starts blue: the flag is cleared before Sub_AddBill so initGrid
            // builds the blue grid style and source list.
            redblue.Checked = false;
            Sub_AddBill();
        }
        /// <summary>
        /// 修改单据
        /// </summary>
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
            this.Close();
        }
        /// <summary>
        /// Locks or unlocks the whole header group box and tints grdMain with the shared edit or
        /// view colour; cell editing itself is governed by grdStatus and the CellBeginEdit check.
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
        /// Turns the displayed bill into a new one in place: header and lines stay, the mode
        /// becomes AddNew, a fresh number is generated and the audit labels reset with the current
        /// user as maker. BillOld is not replaced, so its HInterID is still what Sub_AllowSave
        /// passes to IsExistBillNo.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.AddNew;
            this.Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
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

            // Hands grdMain, the tag column, the range from HPOOrderEntryIDCol (40) to
            // HCloseTypeCol (54), the last row index and an empty value to the shared helper; that
            // range holds each line's order, sales-order, source, relation and line-close columns.
            DBUtility.Xt_BaseBillFun.SetDataGrid(grdMain, HTagCol, HPOOrderEntryIDCol, grdMain.Rows.Count - 1, HCloseTypeCol, "");
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        /// <summary>
        /// Runs once: the timer is enabled at design time and disables itself on the first tick. A
        /// caller that sets BillStatus to Browse must also have set BillOld.omodel.HInterID, since
        /// Sub_ShowBill loads that ID; any other status opens a blank new bill and refreshes the
        /// totals grid.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();     
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        /// <summary>
        /// Marks the form as AddNew and saves the grdMain column layout under the form name on
        /// every close, so widths changed during the session are stored.
        /// </summary>
        private void Kf_POStockInBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.AddNew;
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// Starts a blank bill: both bill objects are replaced so no stored HInterID remains,
        /// status and buttons switch to AddNew before the controls are cleared, then a number is
        /// generated and left editable. The red flag is not touched, so initGrid builds whichever
        /// colour is set; the source-type box is re-enabled because picking source lines disables
        /// it.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsKf_POStockInBill();
            BillOld = new DAL.ClsKf_POStockInBill();
            BillStatus = ClsPub.Enum_BillStatus.AddNew;
            this.Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            cmbSourceBillType.Enabled = true;
        }

        /// <summary>
        /// 设置按钮状态，并据此设置文本框的状态
        /// </summary>
        public void Sub_OperStatus()
        {
            #region
            // Browse enables navigation, edit, delete and printing and locks input; AddNew and
            // Modify set the same states as each other, largely the reverse, and unlock input and
            // red/blue switching. Only Browse looks at the audit labels.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:
                    #region case ClsPub.Enum_BillStatus.Browse:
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
                    redblue.Enabled = false;

                    #region 图片状态显示
                    // Stamp rules, from the labels Sub_ShowBill filled: no checker means
                    // checkable, editable and no picture; a checker without a closer allows
                    // uncheck only and shows Checked.jpg; a checker with a closer disables all
                    // four and shows Closed.jpg. A closer without a checker therefore gets the
                    // unchecked treatment.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else
                    {
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else
                        {
                            sh.Enabled = false;
                            qsh.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                    }
                    // A voider name overrides everything above: edit, delete, row, save, abandon,
                    // check and uncheck are disabled and Deleted.jpg replaces any other stamp.
                    // Each picture is read from the Pic folder under AppPath at that moment.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {

                    }
                    else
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
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    #endregion
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                    #endregion
                // AddNew and Modify set identical states: row entry, save and abandon on;
                // navigation, check, edit, delete and preview off; exit stays on and the stamp is
                // hidden.
                case ClsPub.Enum_BillStatus.AddNew:
                    #region case ClsPub.Enum_BillStatus.AddNew:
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
                    redblue.Enabled = true;

                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                    #endregion
                case ClsPub.Enum_BillStatus.Modify:
                    #region case ClsPub.Enum_BillStatus.Modify:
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
                    redblue.Enabled = true;

                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                    #endregion
            }
            #endregion
        }

        /// <summary>
        /// 操作之前检查
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            // Validation order: department, supplier, keeper, inspector (HSecManagerID), bill
            // number, number uniqueness, then at least one line. Each ID is read from the box's
            // Tag, where 0 counts as not chosen; the first failure shows a message, focuses the
            // box and stops.
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                txtHDeptID.Focus();
                return false;
            }
            if (ClsPub.isLong(txtHSupID.Tag) == 0)
            {
                MessageBox.Show("供应商没有选择！", "提示");
                txtHSupID.Focus();
                return false;
            }
            if (ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                txtHKeeperID.Focus();
                return false;
            }
            if (ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                MessageBox.Show("验收人没有选择！", "提示");
                txtHSecManagerID.Focus();
                return false;
            }
            if (ClsPub.isStrNull(txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！", "提示");
                txtHBillNo.Focus();
                return false;
            }

            // The duplicate check is given the trimmed number, the current mode and BillOld's
            // HInterID, which is 0 for a bill from Sub_AddBill and the stored ID in Modify.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(),
                BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            // Any row with a non-zero material ID counts; blank rows elsewhere in the grid do not
            // block saving.
            bool checkIsNull = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    checkIsNull = true;
                    break;
                }
            }
            if (checkIsNull == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 保存单据
        /// </summary>
        private bool Sub_SaveBill()
        {
            // Builds BillNew from the controls and writes it. Returns false on any validation,
            // period or row failure, or when the DAL call fails; a false return leaves the mode
            // and screen unchanged so the user can correct and retry.
            Model.ClsKf_POStockInBillSub oDetail = new Model.ClsKf_POStockInBillSub();
            
            this.BillNew = new DAL.ClsKf_POStockInBill();
            // Moving focus to the caption label takes it off grdMain, which ends any cell edit so
            // the last typed value is in the cell before rows are read.
            lblCaption.Focus();
            if (Sub_AllowSave() == false) return false;
            // A new bill keeps HInterID 0 from the fresh BillNew; Modify and Check carry the
            // stored ID so ModifyBill updates that bill.
            if (BillStatus == ClsPub.Enum_BillStatus.Modify)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Check)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            int iHYear = 0;
            int iHPeriod = 0;
            string sReturn = "";
            // Fun_AllowYearPeriod derives the year and period from the bill date and can refuse
            // the date; its refusal text is shown as is and nothing is saved.
            if (Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref iHYear, ref iHPeriod, ref sReturn) == false)
            {
                MessageBox.Show(sReturn, "提示");
                return false;
            }
            else
            {
                BillNew.omodel.HMainSourceBillType = this.cmbSourceBillType.Text;
                BillNew.omodel.HYear = iHYear;
                BillNew.omodel.HPeriod = iHPeriod;
                BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
                BillNew.omodel.HDate = dtpHDate.Value;
                BillNew.omodel.HRemark = txtHRemark.Text.Trim();
                BillNew.omodel.HSupID = ClsPub.isLong(txtHSupID.Tag);
                BillNew.omodel.HWHID = ClsPub.isLong(txtHWHID.Tag);
                BillNew.omodel.HSCWHID = 0;
                BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
                BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);
                BillNew.omodel.HSecManagerID = ClsPub.isLong(txtHSecManagerID.Tag);
                BillNew.omodel.HKeeperID = ClsPub.isLong(txtHKeeperID.Tag);
                BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
                BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
                BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);
                BillNew.omodel.HRedBlueFlag = redblue.Checked;

                // Lines are rebuilt from scratch on each save; nothing from the previously loaded
                // lines is carried over except what the grid cells hold, including the hidden
                // source, order and close columns.
                BillNew.DetailColl = new List<Model.ClsKf_POStockInBillSub>();

                for (int i = 0; i <= grdMain.RowCount - 1; i++)
                {
                    // Rows without a material ID are skipped entirely, without validation.
                    if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                    {
                        Model.ClsKf_POStockInBillSub oDetailA = new Model.ClsKf_POStockInBillSub();
                        // Entry IDs follow grid position, not the count of saved lines: with lines
                        // in rows 0 and 2 and row 1 blank, the saved entries get IDs 1 and 3.
                        oDetailA.HEntryID = i + 1;
                        oDetailA.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                        oDetailA.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                        oDetailA.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                        oDetailA.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                        oDetailA.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                        oDetailA.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                        oDetailA.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                        oDetailA.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                        oDetailA.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                        oDetailA.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                        oDetailA.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                        oDetailA.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                        oDetailA.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                        oDetailA.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                        oDetailA.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                        // Unit, quantity and warehouse are checked per row in that order; the
                        // message gives the 1-based row number, and one bad row aborts the whole
                        // save with nothing written.
                        if (oDetailA.HUnitID == 0)
                        {
                            MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，计量单位没有选择");
                            return false;
                        }

                        oDetailA.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                        oDetailA.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                        // The grid always holds positive quantities; zero or negative is refused
                        // before the red sign flip below, so red bills are entered as positive
                        // figures too.
                        if (oDetailA.HQty<=0)
                        {
                            MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                            return false;
                            
                        }
                        // For red bills quantity, money and tax money are stored negative; e.g.
                        // grid quantity 3 with money 30 and tax money 35.1 is saved as -3, -30 and
                        // -35.1. Prices and the must-receive quantity keep their sign.
                        if (redblue.Checked == true)
                        {
                            oDetailA.HQty = -oDetailA.HQty;
                            oDetailA.HMoney = -ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                            oDetailA.HTaxMoney = -ClsPub.isDoule(grdMain.Rows[i].Cells[HTaxMoneyCol].Value);
                        }
                        else
                        {
                            oDetailA.HQty = oDetailA.HQty;
                            oDetailA.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                            oDetailA.HTaxMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HTaxMoneyCol].Value);
                        }
                        oDetailA.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                        oDetailA.HTaxPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HTaxPriceCol].Value);
                        oDetailA.HOrderPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HOrderPriceCol].Value);
                        oDetailA.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                        if (oDetailA.HWHID == 0)
                        {
                            MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，仓库没有选择");
                            return false;
                        }
                        // The secondary warehouse and stock-place IDs are always saved as 0, like
                        // HSCWHID in the header.
                        oDetailA.HSCWHID = 0;
                        oDetailA.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                        oDetailA.HSCSPID = 0;
                        oDetailA.HSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPGroupIDCol].Value);
                        oDetailA.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);

                        oDetailA.HPOOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                        oDetailA.HPOOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                        oDetailA.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                        oDetailA.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                        oDetailA.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                        oDetailA.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);

                        this.BillNew.DetailColl.Add(oDetailA);
                    }

                }

                // AddNew inserts; every other mode updates the bill whose HInterID was copied from
                // BillOld above.
                bool flag;
                if (BillStatus == ClsPub.Enum_BillStatus.AddNew)
                {
                    flag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
                }
                else
                {
                    flag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
                }
                if (flag)
                {
                    BillChange = true;
                    MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                    // After an insert the new HInterID is read from BillNew into BillOld so
                    // Sub_ShowBill reloads the saved bill; after an update BillOld already holds
                    // it. Both switch to Browse first, so the reload shows the bill locked.
                    if (BillStatus == ClsPub.Enum_BillStatus.AddNew)
                    {
                        BillStatus = ClsPub.Enum_BillStatus.Browse;
                        BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                        Sub_ShowBill();
                    }
                    else if (BillStatus == ClsPub.Enum_BillStatus.Modify)
                    {
                        BillStatus = ClsPub.Enum_BillStatus.Browse;
                        Sub_ShowBill();
                    }
                    this.Sub_OperStatus();
                    return true;
                }
                else
                {
                    MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    return false;
                }
            }
        }
        #endregion
        #region 单据操作
        /// <summary>
        /// Rebuilds grdMain with 58 columns, applies the shared first-stage setup, then headers,
        /// hidden columns, the two column lists and the red or blue style; it also refills the
        /// source-type list for the current red flag, so redblue.Checked must be set first.
        /// </summary>
        private void initGrid()//初始化表格
        {
            grdMain.ColumnCount = 58;
            // The form name is the key this grid shares with SaveGrid and DefaultGridView; the
            // barcode grid uses the name plus "1" so the two are kept apart.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSubjoinCol].HeaderText = "附加属性";
            grdMain.Columns[HColorCol].HeaderText = "颜色";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            
            grdMain.Columns[HPropertyNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[HPropertyNameCol].HeaderText = "辅助属性名称";
            grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位名称";
            grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
            grdMain.Columns[HUnitIDCol].HeaderText = "计量单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位名称";
            grdMain.Columns[HQtyMustCol].HeaderText = "应收数量";
            grdMain.Columns[HQtyCol].HeaderText = "实收数量";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";
            grdMain.Columns[HTaxPriceCol].HeaderText = "含税单价";
            grdMain.Columns[HTaxMoneyCol].HeaderText = "含税金额";
            grdMain.Columns[HOrderPriceCol].HeaderText = "标准采购价格";
            grdMain.Columns[HWHNumberCol].HeaderText = "收料仓库代码";
            grdMain.Columns[HWHNameCol].HeaderText = "收料仓库名称";
            grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
            grdMain.Columns[HSPNameCol].HeaderText = "仓位名称";
            grdMain.Columns[HSPGroupNumberCol].HeaderText = "仓位组代码";
            grdMain.Columns[HSPGroupNameCol].HeaderText = "仓位组名称";
            grdMain.Columns[HBatchNoCol].HeaderText = "批次";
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

            // The tag column holds "*" on filled rows. It is hidden like the ID columns.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HSPIDCol].Visible = false;
            grdMain.Columns[HSCSPIDCol].Visible = false;
            grdMain.Columns[HSPGroupIDCol].Visible = false;
            grdMain.Columns[HSPNumberCol].Visible = false;
            grdMain.Columns[HSPNameCol].Visible = false;
            grdMain.Columns[HSCSPNumberCol].Visible = false;
            grdMain.Columns[HSCSPNameCol].Visible = false;
            grdMain.Columns[HSPGroupNumberCol].Visible = false;
            grdMain.Columns[HSPGroupNameCol].Visible = false;
            grdMain.Columns[HBatchNoCol].Visible = false;
            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HPropertyNumberCol].Visible = false;
            grdMain.Columns[HPropertyNameCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HSecUnitNumberCol].Visible = false;
            grdMain.Columns[HSecUnitNameCol].Visible = false;
            grdMain.Columns[HSecUnitRateCol].Visible = false;
            grdMain.Columns[HSubjoinCol].Visible = false;
            grdMain.Columns[HColorCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HWHIDCol].Visible = false;
            grdMain.Columns[HSCWHIDCol].Visible = false;
            grdMain.Columns[HSCWHNumberCol].Visible = false;
            grdMain.Columns[HSCWHNameCol].Visible = false;
            grdMain.Columns[HPOOrderEntryIDCol].Visible = false;
            grdMain.Columns[HPOOrderBillNoCol].Visible = false;
            grdMain.Columns[HSeOrderInterIDCol].Visible = false;
            grdMain.Columns[HSeOrderEntryIDCol].Visible = false;
            grdMain.Columns[HSeOrderBillNoCol].Visible = false;
            grdMain.Columns[HPOOrderInterIDCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HEntryCloseDateCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;


            // A comma-separated list of column indices for initGridLast; with the constants above
            // it reads "17,3,7,9,11,14,18,19,24,30,36,38,39".
            string HideCol = HQtyCol + "," + HMaterNumberCol + "," + HPropertyNumberCol + "," + HSecUnitNumberCol + "," + HSecUnitRateCol + ","
               + HUnitNumberCol + "," + HPriceCol + "," + HMoneyCol + "," + HWHNumberCol + "," + HSPNumberCol + ","
               + HSPGroupNumberCol + "," + HBatchNoCol + "," + HRemarkCol;
            // Columns handed to the totals grid: "17,16,19", that is quantity, must-receive
            // quantity and money; tax money is not among them.
            string SumCol = HQtyCol + "," + HQtyMustCol + "," + HMoneyCol;
            DBUtility.Xt_BaseBillFun.initGridLast(HideCol, SumCol, oSumGrid);
            // The style follows the red flag at the moment of the call.
            if (redblue.Checked == true)
            { oSumGrid.SetGridRedMain(); }
            else { oSumGrid.SetGridMain(); }
            // Refills the source-type list for the current colour and selects its first entry;
            // saving writes this box's text into HMainSourceBillType.
            BLL.ClsPub_BLL.GetBillSource(ModName, redblue.Checked, this.cmbSourceBillType);
            this.cmbSourceBillType.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the 15-column barcode grid; it is read-only, only quantity (column 7) is handed
        /// to the totals grid, and the first list is empty.
        /// </summary>
        private void initGrid_Sub()//初始化条码表格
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

            string HideCol = "";
            string SumCol = SecHQtyCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(HideCol, SumCol, oSumGrid_Sub);
        }
        /// <summary>
        /// Recomputes a line from the changed cell twice against the same quantity column, once
        /// with price and money and once with tax price and tax money; blank rows are skipped. sCol
        /// tells the helper which cell the user changed.
        /// </summary>
        public void Sub_RowCount(int sRow, int sCol)
        {
            if (IsNullRow(sRow)) return;
            BLL.ClsPub_BLL.Sub_RowCount(grdMain, sRow, sCol, HQtyCol, HPriceCol, HMoneyCol);
            BLL.ClsPub_BLL.Sub_RowCount(grdMain, sRow, sCol, HQtyCol, HTaxPriceCol, HTaxMoneyCol);
        }

        /// <summary>
        /// 重新计算所有行的相关列
        /// </summary>
        public void ReCountAllRow()
        {
            // Replays the quantity-changed case on every non-blank row.
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (!IsNullRow(i))
                {
                    Sub_RowCount(i, HQtyCol);
                }
            }
        }

        /// <summary>
        /// 当前格是否允许编辑,考虑有的格需要下级选择才能编辑的情形
        /// </summary>
        /// <param name="oCell"></param>
        /// <returns></returns>
        public bool CheckGridCell(Cell oCell)
        {
            // The material number and unit name cells are refused because they are filled through
            // lookups; every other column is allowed and clears the totals helper's EditStatus
            // flag, which Sub_GridKey sets back to true.
            int Row = oCell.Row;
            int Col = oCell.Col;
            if (Col == HMaterNumberCol)
            {
                return false;
            }
            else if (Col == HUnitNameCol)
            {
                return false;
            }
            else
            {
                oSumGrid.EditStatus = false;
                return true;
            }
        }
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            int iCol = 0;

            return true;
        }

        /// <summary>
        /// 按下功能键的触发事件
        /// </summary>
        /// <param name="sKeyCode">触发功能键</param>
        /// <param name="sRow">行</param>
        /// <param name="sCol">列</param>
        /// <param name="oEdit">当前编辑控件</param>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            #region  基础信息操作类实例
            
            ClsIF_Property_View oPropView = new ClsIF_Property_View();
            ClsIF_StockPlace_View oSPlaceView = new ClsIF_StockPlace_View();
            ClsIF_StockPlaceGroup_View oSGroupView = new ClsIF_StockPlaceGroup_View();
            ClsIF_Material_View oMaterView = new ClsIF_Material_View();
            ClsIF_Unit_View oUnitView = new ClsIF_Unit_View();
            DAL.ClsGy_MatePriceSup_Ctl oMatePriceSupView = new ClsGy_MatePriceSup_Ctl();
            #endregion
            // Nothing happens while browsing. Key 118 is F7; 117 (F6) has an empty case.
            if (grdStatus == false) return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case 118://F7
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            // Picking a material fills ID, number, name, model and base unit,
                            // applies the header warehouse to the row, then sets quantity 1, the
                            // price for this material from the header supplier, and the material's
                            // order price before recomputing, so a fresh line shows money for one
                            // unit.
                            BLL.ClsBaseSelect_InterFace.SetGridByMater(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol,
                                  HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            BLL.ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(this.txtHWHID.Tag),
                                grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                            oMaterView.GetInfoByID(ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value));
                            grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                            grdMain.Rows[sRow].Cells[HPriceCol].Value = 
                                oMatePriceSupView.GetMatePriceBySup(oMaterView.omodel.HItemID,ClsPub.isLong(this.txtHSupID.Tag));
                            grdMain.Rows[sRow].Cells[HOrderPriceCol].Value = oMaterView.omodel.HOrderPrice.ToString();
                            Sub_RowCount(sRow, HQtyCol);
                            // Writes the chosen number into the editor so the value committed when
                            // editing ends is the lookup result, not the text typed before F7.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HPropertyNumberCol:
                            // Property and stock-place-group pickers open unfiltered; cancelling
                            // clears the three cells and sets the ID to 0 instead of keeping the
                            // old choice.
                            oPropView.WherePart = "";
                            if (oPropView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = oPropView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oPropView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oPropView.oModel.HName;
                                EditingControl.Text = oPropView.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                            }
                            break;
                        case HSecUnitNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HWHNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByWarehouse(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        case HSPNumberCol:
                            string sResult = "";
                            // Stock places are looked up within the row's warehouse; a non-empty
                            // sResult is shown and the handler returns without updating the editor
                            // text.
                            BLL.ClsBaseSelect_InterFace.SetGridByStockPlaceByWh(grdMain, sRow, HWHIDCol, HSPIDCol, HSPNumberCol, HSPNameCol, HSPGroupIDCol, HSPGroupNameCol, ref sResult);
                            if (sResult.Trim() != "")
                            {
                                MessageBox.Show(sResult);
                                return;
                            }
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
                            break;
                        case HSPGroupNumberCol:
                            oSGroupView.WherePart = "";
                            if (oSGroupView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = oSGroupView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = oSGroupView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = oSGroupView.oModel.HName;
                                EditingControl.Text = oSGroupView.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                            }
                            break;
                    }

                    break;
                case 117:
                    break;
            }

        }
        #endregion
        #region 表头控件操作
        /// <summary>
        /// A cancelled pick blanks the text, and txtHSupID_TextChanged then resets the Tag to "0",
        /// so the supplier counts as unchosen in Sub_AllowSave.
        /// </summary>
        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Supplier_View oView = new ClsIF_Supplier_View();
            if (oView.RefreshView())
            {
                txtHSupID.Text = oView.oModel.HName;
                txtHSupID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                txtHSupID.Text = "";
            }
        }

        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            // Keeps Tag in line with an emptied box: an ID left from an earlier choice is dropped
            // when the user clears the text.
            if (txtHSupID.Text.Trim() == "") { txtHSupID.Tag = "0"; }
        }

        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            // After the header warehouse is picked it is also pushed into grdMain through the
            // overload without a row index, unlike the single-row call used on F7.
            BLL.ClsBaseSelect_InterFace.SetTextByWarehouse(txtHWHID);
            BLL.ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(this.txtHWHID.Tag),
                                                          grdMain, HMaterIDCol,  HWHIDCol,  HWHNameCol,  HWHNumberCol);
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            // The other header boxes hand their TextChanged to Sub_ClearText instead of resetting
            // Tag inline.
            BLL.ClsPub_BLL.Sub_ClearText(txtHWHID);
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHEmpID);
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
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
        #region grdMain操作
        /// <summary>
        /// 空白列
        /// </summary>
        /// <param name="Row">行号</param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            // The blank-row test is the shared helper's check on the material ID column; saving,
            // totals and recomputation all use it.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdMain.CurrentCell.ColumnIndex;
            // The edit is cancelled whenever AllowEdit returns true for the edit mode, totals
            // helper and column.
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }        
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling re-syncs the totals grid with grdMain and lets the helper show the current
            // row.
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            oSumGrid.DisplayCurRow(); //显示相应行的记录
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            Sub_RowCount(e.RowIndex, e.ColumnIndex);
            // The grid reuses its editor control for later cells, so the KeyDown handler is
            // removed here; without that, each new edit would attach another copy and one key
            // press would run Sub_GridKey several times.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// grdMain的控件对象与EditingControl_KeyDown关联
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    // Only text-box editors are tracked; other editor kinds get no F-key lookups.
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        /// <summary>
        /// grdMain的控件对象按下键盘执行的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Sends the key with the current row and column; F-key lookups therefore only work
            // while a cell is being edited.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index,grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        #endregion
        #region 报表打印
        private void yl_Click(object sender, EventArgs e)
        {
            // Preview and print (dy) both let the user choose a template for this bill; only a
            // Selected result loads it and runs the report. The set button opens the same dialog
            // without printing.
            BLL.Gy_OpenTmp oFrom = new BLL.Gy_OpenTmp();
            oFrom.sBillName = ModName;
            oFrom.sBillModel = ModCaption;
            oFrom.ShowDialog();
            if (oFrom.OKTag == ClsPub.Enum_OKTag.Selected)
            {
                Sub_SetReport(oFrom.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // Each call builds a new report object and hooks its record events, so the handlers
            // below run against the template just loaded.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            // Header fields are copied from the controls' displayed text, so names appear rather
            // than IDs; the field names are looked up in the loaded template.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();

            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
            Report.FieldByName("原单类型").AsString = txtHInnerBillNo.Text;
            Report.FieldByName("供应商").AsString = txtHSupID.Text;
            Report.FieldByName("仓库").AsString = txtHWHID.Text;
            Report.FieldByName("验收").AsString = txtHSecManagerID.Text;
            Report.FieldByName("保管员").AsString = txtHKeeperID.Text;

            Report.FieldByName("审核人").AsString = txtHChecker.Text;
            Report.FieldByName("制单人").AsString = txtHMaker.Text;
            Report.FieldByName("审核日期").AsString = txtHCheckDate.Text;

            
        }
        private void ReportFetchRecordByDataTable()
        {
            DataTable AdoTable = new DataTable();
            // Rows are pulled from grdMain with HMaterIDCol as the key column, so the report lists
            // the on-screen lines.
            BLL.Utility.FillRecordToReport(Report, grdMain,AdoTable, HMaterIDCol);
        }
        #endregion

        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oFrom = new BLL.Gy_OpenTmp();
            oFrom.sBillName = ModName;
            oFrom.sBillModel = ModCaption;
            oFrom.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oFrom = new BLL.Gy_OpenTmp();
            oFrom.sBillName = ModName;
            oFrom.sBillModel = ModCaption;
            oFrom.ShowDialog();
            if (oFrom.OKTag == ClsPub.Enum_OKTag.Selected)
            {
                Sub_SetReport(oFrom.sOpenTmp);
                Report.Print(true);
            }
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Each source type opens its own picker; for purchase orders, red bills use Refresh2
            // and blue bills Refresh. A picker that returns false leaves the grid untouched.
            if (cmbSourceBillType.Text.Trim() == "收料通知单")
            {
                DAL.Cls_S_IF_POInStockBill oBillView = new Cls_S_IF_POInStockBill();
                if (oBillView.Refresh(""))
                {
                    FillSelectData(oBillView.oBillSelectColl);
                }
            }
            if (cmbSourceBillType.Text.Trim() == "采购订单")
            {
                DAL.Cls_S_IF_POOrderBill oBillView = new Cls_S_IF_POOrderBill();
                if (redblue.Checked == false)
                {
                    if (oBillView.Refresh(""))
                    {
                        FillSelectData(oBillView.oBillSelectColl);
                    }
                }
                else
                {
                    if (oBillView.Refresh2(""))
                    {
                        FillSelectData(oBillView.oBillSelectColl);
                    }
                }
            }
            if (cmbSourceBillType.Text.Trim() == "退料通知单")
            {
                DAL.Cls_S_IF_POInStockBackBill oBillView = new Cls_S_IF_POInStockBackBill();
                if (oBillView.Refresh(""))
                {
                    FillSelectData(oBillView.oBillSelectColl);
                }
            }
            // The type box is locked after any click, even when nothing was picked; only
            // Sub_AddBill enables it again.
            this.cmbSourceBillType.Enabled = false;
        }
        /// <summary>
        /// 源单数据写入表格
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet ds = new DataSet();
            SQLHelper.ClsCN oSQLHelper = new ClsCN();
            // The totals grid is locked while rows are added, then unlocked and refreshed once at
            // the end.
            oSumGrid.Changelock = true;//锁定合计表格
            // Both grids are rebuilt first, so picked lines replace any lines already on screen.
            initGrid();
            initGrid_Sub();
            int iRow = -1;

            foreach (DBUtility.BillSelect oSelect in oList)
            {
                // iRow is the grid row for this selection; each handled selection adds one row and
                // fills it from a view queried by the selection's main and sub IDs.
                iRow = iRow + 1;
                if (oSelect.BillType == "1102")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
                    ds = oSQLHelper.RunProcReturn("select * from h_v_IF_POOrderBillList where hmainid=" + oSelect.BillMainID.ToString()
                        + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_IF_POOrderBillList");
                    // Type "1102" selections are written by Sub_WriteInFormOrder; types "1103" and
                    // "1105" go through Sub_WriteInForm.
                    Sub_WriteInFormOrder(ds.Tables[0], iRow);


                }
                if (oSelect.BillType == "1103")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
                    Application.DoEvents();
                    ds = oSQLHelper.RunProcReturn("select * from h_v_IF_POInStockBillList where hmainid=" + oSelect.BillMainID.ToString()
                        + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_IF_POInStockBillList");
                    Sub_WriteInForm(ds.Tables[0], iRow);
                    Application.DoEvents();
                }
                if (oSelect.BillType == "1105")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
                    ds = oSQLHelper.RunProcReturn("select * from h_v_IF_POInStockBackBillList where hmainid=" + oSelect.BillMainID.ToString()
                        + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_IF_POInStockBackBillList");
                    Sub_WriteInForm(ds.Tables[0], iRow);
                }
            }
            oSumGrid.Changelock = false;//解锁合计表格
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }
        private void Sub_WriteInForm(DataTable oTable,int i)
        {

            // Header boxes are overwritten from every line written, so when lines from several
            // source bills are picked, the last one's department, supplier, employee, warehouse
            // and remark remain.
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            txtHSupID.Text = oTable.Rows[0]["供应商"].ToString();
            txtHSupID.Tag = oTable.Rows[0]["HSupID"].ToString();
            txtHEmpID.Text = oTable.Rows[0]["业务员"].ToString();
            txtHEmpID.Tag = oTable.Rows[0]["HEmpID"].ToString();
            txtHWHID.Tag = oTable.Rows[0]["HWhID"].ToString();
            txtHWHID.Text = oTable.Rows[0]["收料仓库"].ToString();
            txtHRemark.Text = oTable.Rows[0]["表头备注"].ToString();
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["收料仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["收料仓库"].ToString();
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"], 4);
            grdMain.Rows[i].Cells[HTaxPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["含税单价"], 4);
            if (this.redblue.Checked == true)
            {
                // Both quantity and must-receive quantity take the unlinked quantity from the
                // source line.
                grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
                grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
            }
            else 
            { 
                grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
                grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
            }
            // The source IDs, type and number tie the line back to the picked source entry, and
            // the purchase-order columns are copied from the source view as well.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["单据类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oTable.Rows[0]["采购订单主内码"].ToString();
            grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oTable.Rows[0]["采购订单子内码"].ToString();
            grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oTable.Rows[0]["采购订单号"].ToString();
            // Money is recomputed from the filled quantity and prices, as if the quantity had just
            // been typed.
            Sub_RowCount(i, HQtyCol);
        }
        private void Sub_WriteInFormPOSt(DataTable oTable, int i)
        {

            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            txtHEmpID.Text = oTable.Rows[0]["业务员"].ToString();
            txtHEmpID.Tag = oTable.Rows[0]["HEmpID"].ToString();
            txtHManagerID.Text = oTable.Rows[0]["主管"].ToString();
            txtHManagerID.Tag = oTable.Rows[0]["hmangerid"].ToString();
            txtHSupID.Text = oTable.Rows[0]["供应商"].ToString();
            txtHSupID.Tag = oTable.Rows[0]["HSupID"].ToString();
            txtHSecManagerID.Text = oTable.Rows[0]["验收员"].ToString();
            txtHSecManagerID.Tag = oTable.Rows[0]["HSecManagerID"].ToString();
            txtHKeeperID.Tag = oTable.Rows[0]["HKeeperID"].ToString();
            txtHKeeperID.Text = oTable.Rows[0]["保管员"].ToString();
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["收料仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["收料仓库"].ToString();
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"], 4);
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["实收数量"], 2);
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["实收数量"], 2);
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["单据类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oTable.Rows[0]["销售订单主内码"].ToString();
            grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oTable.Rows[0]["销售订单子内码"].ToString();
            grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["销售订单号"].ToString();
            grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oTable.Rows[0]["采购订单主内码"].ToString();
            grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oTable.Rows[0]["采购订单子内码"].ToString();
            grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oTable.Rows[0]["采购订单号"].ToString();
            Sub_RowCount(i, HQtyCol);
        }
        private void Sub_WriteInFormOrder(DataTable oTable, int i)
        {

            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            txtHEmpID.Text = oTable.Rows[0]["业务员"].ToString();
            txtHEmpID.Tag = oTable.Rows[0]["HEmpID"].ToString();
            txtHManagerID.Text = oTable.Rows[0]["主管"].ToString();
            txtHManagerID.Tag = oTable.Rows[0]["hmangerid"].ToString();
            txtHSupID.Text = oTable.Rows[0]["供应商"].ToString();
            txtHSupID.Tag = oTable.Rows[0]["HSupID"].ToString();
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"], 4);
            // From an order, red bills take the quantity already linked and blue bills the
            // remaining unlinked one: if the view reports 60 linked and 40 unlinked, a blue bill
            // gets 40 and a red bill 60.
            if (this.redblue.Checked == true)
            {
                grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["关联数量"], 2);
                grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["关联数量"], 2);
            }
            else
            {
                grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
                grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
            }
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["单据类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            // Here the source is the order itself, so the order ID, entry ID and number repeat the
            // source columns.
            grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            Sub_RowCount(i, HQtyCol);
        }
        private void Sub_ChangeSourceBill()
        {
            // Called after redblue_Click has already flipped the flag. Outside AddNew and Modify
            // it does nothing, and the button is disabled in Browse. Cancelling flips the flag
            // back; confirming refills the source-type list for the new colour and starts a blank
            // bill in it.
            if ((BillStatus == ClsPub.Enum_BillStatus.AddNew) || (BillStatus == ClsPub.Enum_BillStatus.Modify))
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    if (redblue.Checked == true)
                    {
                        redblue.Checked = false;
                    }
                    else
                    {
                        redblue.Checked = true;
                    }
                    return;
                }

                else
                {
                    if (redblue.Checked == false)
                    {
                        BLL.ClsPub_BLL.GetBillSource(ModName, redblue.Checked, this.cmbSourceBillType);
                        this.cmbSourceBillType.SelectedIndex = 0;
                    }
                    else if (redblue.Checked == true)
                    {
                        BLL.ClsPub_BLL.GetBillSource(ModName, redblue.Checked, this.cmbSourceBillType);
                        this.cmbSourceBillType.SelectedIndex = 0;
                    }
                    // Sub_AddBill keeps the new flag, unlike xz_Click, which clears it first.
                    Sub_AddBill();
                }
            }
        }

        private void redblue_Click(object sender, EventArgs e)
        {
            // The button is toggled in code because the designer does not set it to check on
            // click.
            if (redblue.Checked == true)
            {
                redblue.Checked = false;
            }
            else
            {
                redblue.Checked = true;
            }
            Sub_ChangeSourceBill();
        }

        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            string sSQL = "";
            string sWhere = "";
            // All four queries need a material: with no current row, or a row without a material
            // ID, the key is ignored.
            if (grdMain.CurrentRow != null)
            {
                if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) == 0)
                {
                    return;
                }
            }
            else
            {
                return;
            }
            // F1, F2 and F12 build a query on the row's material ID, F1 and F2 limited to the
            // latest 50 records by descending hmainid; F3 instead passes the ID as the dialog's
            // where text to a stored procedure. Each opens the shared query dialog modally.
            if (e.KeyCode == Keys.F1)//采购入库查询
            {
                sSQL = "select top 50 * from  h_v_IF_POStockInBillList where hmaterid="
                + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString()
                + " order by hmainid desc";
                sWhere = "";
                BLL.Gy_ReportQuery oFrom = new BLL.Gy_ReportQuery();
                oFrom.sSQL = sSQL;
                oFrom.sDlgWhere = sWhere;
                oFrom.ModCaption = "采购入库记录";
                oFrom.ShowDialog();
            }

            if (e.KeyCode == Keys.F2)//销售出库查询
            {
                sSQL = "select top 50 * from  h_v_IF_SellOutBillList where hmaterid="
                + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString()
                + " order by hmainid desc";
                sWhere = "";
                BLL.Gy_ReportQuery oFrom = new BLL.Gy_ReportQuery();
                oFrom.sSQL = sSQL;
                oFrom.sDlgWhere = sWhere;
                oFrom.ModCaption = "销售出库记录";
                oFrom.ShowDialog();
            }

            if (e.KeyCode == Keys.F3)//库存进出记录
            {
                sSQL = "exec h_p_IF_ICStockBillList ";
                sWhere = ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                BLL.Gy_ReportQuery oFrom = new BLL.Gy_ReportQuery();
                oFrom.sSQL = sSQL;
                oFrom.sDlgWhere = sWhere;
                oFrom.ModCaption = "出入库记录";
                oFrom.ShowDialog();
            }

            if (e.KeyCode == Keys.F12)//及时库存查询
            {
                sSQL = "select * from  h_v_IF_ICInventoryList where hmaterid="
                    + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                sWhere = "";
                BLL.Gy_ReportQuery oFrom = new BLL.Gy_ReportQuery();
                oFrom.sSQL = sSQL;
                oFrom.sDlgWhere = sWhere;
                oFrom.ModCaption = "及时库存";
                oFrom.ShowDialog();
            }
        }

        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (grdMain.CurrentRow == null) return;
            ShowStockQty(grdMain.CurrentRow.Index);
        }

        private void ShowStockQty(int sRow)
        {
            DAL.ClsIF_Material_View oMatView = new ClsIF_Material_View();
            // Shows the stock text returned by GetStockQty for the clicked row's material in the
            // status label; a blank row or a failed lookup clears it.
            if (ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value) != 0)
            {
                string reval="";
                if (oMatView.GetStockQty(ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value),ref reval))
                {
                    lblHStockQty.Text = reval;
                }
                else
                {
                    lblHStockQty.Text = "";
                }
            }            
            else
            {
                lblHStockQty.Text = "";
            }
        }

        private void txtHSupID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int left = 0;
                int top = 0;
                // Enter in a header box opens a drop-down picker; SetXY computes its position from
                // the form, the P1 panel, the header group and the box.
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, this.txtHSupID, ref left, ref top);
                BLL.ClsBaseDownSelect_InterFace.SetTextBySupplier(txtHSupID, left, top);
            }
        }

        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int left = 0;
                int top = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, this.txtHWHID, ref left, ref top);
                BLL.ClsBaseDownSelect_InterFace.SetTextByWarehouse(txtHWHID, left, top);
            }
        }

        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int left = 0;
                int top = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, this.txtHDeptID, ref left, ref top);
                BLL.ClsBaseDownSelect_InterFace.SetTextByDept(txtHDeptID, left, top);
            }
        }

        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int left = 0;
                int top = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, this.txtHSecManagerID, ref left, ref top);
                BLL.ClsBaseDownSelect_InterFace.SetTextByEmployee(txtHSecManagerID, left, top);
            }
        }

        private void txtHEmpID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int left = 0;
                int top = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, this.txtHEmpID, ref left, ref top);
                BLL.ClsBaseDownSelect_InterFace.SetTextByEmployee(txtHEmpID, left, top);
            }
        }

        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int left = 0;
                int top = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, this.txtHKeeperID, ref left, ref top);
                BLL.ClsBaseDownSelect_InterFace.SetTextByEmployee(txtHKeeperID, left, top);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            enterkey = false;
            // Enter inside a grdMain cell editor is taken over here, so the grid never moves to
            // the next row on Enter; in any column but material number it is simply swallowed. In
            // the material number column it commits the typed text and opens a material drop-down
            // under the cell.
            if (keyData == Keys.Enter)
            {
                if (grdMain.IsCurrentCellInEditMode)
                {
                    enterkey = true;
                    if (grdMain.CurrentCell.ColumnIndex != HMaterNumberCol)
                    {
                        return true;
                    }

                    int ioffset_y = 40;
                    int ioffset_x = 40;
                    // Drop-down position: 40 plus the heights of displayed rows from the current
                    // one down to row 1, and 40 plus the widths of displayed columns from the
                    // current one down to column 1. E.g. current row 3 with rows 1 to 3 shown at
                    // 23 pixels gives 109, and MainTop adds 35 plus the form and grid offsets.
                    for (int i = grdMain.CurrentCell.RowIndex; i > 0; i--)
                    {
                        if (grdMain.Rows[i].Displayed)
                        {
                            ioffset_y = ioffset_y + grdMain.Rows[i].Height;
                        }
                    }

                    for (int j = grdMain.CurrentCell.ColumnIndex; j > 0; j--)
                    {
                        if (grdMain.Columns[j].Displayed)
                        {
                            ioffset_x = ioffset_x + grdMain.Columns[j].Width;
                        }
                    }
                    int MainLeft = this.Location.X + grdMain.Location.X + ioffset_x;
                    int MainTop = this.Location.Y + grdMain.Location.Y + ioffset_y + 35;


                    // The editor text is copied into the cell first because the drop-down search
                    // reads the cell value, which is not updated until editing ends.
                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value = this.EditingControl.Text;

                    string sValue = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value);
                    BLL.ClsBaseDownSelect_InterFace.SetGridByMater(this.grdMain, sValue,
                        grdMain.CurrentRow.Index, HMaterIDCol, MainLeft, MainTop);

                    // A material was chosen when the ID cell is non-zero; the row is then filled
                    // like the F7 path: number, model, name, unit, quantity 1, supplier price,
                    // order price and warehouse.
                    if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0)
                    {
                        DAL.ClsIF_Material_View oMaterView = new ClsIF_Material_View();
                        DAL.ClsIF_Unit_View oUnitView = new ClsIF_Unit_View();
                        DAL.ClsGy_MatePriceSup_Ctl oMatePriceSupView = new ClsGy_MatePriceSup_Ctl();
                        if (oMaterView.GetInfoByID(ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)))
                        {
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNumberCol].Value = oMaterView.omodel.HNumber;
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterModelCol].Value = oMaterView.omodel.HModel;
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNameCol].Value = oMaterView.omodel.HName;
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oMaterView.omodel.HUnitID.ToString();
                            if (oUnitView.GetInfoByID(oMaterView.omodel.HUnitID))
                            {
                                // When the unit lookup succeeds, the unit ID is overwritten with
                                // the unit record's ID; when it fails, the material's unit ID
                                // stays but the unit number and name cells keep their old values.
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oUnitView.omodel.HItemID;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = oUnitView.omodel.HName;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = oUnitView.omodel.HNumber;
                            }
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[HQtyCol].Value = 1;
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[HPriceCol].Value =
                                oMatePriceSupView.GetMatePriceBySup(oMaterView.omodel.HItemID, ClsPub.isLong(txtHSupID.Tag));
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[HOrderPriceCol].Value =
                                oMaterView.omodel.HOrderPrice.ToString();

                            // This path uses SetGridWarehouse, not the SetGridWarehouse_IF used on
                            // F7, with the same header warehouse and row.
                            BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(this.txtHWHID.Tag),
                                grdMain, HMaterIDCol, grdMain.CurrentRow.Index, HWHIDCol, HWHNameCol, HWHNumberCol);
                            Sub_RowCount(grdMain.CurrentRow.Index, HQtyCol);

                            // Puts the resolved material number into the editor so the value
                            // committed when editing ends is the number, not the typed search
                            // text.
                            this.EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[
                                grdMain.CurrentCell.ColumnIndex].Value.ToString();
                        }
                    }
                    // Returning true marks Enter as handled, so the grid's own Enter processing
                    // does not run.
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void tm_Click(object sender, EventArgs e)
        {
            // Loads the barcode lines first, then switches to the second tab.
            Sub_ShowBill_Sub();
            tabControl1.SelectedIndex = 1;
        }

        public void Sub_ShowBill_Sub()
        {
            DAL.ClsIF_Warehouse_View oWhView = new ClsIF_Warehouse_View();
            DAL.ClsIF_Material_View oMaterView = new ClsIF_Material_View();

            // Loads the barcode scheme of BillOld.omodel.HInterID into DetailSubColl; failure
            // shows the message and leaves grdSub as it was.
            if (BillOld.ShowBill_Scheme(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            else
            {
                initGrid_Sub();
                int i = 0;
                foreach (Model.ClsKf_POStockInBillScheme oDetailSub in BillOld.DetailSubColl)
                {
                    // Rows are added with the same rule as in Sub_ShowBill, so row i always
                    // exists.
                    if (i >= grdSub.RowCount - 1)
                        grdSub.Rows.Add();
                    grdSub.Rows[i].Cells[SecHTagCol].Value = "*";
                    grdSub.Rows[i].Cells[SecHSourceBillNoCol].Value = oDetailSub.HSourceBillNo;
                    grdSub.Rows[i].Cells[SecHSourceInterIDCol].Value = oDetailSub.HSourceInterID.ToString();
                    grdSub.Rows[i].Cells[SecHSourceEntryIDCol].Value = oDetailSub.HSourceEntryID.ToString();
                    grdSub.Rows[i].Cells[SecHSourceBillTypeCol].Value = oDetailSub.HSourceBillType.Trim();
                    grdSub.Rows[i].Cells[SecHMaterIDCol].Value = oDetailSub.HMaterID.ToString();
                    if (oMaterView.GetInfoByID(oDetailSub.HMaterID))
                    {
                        grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = oMaterView.omodel.HNumber;
                        grdSub.Rows[i].Cells[SecHMaterNameCol].Value = oMaterView.omodel.HName;
                        grdSub.Rows[i].Cells[SecHMaterModelCol].Value = oMaterView.omodel.HModel;
                    }
                    else
                    {
                        grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = "";
                        grdSub.Rows[i].Cells[SecHMaterNameCol].Value = "";
                        grdSub.Rows[i].Cells[SecHMaterModelCol].Value = "";
                    }
                    grdSub.Rows[i].Cells[SecHWhIDCol].Value = oDetailSub.HWhID.ToString();
                    if(oWhView.GetInfoByID(oDetailSub.HWhID))
                    {
                        grdSub.Rows[i].Cells[SecHWhNumberCol].Value = oWhView.omodel.HNumber;
                        grdSub.Rows[i].Cells[SecHWhNameCol].Value = oWhView.omodel.HName;
                    }
                    else
                    {
                        grdSub.Rows[i].Cells[SecHWhNameCol].Value = "";
                        grdSub.Rows[i].Cells[SecHWhNumberCol].Value = "";
                    }
                    grdSub.Rows[i].Cells[SecHBarCodeCol].Value = oDetailSub.HBarCode;
                    grdSub.Rows[i].Cells[SecHQtyCol].Value = oDetailSub.HQty.ToString();
                    i = i + 1;
                }

                // The barcode quantity total is refreshed once, after all rows are written.
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid_Sub);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns timer1, so disposing it releases the timer together
            // with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. timer1 is enabled at construction, so its first tick decides the
        /// form's first screen; KeyPreview is on; grdMain and grdSub are created read-only with
        /// user row adding and deleting off, so rows come only from code; the four navigation
        /// buttons are hidden; and the source-type box starts with three fixed entries before
        /// initGrid calls GetBillSource on it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_POStockInBill));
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
            this.sz = new System.Windows.Forms.ToolStripButton();
            this.syz = new System.Windows.Forms.ToolStripButton();
            this.xyz = new System.Windows.Forms.ToolStripButton();
            this.mz = new System.Windows.Forms.ToolStripButton();
            this.tm = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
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
            this.复制单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redblue = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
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
            this.cmdHManagerID = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHManagerID = new System.Windows.Forms.TextBox();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdSourceBillNo = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbSourceBillType = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmdHSecManagerID = new System.Windows.Forms.Button();
            this.cmdHEmpID = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHEmpID = new System.Windows.Forms.TextBox();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdHKeeperID = new System.Windows.Forms.Button();
            this.txtHKeeperID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.cmdHWHID = new System.Windows.Forms.Button();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHWHID = new System.Windows.Forms.TextBox();
            this.txtHExplanation = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmdHSupID = new System.Windows.Forms.Button();
            this.txtHSupID = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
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
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblHStockQty = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grdSub = new System.Windows.Forms.DataGridView();
            this.grdSumSub = new System.Windows.Forms.DataGridView();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.gbUp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.panel6.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSumSub)).BeginInit();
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
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.toolStripSeparator1,
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.tm,
            this.toolStripSeparator3,
            this.qt,
            this.redblue,
            this.toolStripSeparator9,
            this.tc,
            this.toolStripSeparator12,
            this.mrlk,
            this.toolStripSeparator11,
            this.bclk,
            this.toolStripSeparator10});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1140, 50);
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
            this.sz.Visible = false;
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
            this.syz.Visible = false;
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
            this.xyz.Visible = false;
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
            this.mz.Visible = false;
            this.mz.Click += new System.EventHandler(this.mz_Click);
            // 
            // tm
            // 
            this.tm.AutoSize = false;
            this.tm.Image = ((System.Drawing.Image)(resources.GetObject("tm.Image")));
            this.tm.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tm.Name = "tm";
            this.tm.Size = new System.Drawing.Size(35, 47);
            this.tm.Text = "条码";
            this.tm.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tm.Click += new System.EventHandler(this.tm_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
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
            this.隐藏列设置ToolStripMenuItem,
            this.复制单据ToolStripMenuItem});
            this.qt.Image = ((System.Drawing.Image)(resources.GetObject("qt.Image")));
            this.qt.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = System.Drawing.Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new System.Drawing.Size(42, 47);
            this.qt.Text = "其他";
            this.qt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 反关闭ToolStripMenuItem
            // 
            this.反关闭ToolStripMenuItem.Name = "反关闭ToolStripMenuItem";
            this.反关闭ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.反关闭ToolStripMenuItem.Text = "反关闭";
            this.反关闭ToolStripMenuItem.Click += new System.EventHandler(this.反关闭ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(127, 6);
            // 
            // 审核ToolStripMenuItem
            // 
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.审核ToolStripMenuItem.Text = "审核";
            this.审核ToolStripMenuItem.Click += new System.EventHandler(this.审核ToolStripMenuItem_Click);
            // 
            // 反审核ToolStripMenuItem
            // 
            this.反审核ToolStripMenuItem.Name = "反审核ToolStripMenuItem";
            this.反审核ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.反审核ToolStripMenuItem.Text = "反审核";
            this.反审核ToolStripMenuItem.Click += new System.EventHandler(this.反审核ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(127, 6);
            // 
            // 作废ToolStripMenuItem
            // 
            this.作废ToolStripMenuItem.Name = "作废ToolStripMenuItem";
            this.作废ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.作废ToolStripMenuItem.Text = "作废";
            this.作废ToolStripMenuItem.Click += new System.EventHandler(this.作废ToolStripMenuItem_Click);
            // 
            // 撤销作废ToolStripMenuItem
            // 
            this.撤销作废ToolStripMenuItem.Name = "撤销作废ToolStripMenuItem";
            this.撤销作废ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.撤销作废ToolStripMenuItem.Text = "撤销作废";
            this.撤销作废ToolStripMenuItem.Click += new System.EventHandler(this.撤销作废ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(127, 6);
            // 
            // 隐藏列设置ToolStripMenuItem
            // 
            this.隐藏列设置ToolStripMenuItem.Name = "隐藏列设置ToolStripMenuItem";
            this.隐藏列设置ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.隐藏列设置ToolStripMenuItem.Text = "隐藏列设置";
            this.隐藏列设置ToolStripMenuItem.Click += new System.EventHandler(this.隐藏列设置ToolStripMenuItem_Click);
            // 
            // 复制单据ToolStripMenuItem
            // 
            this.复制单据ToolStripMenuItem.Name = "复制单据ToolStripMenuItem";
            this.复制单据ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.复制单据ToolStripMenuItem.Text = "复制单据";
            this.复制单据ToolStripMenuItem.Click += new System.EventHandler(this.复制单据ToolStripMenuItem_Click);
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
            this.mrlk.Size = new System.Drawing.Size(57, 47);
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
            this.bclk.Size = new System.Drawing.Size(57, 47);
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
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(1060, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(31, 20);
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
            this.txtHSecManagerID.Location = new System.Drawing.Point(375, 79);
            this.txtHSecManagerID.Name = "txtHSecManagerID";
            this.txtHSecManagerID.Size = new System.Drawing.Size(166, 21);
            this.txtHSecManagerID.TabIndex = 24;
            this.txtHSecManagerID.Tag = "0";
            this.txtHSecManagerID.TextChanged += new System.EventHandler(this.txtHSecManagerID_TextChanged);
            this.txtHSecManagerID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHSecManagerID_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(314, 79);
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
            this.P1.Size = new System.Drawing.Size(1060, 229);
            this.P1.TabIndex = 31;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(313, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(66, 28);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.cmdHManagerID);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.txtHManagerID);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.cmdSourceBillNo);
            this.gbUp.Controls.Add(this.textBox2);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.cmbSourceBillType);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.cmdHSecManagerID);
            this.gbUp.Controls.Add(this.cmdHEmpID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.cmdHKeeperID);
            this.gbUp.Controls.Add(this.txtHKeeperID);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.cmdHWHID);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.txtHWHID);
            this.gbUp.Controls.Add(this.txtHExplanation);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.cmdHSupID);
            this.gbUp.Controls.Add(this.txtHSupID);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHSecManagerID);
            this.gbUp.Location = new System.Drawing.Point(0, 27);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(906, 198);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // cmdHManagerID
            // 
            this.cmdHManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHManagerID.Image")));
            this.cmdHManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHManagerID.Location = new System.Drawing.Point(256, 138);
            this.cmdHManagerID.Name = "cmdHManagerID";
            this.cmdHManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHManagerID.TabIndex = 138;
            this.cmdHManagerID.UseVisualStyleBackColor = false;
            this.cmdHManagerID.Click += new System.EventHandler(this.cmdHManagerID_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(32, 141);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 136;
            this.label12.Text = "负 责 人";
            // 
            // txtHManagerID
            // 
            this.txtHManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHManagerID.Location = new System.Drawing.Point(90, 138);
            this.txtHManagerID.Name = "txtHManagerID";
            this.txtHManagerID.Size = new System.Drawing.Size(166, 21);
            this.txtHManagerID.TabIndex = 137;
            this.txtHManagerID.Tag = "0";
            this.txtHManagerID.Click += new System.EventHandler(this.txtHManagerID_TextChanged);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(90, 167);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(763, 21);
            this.txtHRemark.TabIndex = 135;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(30, 167);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 134;
            this.label7.Text = "备    注";
            // 
            // cmdSourceBillNo
            // 
            this.cmdSourceBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdSourceBillNo.Image")));
            this.cmdSourceBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdSourceBillNo.Location = new System.Drawing.Point(832, 109);
            this.cmdSourceBillNo.Name = "cmdSourceBillNo";
            this.cmdSourceBillNo.Size = new System.Drawing.Size(22, 22);
            this.cmdSourceBillNo.TabIndex = 133;
            this.cmdSourceBillNo.UseVisualStyleBackColor = true;
            this.cmdSourceBillNo.Click += new System.EventHandler(this.cmdSourceBillNo_Click);
            // 
            // textBox2
            // 
            this.textBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox2.Location = new System.Drawing.Point(665, 109);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(166, 21);
            this.textBox2.TabIndex = 132;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(603, 109);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 131;
            this.label22.Text = "选 单 号";
            // 
            // cmbSourceBillType
            // 
            this.cmbSourceBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSourceBillType.FormattingEnabled = true;
            this.cmbSourceBillType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbSourceBillType.Items.AddRange(new object[] {
            "收料通知单",
            "采购订单",
            "手工录入"});
            this.cmbSourceBillType.Location = new System.Drawing.Point(375, 109);
            this.cmbSourceBillType.Name = "cmbSourceBillType";
            this.cmbSourceBillType.Size = new System.Drawing.Size(187, 20);
            this.cmbSourceBillType.TabIndex = 129;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(314, 109);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 128;
            this.label24.Text = "源单类型";
            // 
            // cmdHSecManagerID
            // 
            this.cmdHSecManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSecManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSecManagerID.Image")));
            this.cmdHSecManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSecManagerID.Location = new System.Drawing.Point(541, 79);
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
            this.cmdHEmpID.Location = new System.Drawing.Point(831, 49);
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
            this.label1.Location = new System.Drawing.Point(603, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 86;
            this.label1.Text = "业 务 员";
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpID.Location = new System.Drawing.Point(665, 49);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new System.Drawing.Size(166, 21);
            this.txtHEmpID.TabIndex = 87;
            this.txtHEmpID.Tag = "0";
            this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
            this.txtHEmpID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHEmpID_KeyDown);
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(90, 109);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(166, 21);
            this.txtHDeptID.TabIndex = 85;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            this.txtHDeptID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHDeptID_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(31, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 84;
            this.label3.Text = "部    门";
            // 
            // cmdHKeeperID
            // 
            this.cmdHKeeperID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHKeeperID.Image")));
            this.cmdHKeeperID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHKeeperID.Location = new System.Drawing.Point(831, 79);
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
            this.txtHKeeperID.Location = new System.Drawing.Point(665, 79);
            this.txtHKeeperID.Name = "txtHKeeperID";
            this.txtHKeeperID.Size = new System.Drawing.Size(166, 21);
            this.txtHKeeperID.TabIndex = 82;
            this.txtHKeeperID.TextChanged += new System.EventHandler(this.txtHKeeperID_TextChanged);
            this.txtHKeeperID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHKeeperID_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(603, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 81;
            this.label6.Text = "保 管 员";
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
            this.cmdHWHID.Location = new System.Drawing.Point(256, 79);
            this.cmdHWHID.Name = "cmdHWHID";
            this.cmdHWHID.Size = new System.Drawing.Size(22, 22);
            this.cmdHWHID.TabIndex = 78;
            this.cmdHWHID.UseVisualStyleBackColor = false;
            this.cmdHWHID.Click += new System.EventHandler(this.cmdHWHID_Click);
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(256, 109);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHDeptID.TabIndex = 77;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(31, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 62;
            this.label5.Text = "仓    库";
            // 
            // txtHWHID
            // 
            this.txtHWHID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWHID.Location = new System.Drawing.Point(90, 79);
            this.txtHWHID.Name = "txtHWHID";
            this.txtHWHID.Size = new System.Drawing.Size(166, 21);
            this.txtHWHID.TabIndex = 63;
            this.txtHWHID.Tag = "0";
            this.txtHWHID.TextChanged += new System.EventHandler(this.txtHWHID_TextChanged);
            this.txtHWHID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHWHID_KeyDown);
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExplanation.Location = new System.Drawing.Point(375, 140);
            this.txtHExplanation.Multiline = true;
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new System.Drawing.Size(479, 21);
            this.txtHExplanation.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(314, 143);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "摘    要";
            // 
            // cmdHSupID
            // 
            this.cmdHSupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSupID.Image")));
            this.cmdHSupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSupID.Location = new System.Drawing.Point(541, 49);
            this.cmdHSupID.Name = "cmdHSupID";
            this.cmdHSupID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSupID.TabIndex = 42;
            this.cmdHSupID.UseVisualStyleBackColor = true;
            this.cmdHSupID.Click += new System.EventHandler(this.cmdHSupID_Click);
            // 
            // txtHSupID
            // 
            this.txtHSupID.BackColor = System.Drawing.Color.Beige;
            this.txtHSupID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSupID.Location = new System.Drawing.Point(90, 49);
            this.txtHSupID.Name = "txtHSupID";
            this.txtHSupID.Size = new System.Drawing.Size(452, 21);
            this.txtHSupID.TabIndex = 41;
            this.txtHSupID.TextChanged += new System.EventHandler(this.txtHSupID_TextChanged);
            this.txtHSupID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHSupID_KeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(31, 49);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 40;
            this.label14.Text = "供 应 商";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(595, 23);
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
            this.label9.Location = new System.Drawing.Point(314, 20);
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
            this.panel2.Location = new System.Drawing.Point(41, 670);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1060, 72);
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
            this.panel3.Location = new System.Drawing.Point(1101, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(39, 692);
            this.panel3.TabIndex = 34;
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
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(41, 279);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1060, 391);
            this.tabControl1.TabIndex = 56;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grdMain);
            this.tabPage1.Controls.Add(this.grdSum);
            this.tabPage1.Controls.Add(this.panel6);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1052, 365);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "出库明细";
            this.tabPage1.UseVisualStyleBackColor = true;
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
            this.grdMain.Location = new System.Drawing.Point(3, 3);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1046, 315);
            this.grdMain.TabIndex = 58;
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdMain_MouseUp);
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdMain_KeyDown);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(3, 318);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1046, 19);
            this.grdSum.TabIndex = 57;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.lblHStockQty);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(3, 337);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1046, 25);
            this.panel6.TabIndex = 56;
            // 
            // lblHStockQty
            // 
            this.lblHStockQty.AutoSize = true;
            this.lblHStockQty.Location = new System.Drawing.Point(8, 6);
            this.lblHStockQty.Name = "lblHStockQty";
            this.lblHStockQty.Size = new System.Drawing.Size(0, 12);
            this.lblHStockQty.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdSub);
            this.tabPage2.Controls.Add(this.grdSumSub);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1052, 270);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "条码信息";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grdSub
            // 
            this.grdSub.AllowUserToAddRows = false;
            this.grdSub.AllowUserToDeleteRows = false;
            this.grdSub.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdSub.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdSub.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSub.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdSub.Location = new System.Drawing.Point(3, 3);
            this.grdSub.Name = "grdSub";
            this.grdSub.ReadOnly = true;
            this.grdSub.RowHeadersWidth = 30;
            this.grdSub.RowTemplate.Height = 23;
            this.grdSub.Size = new System.Drawing.Size(1046, 245);
            this.grdSub.TabIndex = 60;
            // 
            // grdSumSub
            // 
            this.grdSumSub.AllowUserToAddRows = false;
            this.grdSumSub.AllowUserToDeleteRows = false;
            this.grdSumSub.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSumSub.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSumSub.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSumSub.Location = new System.Drawing.Point(3, 248);
            this.grdSumSub.Name = "grdSumSub";
            this.grdSumSub.ReadOnly = true;
            this.grdSumSub.RowTemplate.Height = 23;
            this.grdSumSub.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSumSub.Size = new System.Drawing.Size(1046, 19);
            this.grdSumSub.TabIndex = 59;
            // 
            // Kf_POStockInBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1140, 742);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = "Kf_POStockInBill";
            this.Text = "采购入库单编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Kf_POStockInBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Kf_POStockInBill_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Kf_POStockInBill_FormClosing);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSumSub)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
