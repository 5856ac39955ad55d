/*
 * Edits one material-issue slip: header controls in gbUp, detail lines in grdMain addressed by the
 * column constants below, and a totals strip in grdSum driven through oSumGrid. BillStatus
 * (Browse, Normal or Edit) is the state every path shares, and Sub_OperStatus turns it into
 * enabled buttons, a locked or open header and the grdStatus flag that cell editing checks.
 * BillOld holds the slip loaded from the database by its internal ID, while Sub_SaveBill builds
 * BillNew from the controls each time and stores it only as a new slip. The first tick of timer1,
 * not Load, picks what to show, so a caller must set BillStatus, BillOld.omodel.HInterID, list and
 * ROB before that tick. Approval reads an IC card, maps it to a user ID and name, then runs the
 * check procedure and the status update in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using grproLib;
using DBUtility;
using Pub_Class;
using SQLHelper;
using DAL;
using Model;
using BLL;

namespace WarM
{
    public partial class Kf_MateOutBill_K3 : Form
    {
        /// <summary>
        /// 读卡器句柄
        /// </summary>
        public int icdev;

        /// <summary>
        /// 读卡器返回状态
        /// </summary>
        public short st;

        /// <summary>
        /// K3审核员的内码
        /// </summary>
        public Int64 HUser;

        /// <summary>
        /// K3审核员的名称
        /// </summary>
        public string HK3UserName = "";

        /// <summary>
        /// 跟新单据
        /// </summary>
        public ClsKf_MateOutBill_K3 BillNew = new ClsKf_MateOutBill_K3();

        /// <summary>
        /// 显示单据
        /// </summary>
        public ClsKf_MateOutBill_K3 BillOld = new ClsKf_MateOutBill_K3();

        /// <summary>
        /// 修改单据
        /// </summary>
        public bool BillChange;

        /// <summary>
        /// 单据当前状态
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;

        /// <summary>
        /// datagrid合计栏操作
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();

        /// <summary>
        /// 生产计划的行内码
        /// </summary>
        public long HPPBomID;

        /// <summary>
        /// 生产计划数量
        /// </summary>
        public int HQty;

        /// <summary>
        /// 单据内码
        /// </summary>
        public long KeyID;

        /// <summary>
        /// GRID状态
        /// </summary>
        public bool grdStatus;

        /// <summary>
        /// 明细表编辑控件
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;

        /// <summary>
        /// 报表
        /// </summary>
        private GridppReport Report;

        /// <summary>
        /// 维护状态,采购申请选单
        /// </summary>
        public List<BillSelect> list = new List<BillSelect>();

        /// <summary>
        /// 是否作废
        /// </summary>
        public bool ROB;

        /// <summary>
        /// 标记
        /// </summary>
        public const Int16 HTagCol = 0;

        /// <summary>
        /// 序号
        /// </summary>
        public const Int16 HSnoCol = 1;

        /// <summary>
        /// 物料ID
        /// </summary>
        public const Int16 HMaterIDCol = 2;

        /// <summary>
        /// 物料编码
        /// </summary>
        public const Int16 HMaterNumberCol = 3;

        /// <summary>
        /// 物料名称
        /// </summary>
        public const Int16 HMaterNameCol = 4;

        /// <summary>
        /// 规格型号
        /// </summary>
        public const Int16 HMaterModelCol = 5;

        /// <summary>
        /// 属性
        /// </summary>
        public const Int16 HPropertyIDCol = 6;

        /// <summary>
        /// 属性代码
        /// </summary>
        public const Int16 HPropertyNumberCol = 7;

        /// <summary>
        /// 属性名称
        /// </summary>
        public const Int16 HPropertyNameCol = 8;

        /// <summary>
        /// 计量单位ID
        /// </summary>
        public const Int16 HUnitIDCol = 9;

        /// <summary>
        /// 计量单位
        /// </summary>
        public const Int16 HUnitNumberCol = 10;

        /// <summary>
        /// 计量单位
        /// </summary>
        public const Int16 HUnitNameCol = 11;

        /// <summary>
        /// 货号
        /// </summary>
        public const Int16 HGoodsNumCol = 12;

        /// <summary>
        /// 批号
        /// </summary>
        public const Int16 HBatchNoCol = 13;

        /// <summary>辅助计量单位ID
        /// </summary>
        public const Int16 HSecUnitIDCol = 14;

        /// <summary>计量单位编码
        /// </summary>
        public const Int16 HSecUnitNumberCol = 15;

        /// <summary>计量单位
        /// </summary>
        public const Int16 HSecUnitNameCol = 16;

        /// <summary>
        /// 换算率
        /// </summary>
        public const Int16 HSecUnitRateCol = 17;

        /// <summary>
        /// 应发数量
        /// </summary>
        public const Int16 HQtyMustCol = 18;

        /// <summary>
        /// 实发数量
        /// </summary>
        public const Int16 HQtyCol = 19;

        /// <summary>
        /// 单价
        /// </summary>
        public const Int16 HPriceCol = 20;

        /// <summary>
        /// 金额
        /// </summary>
        public const Int16 HMoneyCol = 21;

        /// <summary>
        /// 仓库Id
        /// </summary>
        public const Int16 HWHIDCol = 22;

        /// <summary>
        /// 仓库代码
        /// </summary>
        public const Int16 HWHNumberCol = 23;

        /// <summary>
        /// 仓库名称
        /// </summary>
        public const Int16 HWHNameCol = 24;

        /// <summary>
        /// Column 25 is only hidden in initGrid; no method shown reads or writes its cells, and a
        /// saved line takes both its HWHID and HSCWHID from HWHIDCol instead.
        /// </summary>
        public const Int16 HSCWHIDCol = 25;

        /// <summary>
        /// 备注
        /// </summary>
        public const Int16 HRemarkCol = 26;

        /// <summary>
        /// 源单ID
        /// </summary>
        public const Int16 HSourceInterIDCol = 27;

        /// <summary>
        /// 源单子ID
        /// </summary>
        public const Int16 HSourceEntryIDCol = 28;

        /// <summary>
        /// 源单单据
        /// </summary>
        public const Int16 HSourceBillNoCol = 29;

        /// <summary>
        /// 源单类型
        /// </summary>
        public const Int16 HSourceBillTypeCol = 30;



        /// <summary>
        /// 销售订单主ID
        /// </summary>
        public const Int16 HSeOrderInterIDCol = 31;


        /// <summary>
        /// 销售订单子ID
        /// </summary>
        public const Int16 HSeOrderEntryIDCol = 32;

        /// <summary>
        /// 销售订单单号
        /// </summary>
        public const Int16 HSeOrderBillNoCol = 33;

        /// <summary>
        /// 采购订单主ID
        /// </summary>
        public const Int16 HPOOrderInterIDCol = 34;

        /// <summary>
        /// 采购订单子ID
        /// </summary>
        public const Int16 HPOOrderEntryIDCol = 35;

        /// <summary>
        /// 采购订单单号
        /// </summary>
        public const Int16 HPOOrderBillNoCol = 36;

        /// <summary>
        /// 关联数量
        /// </summary>
        public const Int16 HRelationQtyCol = 37;

        /// <summary>
        /// 申请单主内码
        /// </summary>
        public const Int16 HRequestInterIDCol = 38;

        /// <summary>
        /// 申请单子内码
        /// </summary>
        public const Int16 HRequestEntryIDCol = 39;

        /// <summary>
        /// 任务单ID
        /// </summary>
        public const Int16 HICMOInterIDCol = 40;

        /// <summary>
        /// 任务单单号
        /// </summary>
        public const Int16 HICMOBillNoCol = 41;

        /// <summary>
        /// 模块号
        /// </summary>
        public const string ModName = "24";

        /// <summary>
        /// 模块名
        /// </summary>
        public const string ModCaption = "生产领料单";

        /// <summary>
        /// 初始化
        /// </summary>
        public Kf_MateOutBill_K3()
        {
            // Builds the controls and wires their events; timer1 is created enabled here, so its
            // Tick handler runs once the form is up and decides whether to show a stored slip,
            // start a new one or fill lines from a selection.
            InitializeComponent();
        }

        /// <summary>
        /// 清除单据
        /// </summary>
        public void Sub_ClearBill()
        {

            // The shared helper clears only the controls inside gbUp; the audit labels sit in
            // panel2, outside that group, so each one is reset by hand below.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // The maker label is preset to the current user so a new slip shows who is writing it;
            // the make date stays blank here and is filled by Sub_CopyBill or by the stored slip.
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
            // initGrid sets the row count to zero and rebuilds all columns, so every detail line
            // on screen is dropped, not only the header.
            initGrid();
        }


        /// <summary>
        /// 修改单据
        /// </summary>
        private void Sub_EditBill()
        {
            string sReturn = "";
            // The slip is reloaded by its internal ID before any test, so the checker test below
            // sees the stored state rather than whatever labels the form currently shows.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // A non-empty checker name means the slip is approved; editing stops here and the
            // status stays unchanged.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }




            // Edit status only unlocks the header and grid through Sub_OperStatus; Sub_SaveBill
            // answers any save in Edit status with a message and stores nothing.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // The updater label shows the current user as soon as editing starts, before anything
            // is saved.
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            // The slip number stays locked while editing, so the number keeps pointing at the same
            // stored slip.
            txtHBillNo.Enabled = false;
        }


        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sReturn = "";
            // Reloads the slip first, so both the approval test and the delete act on the stored
            // record for BillOld.omodel.HInterID.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // An approved slip (non-empty checker) cannot be deleted; the message returns before
            // the confirmation dialog appears.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            // Nothing is removed unless the user answers OK; Cancel leaves the slip and the status
            // as they were.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // DeleteBill reports its reason through ClsPub.sExeReturnInfo, which is shown in
                // the failure message.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    // BillChange is set on both outcomes, so a caller reading it after the form
                    // closes treats the slip list as touched.
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // A fresh BillOld drops the deleted slip's internal ID, so no later action can
                // target the removed record.
                BillOld = new ClsKf_MateOutBill_K3();
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Normal;
                // Sub_AddBill replaces both bill objects, clears the form and fetches a new slip
                // number, leaving the form ready for a new entry.
                Sub_AddBill();
                Sub_OperStatus();
            }
        }

        /// <summary>
        /// 保存列宽设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's current column widths under the form's Name; FormClosing stores
            // them the same way, and the mrlk button restores the defaults.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// 增加用料明细行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddRow_Click(object sender, EventArgs e)
        {
            // The helper works through oSumGrid, which Load bound to grdMain and grdSum, so the
            // new row and the totals strip stay aligned.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        /// <summary>
        /// 删除明细表最后一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelRow_Click(object sender, EventArgs e)
        {
            // Goes through oSumGrid as well, so the totals strip is handled together with the
            // detail grid.
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        /// <summary>
        /// 恢复明细栏默认列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Resets grdMain's column widths through the helper, keyed by the form's Name as the
            // saved widths are.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// 焦点离开明细表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// 明细表改变光标处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus) { return; }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row)) { }
        }

        /// <summary>
        /// 放弃处理
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Both editing states ask before discarding; in Browse status nothing happens, and the
            // fq button is disabled there anyway.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Normal)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Sub_First loads the first stored slip, or starts a new one when none exists,
                    // so unsaved header and grid input is lost.
                    Sub_First();
                }
            }
            else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Same path as for a new slip: any edits are dropped and the first stored slip
                    // is shown instead of the one that was being edited.
                    Sub_First();
                }

            }
        }


        /// <summary>
        /// 画粗线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Kf_MateOutBill_K3_Paint(object sender, PaintEventArgs e)
        {
            // Draws straight onto panel2 on every form Paint, underlining each of the ten audit
            // labels with a one-pixel gray line along its bottom edge.
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;

            // Each line runs from the label's left edge to its right edge at Top + Height;
            // txtHMaker at (71,13) with size 98x15 gives a line from (71,28) to (169,28).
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

        /// <summary>
        /// 调整排版
        /// </summary>
        private void Sub_ControlLocation()
        {

        }

        /// <summary>
        /// 进入窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Kf_MateOutBill_K3_Load(object sender, EventArgs e)
        {
            //初始化换周日期
            dtpHDate.Value = DateTime.Today;
            // The helper numbers rows in column 1 (HSnoCol); this wiring has to be in place before
            // the first timer tick, which calls initGrid and SetSumGrid through oSumGrid.
            oSumGrid.NoCol = Kf_MateOutBill_K3.HSnoCol;
            // Binds the helper to both grids; every Xt_BaseBillFun call that receives oSumGrid
            // works on these two references.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            // The window title and the caption label both come from ModCaption, so a rename needs
            // only the constant changed.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// 第一张
        /// </summary>
        private void Sub_First()
        {
            // Browse status is set before loading, so the Sub_OperStatus call inside Sub_ShowBill
            // locks the header and grid.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            // A fresh BillOld means GetFirstBill starts from an empty model rather than from
            // whatever slip was shown last.
            BillOld = new ClsKf_MateOutBill_K3();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                // Sub_ShowBill reloads by BillOld.omodel.HInterID, so it depends on GetFirstBill
                // having filled that model.
                Sub_ShowBill();
            }
            else
            {
                // When no first slip is found, the form falls back to a blank new slip in Normal
                // status.
                Sub_AddBill();
            }
        }

        /// <summary>
        /// 前一张
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text)) { Sub_ShowBill(); }
        }

        /// <summary>
        /// 后一张
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text)) { Sub_ShowBill(); }
        }

        /// <summary>
        /// 最后一张
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsKf_MateOutBill_K3();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo)) { Sub_ShowBill(); }
        }

        /// <summary>
        /// 审核处理
        /// </summary>
        private void Sub_CheckBill()
        {

            //连接读卡器
            icdev = mwxrf32dll.rf_init(0x0, 115200);
            // A negative handle means the reader could not be opened; nothing is open yet, so the
            // method returns without calling rf_exis.
            if (icdev < 0)
            {
                MessageBox.Show("连接失败!");
                return;
            }

            // snr receives the 20 bytes read from the card, snr1 takes the request output, and key
            // is passed to authentication.
            byte[] snr = new byte[20];     // 返回卡的序列号
            byte[] snr1 = new byte[1000];
            byte[] key = new byte[10];    // 加密码
            st = mwxrf32dll.rf_request(icdev, 1, snr1);//选择多张卡中的一张 ←控制

            // A non-zero status is a failure; from here on every failing step calls rf_exis so the
            // reader opened above is closed before returning.
            if (st != 0)
            {
                MessageBox.Show("请检查是否放入卡片!");
                rf_exis();
                return;
            }

            // Only the first six of the ten key bytes are set before authentication; the rest keep
            // their zero start value.
            key[0] = 0xff;
            key[1] = 0xff;
            key[2] = 0xff;
            key[3] = 0xff;
            key[4] = 0xff;
            key[5] = 0xff;
            st = mwxrf32dll.rf_authentication_key(icdev, 0, 1, key);  //M1卡密码认证

            if (st != 0)
            {
                MessageBox.Show("M1卡密码认证失败!");
                rf_exis();
                return;
            }

            st = mwxrf32dll.rf_read(icdev, 1, snr);//读第几扇区的数据
            if (st != 0)
            {
                MessageBox.Show("M1卡读数据失败!");
                rf_exis();
                return;
            }

            // All 20 bytes are decoded as ASCII, including any trailing zero bytes, which the cut
            // below removes.
            string sCardNo = System.Text.Encoding.ASCII.GetString(snr);

            // The reader is closed before any database work, so it is released even when a lookup
            // below fails.
            rf_exis();
            // The card number ends at the first zero byte; bytes 'A','1','B','2',0,0,… give
            // "A1B2".
            sCardNo = sCardNo.Substring(0, sCardNo.IndexOf('\0'));

            // Two connections are used: ClsCN reads the card table and ClsCNK3 reads the user
            // table and, inside CheckBill, runs the approval.
            DataSet ds;
            ClsCN oCn = new ClsCN();
            ClsCNK3 CN = new ClsCNK3();

            //取用户内码并保存
            ds = oCn.RunProcReturn("select HK3UserID from Gy_ICCard where hcardno='" + sCardNo.Replace("'", "''") + "' and hCardType='审核卡' ", "Gy_ICCard");

            // No matching row means the card is unknown or is not of the approval type; the user
            // is told and nothing changes.
            if (ds.Tables[0].Rows.Count != 0)
            {
                // HUser is kept on the form because CheckBill writes it into the checker column of
                // the stored slip.
                HUser = ClsPub.isLong(ds.Tables[0].Rows[0][0]);
            }
            else
            {
                MessageBox.Show("卡片未注册,或者不是审核卡！", "提示");
                return;
            }

            // The user ID found from the card is looked up for a display name; without a row the
            // approval stops before CheckBill runs.
            ds = CN.RunProcReturn("select fname from t_user where Fuserid=" + HUser + " ", "t_user");
            if (ds.Tables[0].Rows.Count != 0)
            {
                // HK3UserName is only shown in the checker label; the database stores HUser, not
                // this name.
                HK3UserName = ClsPub.isStrNull(ds.Tables[0].Rows[0][0]);
            }
            else
            {
                MessageBox.Show("审核人有错误！", "提示");
                return;
            }



            // The labels are filled from the card user and the client's short date, while
            // CheckBill stores the server date, so the two dates can differ.
            if (CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = HK3UserName;
                txtHCheckDate.Text = Convert.ToString(DateTime.Now.ToShortDateString());
                // With the checker label now set, Sub_OperStatus in Browse status disables edit
                // and delete and shows the approved picture.
                Sub_OperStatus();
            }
            else
            {
                // sExeReturnInfo holds the exception text that CheckBill caught before it rolled
                // back.
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");

            }
        }

        /// <summary>
        /// 弃审处理
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // On success only the labels are cleared; Sub_OperStatus then sees an empty checker
            // and, in Browse status, turns the approve button back on.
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

        /// <summary>
        /// 关闭处理
        /// </summary>
        private void Sub_CloseBill()
        {
            // The closer label shows the current user, while the close date is read from
            // BillOld.omodel.HCloseDate as CloseBill left it.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                // Sub_OperStatus keys on the closer label, so setting it is what switches the
                // buttons to the closed state and the closed picture.
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");

            }
        }


        /// <summary>
        /// 取消关闭处理
        /// </summary>
        private void Sub_Cancel()
        {
            // Clearing the closer label sends Sub_OperStatus back to the approved-but-open branch,
            // since the checker label is untouched.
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


        /// <summary>
        /// 作废处理
        /// </summary>
        private void Sub_Cancelltion()
        {
            // The voider label shows the current user and the void date comes from
            // BillOld.omodel.HDeleteDate after Cancelltion.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                // A non-empty voider label makes Sub_OperStatus disable every change button except
                // zc and show the void picture.
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");

            }
        }


        /// <summary>
        /// 放弃作废
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Clearing both void labels lets Sub_OperStatus fall back to the checker and closer
            // tests for the buttons.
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
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xz_Click(object sender, EventArgs e)
        {
            // Starts a new slip at once without asking, replacing both bill objects and clearing
            // whatever the form shows.
            Sub_AddBill();
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xg_Click(object sender, EventArgs e)
        {
            // Goes through Sub_EditBill, which refuses approved slips and reloads the stored
            // record before unlocking.
            Sub_EditBill();
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sc_Click(object sender, EventArgs e)
        {
            // Deletion asks for confirmation inside Sub_DeleteBill; the click itself does no
            // checking.
            Sub_DeleteBill();
        }

        /// <summary>
        /// 保存 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bc_Click(object sender, EventArgs e)
        {
            // The bool result of Sub_SaveBill is not needed here; failures are already reported by
            // message boxes.
            Sub_SaveBill();
        }

        /// <summary>
        /// 放弃
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fq_Click(object sender, EventArgs e)
        {
            // Sub_AbandonBill decides by BillStatus whether to ask and reload; in Browse status
            // the click does nothing.
            Sub_AbandonBill();
        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sh_Click(object sender, EventArgs e)
        {
            //审核
            Sub_CheckBill();
        }

        /// <summary>
        /// 取消审核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void qsh_Click(object sender, EventArgs e)
        {
            // Un-approval needs no card read, unlike approval in Sub_CheckBill.
            Sub_AbandonCheck();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gb_Click(object sender, EventArgs e)
        {
            // Closing goes through BillOld.CloseBill for the slip whose internal ID BillOld holds.
            Sub_CloseBill();
        }

        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hf_Click(object sender, EventArgs e)
        {
            // Reopens a closed slip through Sub_Cancel.
            Sub_Cancel();
        }

        /// <summary>
        /// 作废
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zf_Click(object sender, EventArgs e)
        {
            // Voids the shown slip through Sub_Cancelltion.
            Sub_Cancelltion();
        }

        /// <summary>
        /// 作废更正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zc_Click(object sender, EventArgs e)
        {
            // Clears the void through Sub_AbandonCancelltion.
            Sub_AbandonCancelltion();
        }

        /// <summary>
        /// 首张
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }

        /// <summary>
        /// 上张
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }

        /// <summary>
        /// 下一张
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }

        /// <summary>
        /// 末张
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tc_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which stores the grid column widths before the form goes
            // away.
            Close();
        }


        /// <summary>
        /// 调整大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Kf_MateOutBill_K3_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 锁主表
        /// </summary>
        /// <param name="TextEnabled"></param>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enabling gbUp opens or locks every header input at once; for the grid only the back
            // color changes here, because cell editing is governed by grdStatus in CellBeginEdit.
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
        /// 复制单据
        /// </summary>
        private void Sub_CopyBill()
        {
            // Normal status keeps the header values and grid lines of the slip on screen, so
            // saving stores them as a new slip under the new number.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Normal;
            Sub_OperStatus();
            ClsCNK3 oDB = new ClsCNK3();
            // The next slip number is fetched for the "Kf_MateOutBill" table through a ClsCNK3
            // connection, the same way Sub_AddBill does.
            txtHBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3("Kf_MateOutBill", oDB);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // The make date is taken from the server rather than the client clock.
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            // Audit labels are blanked so the copy starts without approval, close, void or update
            // marks, which also keeps Sub_OperStatus from showing a status picture.
            txtHChecker.Text = "";
            txtHCloseDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fz_Click(object sender, EventArgs e)
        {
            // The fz button is created hidden in the designer; this handler only forwards to
            // Sub_CopyBill.
            Sub_CopyBill();
        }

        /// <summary>
        /// 进行排版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off first, so this handler acts only once per form.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // Browse status means the caller already set BillOld.omodel.HInterID; the slip is
            // loaded and shown read-only.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else if (list.Count == 0)
            {
                // With no selected source lines the form starts a blank new slip.
                Sub_AddBill();
            }
            else
            {
                // ROB picks how selected request lines are taken: true fills blue lines with the
                // quantity still open, false goes through FillSelectDataICR for red lines.
                if (ROB)
                {
                    // The fill methods do not set a slip number, so one is fetched after the rows
                    // are written.
                    FillSelectDataIC(list);
                    ClsCNK3 oDB = new ClsCNK3();
                    txtHBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3("Kf_MateOutBill", oDB);

                }
                else
                {
                    // FillSelectDataICR also writes through Sub_WriteInFormIC, and ROB is false on
                    // this branch, so the lines are red and carry the linked quantity.
                    FillSelectDataICR(list);
                    ClsCNK3 CN = new ClsCNK3();
                    txtHBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3("Kf_MateOutBill", CN);
                }
            }
            // Whichever branch ran, the totals strip is refreshed from the rows now in grdMain.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Kf_MateOutBill_K3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column widths are stored on every close, whatever state the slip is in.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Normal;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// 增加表单
        /// </summary>
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so BillOld.omodel.HInterID starts at its default
            // value, which Sub_AllowSave later passes to the duplicate-number check.
            BillNew = new ClsKf_MateOutBill_K3();
            BillOld = new ClsKf_MateOutBill_K3();

            // Status first, then Sub_OperStatus unlocks the controls, then Sub_ClearBill clears
            // them and rebuilds the grid for input.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Normal;
            Sub_OperStatus();
            Sub_ClearBill();
            ClsCNK3 oDB = new ClsCNK3();
            // The proposed number comes from the "Kf_MateOutBill" table and stays editable, since
            // the text box is enabled just below.
            txtHBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3("Kf_MateOutBill", oDB);
            txtHBillNo.Enabled = true;
            // Focus lands on the slip number so the user can accept or change it first.
            txtHBillNo.Focus();
        }


        /// <summary>
        /// 按钮状态处理
        /// </summary>
        public void Sub_OperStatus()
        {
            // Each branch sets the full button set for its state; Browse then refines it by the
            // checker, closer and voider labels, in that order, so a void overrides the other two.
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Browse:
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

                    // An empty checker means not approved: approve, edit and delete are open and
                    // no status picture is shown.
                    if ((txtHChecker.Text.Trim() == ""))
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
                    else if ((txtHCloseMan.Text.Trim() == "") && (txtHChecker.Text.Trim() != ""))
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // The picture file has to exist under AppPath\Pic, since Image.FromFile
                        // throws when it cannot open the file.
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        // Reached only with a non-empty checker and a non-empty closer: only
                        // reopening is allowed and the closed picture is shown.
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                    }

                    // The void test runs after the approval tests and can only turn buttons off,
                    // so a voided slip shows the void picture whatever its approval state.
                    if ((txtHDeleteMan.Text.Trim() == ""))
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

                    // Browse always locks the header and sets grdStatus false, which the grid key
                    // and edit handlers check before doing anything.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // New-slip input: row, save and abandon buttons are open, every status button is
                // shut, and the grid accepts edits because grdStatus is true.
                case Pub_Class.ClsPub.Enum_BillStatus.Normal:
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
                // Edit opens the same controls as Normal; the difference only shows in
                // Sub_SaveBill, which branches on the status.
                case Pub_Class.ClsPub.Enum_BillStatus.Edit:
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
        /// 条码查询处理
        /// </summary>
        /// <param name="ds"></param>
        public void Sub_ShowBarCode(DataSet ds)
        {
            ClsIF_Employee_View vwEmployee = new ClsIF_Employee_View();
            ClsIF_Department_View vwDept = new ClsIF_Department_View();
            ClsIF_Warehouse_View vwWarehouse = new ClsIF_Warehouse_View();
            ClsIF_Material_View vwMaterial = new ClsIF_Material_View();
            ClsIF_Unit_View vwUnit = new ClsIF_Unit_View();
            ClsIF_Unit_View vwUnit2 = new ClsIF_Unit_View();
            ClsGy_Property_View vwProperty = new ClsGy_Property_View();
            int i = 0;
            // initGrid drops all current lines, so the scanned barcodes replace the grid instead
            // of adding to it.
            initGrid();
            for (i = 0; (i <= ds.Tables[0].Rows.Count - 1); i++)
            {
                // A row is added once i reaches the last existing row, keeping one blank row after
                // the filled ones: starting with 3 rows, i=0 and 1 reuse rows, i=2 adds a fourth
                // row and then writes row 2.
                if (i >= (grdMain.RowCount - 1))
                {
                    grdMain.Rows.Add();
                }

                //提取物料信息
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                // The material ID comes from the barcode data; the number, name, model and unit ID
                // are then looked up from it.
                grdMain.Rows[i].Cells[HMaterIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HMaterID"]);
                // On a failed lookup the unit ID cell is not written, so the unit lookup below
                // runs on whatever that cell already holds.
                if (vwMaterial.GetInfoByID(ClsPub.isLong(ds.Tables[0].Rows[i]["HMaterID"])))
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = vwMaterial.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = vwMaterial.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = vwMaterial.omodel.HModel;
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = vwMaterial.omodel.HUnitID;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
                //提取单位信息
                if (vwUnit.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value)))
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = vwUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = vwUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }

                //显示仓库
                grdMain.Rows[i].Cells[HWHIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HWHID"]);
                // Each line takes its own warehouse from the barcode data, not the header
                // warehouse required by tm_Click.
                if (vwWarehouse.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value)))
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = vwWarehouse.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWHNameCol].Value = vwWarehouse.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWHNameCol].Value = "";
                }

                grdMain.Rows[i].Cells[HBatchNoCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HBatchNo"]);
                // Price, money and conversion rate start at zero; the scanned HQty fills both
                // actual and required quantity.
                grdMain.Rows[i].Cells[HSecUnitRateCol].Value = 0;
                grdMain.Rows[i].Cells[HRemarkCol].Value = "";
                grdMain.Rows[i].Cells[HPriceCol].Value = 0;
                grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isSingle(ds.Tables[0].Rows[i]["HQty"]);
                grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isSingle(ds.Tables[0].Rows[i]["HQty"]);
                grdMain.Rows[i].Cells[HMoneyCol].Value = 0;

                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HSourceBillNo"]);
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceInterID"]);
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceEntryID"]);
                // Source IDs and type are converted to numbers, unlike Sub_ShowBill, which writes
                // the source type as trimmed text.
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceBillType"]);
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = 0;
            }
            // The status is not changed here; the buttons are only refreshed for whatever status
            // the form is in.
            Sub_OperStatus();
        }

        /// <summary>
        /// 显示表单
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsIF_Employee_View vwEmployee = new ClsIF_Employee_View();
            ClsIF_Employee_View vwManger = new ClsIF_Employee_View();
            ClsIF_Employee_View vwSecManger = new ClsIF_Employee_View();
            ClsIF_Employee_View vwKeeper = new ClsIF_Employee_View();
            ClsIF_Department_View vwDept = new ClsIF_Department_View();
            ClsIF_Warehouse_View vwWarehouse = new ClsIF_Warehouse_View();
            // The slip is reloaded from the database by BillOld's internal ID; on failure the
            // message shows the reason and the form keeps its current content.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }

            #region "显示主表"

            // The header and grid are cleared before filling, so nothing from the previously shown
            // slip remains.
            Sub_ClearBill();
            //显示部门等
            if (vwDept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                // Tag holds the item ID that Sub_AllowSave checks and Sub_SaveBill stores; Text
                // holds only the name shown.
                txtHDeptID.Tag = vwDept.omodel.HItemID.ToString().Trim();
                txtHDeptID.Text = vwDept.omodel.HName;
            }
            else
            {
                txtHDeptID.Text = "";
            }

            //显示仓库
            if (vwWarehouse.GetInfoByID(BillOld.omodel.HSCWHID))
            {
                // The header warehouse is filled from the slip's HSCWHID, the same field
                // Sub_SaveBill fills from this box's Tag.
                txtHWHID.Text = vwWarehouse.omodel.HName;
                txtHWHID.Tag = vwWarehouse.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHWHID.Text = "";
            }
            //显示领料人员等
            if (vwEmployee.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = vwEmployee.omodel.HName;
                txtHEmpID.Tag = vwEmployee.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHEmpID.Text = "";
            }

            //显示主管
            if (vwManger.GetInfoByID(BillOld.omodel.HManagerID))
            {
                txtHManagerID.Text = vwManger.omodel.HName;
                txtHManagerID.Tag = vwManger.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHManagerID.Text = "";
            }

            //显示发料员
            if (vwSecManger.GetInfoByID(BillOld.omodel.HSecManagerID))
            {
                txtHSecManagerID.Text = vwSecManger.omodel.HName;
                txtHSecManagerID.Tag = vwSecManger.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHSecManagerID.Text = "";
            }

            //显示保管员
            if (vwKeeper.GetInfoByID(BillOld.omodel.HKeeperID))
            {
                txtHKeeperID.Text = vwKeeper.omodel.HName;
                txtHKeeperID.Tag = vwKeeper.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHKeeperID.Text = "";
            }

            // A flag of 1 means blue; any other value, such as -1 written by Sub_SaveBill, shows
            // the slip as red.
            if (Convert.ToDouble(BillOld.omodel.HRedBlueFlag) != 1)
            {
                rbBlue.Checked = false;
                rbRed.Checked = true;
            }
            else
            {
                rbBlue.Checked = true;
                rbRed.Checked = false;
            }

            // The remaining header fields and all audit labels are copied straight from the stored
            // model; Sub_OperStatus later reads those labels to pick buttons.
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;

            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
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

            #endregion

            ClsIF_Material_View vwMaterial = new ClsIF_Material_View();
            ClsIF_Unit_View vwUnit = new ClsIF_Unit_View();
            ClsIF_Unit_View vwUnit2 = new ClsIF_Unit_View();
            int i = 0;

            // Lines are written in DetailColl order using the same grow-by-one rule as
            // Sub_ShowBarCode, so one blank row can follow the last line.
            foreach (ClsKf_MateOutBillSub_K3 Line in BillOld.DetailColl)
            {
                if (i >= (grdMain.RowCount - 1))
                {
                    grdMain.Rows.Add();
                }

                grdMain.Rows[i].Cells[HTagCol].Value = "*";

                //提取物料信息
                grdMain.Rows[i].Cells[HMaterIDCol].Value = Line.HMaterID.ToString();
                // On a failed material lookup only the text columns are blanked; the ID stays in
                // the hidden ID column.
                if (vwMaterial.GetInfoByID(Line.HMaterID))
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = vwMaterial.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = vwMaterial.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = vwMaterial.omodel.HModel;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
                // The property columns are reset to 0 and empty on every line regardless of the
                // stored line; they are hidden in initGrid.
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = 0;
                grdMain.Rows[i].Cells[HPropertyNumberCol].Value = "";
                grdMain.Rows[i].Cells[HPropertyNameCol].Value = "";

                grdMain.Rows[i].Cells[HUnitIDCol].Value = Line.HUnitID.ToString();
                //提取单位信息
                if (vwUnit.GetInfoByID(Line.HUnitID))
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = vwUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = vwUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }

                // The stored issuing warehouse fills HWHIDCol, which Sub_SaveBill later writes to
                // both the HWHID and HSCWHID of the line.
                grdMain.Rows[i].Cells[HWHIDCol].Value = Line.HSCWHID.ToString();
                //显示仓库
                if (vwWarehouse.GetInfoByID(Line.HSCWHID))
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = vwWarehouse.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWHNameCol].Value = vwWarehouse.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWHNameCol].Value = "";
                }

                grdMain.Rows[i].Cells[HSecUnitIDCol].Value = Line.HSecUnitID.ToString();
                //提取单位信息
                if (vwUnit2.GetInfoByID(Line.HSecUnitID))
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = vwUnit2.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = vwUnit2.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = "";
                }

                //显示明细
                grdMain.Rows[i].Cells[HBatchNoCol].Value = Line.HBatchNo;
                grdMain.Rows[i].Cells[HSecUnitRateCol].Value = Line.HSecUnitRate.ToString().Trim();
                grdMain.Rows[i].Cells[HRemarkCol].Value = Line.HRemark;
                grdMain.Rows[i].Cells[HPriceCol].Value = Line.HPrice.ToString();

                // Red slips store negative quantities and show them as positive; a stored -5 shows
                // as 5, and Sub_SaveBill negates it back for red slips.
                if (Convert.ToDouble(BillOld.omodel.HRedBlueFlag) != 1)
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = ((-1 * Line.HQty).ToString());
                    grdMain.Rows[i].Cells[HQtyMustCol].Value = ((-1 * Line.HQtyMust).ToString());
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = Line.HQty.ToString();
                    grdMain.Rows[i].Cells[HQtyMustCol].Value = Line.HQtyMust.ToString();
                }
                // Money is shown as stored, with no sign change for red slips.
                grdMain.Rows[i].Cells[HMoneyCol].Value = Line.HMoney.ToString();
                grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = Line.HPOOrderInterID.ToString();
                grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = Line.HPOOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = Line.HPOOrderBillNo;
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = Line.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = Line.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = Line.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = Line.HSourceBillType.Trim();
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = Line.HRelationQty.ToString();
                grdMain.Rows[i].Cells[HRequestInterIDCol].Value = Line.HRequestInterID.ToString();
                grdMain.Rows[i].Cells[HRequestEntryIDCol].Value = Line.HRequestEntryID.ToString();
                grdMain.Rows[i].Cells[HICMOInterIDCol].Value = Line.HICMOInterID.ToString();
                grdMain.Rows[i].Cells[HICMOBillNoCol].Value = Line.HICMOBillNo;

                i++;
            }
            // Totals are refreshed after all lines are written, then Sub_OperStatus applies the
            // status the caller set before calling this method.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// 保存前的判断
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            // Checks run in order and the first failure shows its message and blocks the save; an
            // unpicked item has Tag "0", which the TextChanged handlers also restore when a box is
            // emptied.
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

            // A slip number made only of spaces counts as missing, because the text is trimmed
            // first.
            if (txtHBillNo.Text.Trim() == "")
            {
                MessageBox.Show("单据号没有设置！", "提示");
                return false;
            }

            // The duplicate check receives the trimmed number together with the current status and
            // BillOld's internal ID.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }


            // One row whose material column is not empty, as judged by IsNullRow, is enough to
            // pass.
            bool isExist = false;

            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;

            }
            return true;
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        /// <returns></returns>
        private bool Sub_SaveBill()
        {
            ClsKf_MateOutBillSub_K3 Line = new ClsKf_MateOutBillSub_K3();

            // Moving focus to a label takes it off the grid, so a cell still being edited ends its
            // edit and its value is in the grid before the rows are read.
            label1.Focus();

            // A new BillNew on every attempt keeps lines from an earlier failed save from piling
            // up in DetailColl.
            BillNew = new ClsKf_MateOutBill_K3();

            if (!Sub_AllowSave())
            {
                return false;
            }

            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                // In Edit status the new slip carries the old internal ID; the status test further
                // down still stops before anything is stored.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            // The year and period are taken from the slip date.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            // HWHID and HSupID are always stored as 0, while HSCWHID takes the header warehouse
            // Tag.
            BillNew.omodel.HWHID = 0;
            BillNew.omodel.HSCWHID = ClsPub.isLong(txtHWHID.Tag);
            BillNew.omodel.HKeeperID = ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HSupID = 0;
            BillNew.omodel.HSecManagerID = ClsPub.isLong(txtHSecManagerID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            BillNew.omodel.HInnerBillNo = txtHInnerBillNo.Text.Trim();
            // The purpose ID is set to the same fixed value on every save.
            BillNew.omodel.HPurposeID = 12000;

            // Blue stores a flag of 1 and red stores -1, matching the test Sub_ShowBill uses when
            // it reads the slip back.
            if (rbBlue.Checked)
            {
                BillNew.omodel.HRedBlueFlag = ClsPub.isLong(1);
            }
            else
            {
                BillNew.omodel.HRedBlueFlag = ClsPub.isLong(-1);
            }


            BillNew.DetailColl = new List<ClsKf_MateOutBillSub_K3>();

            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                // Rows with no material ID are skipped, so they never reach the quantity, unit or
                // warehouse checks.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    Line = new ClsKf_MateOutBillSub_K3();

                    // The entry ID is the grid position plus one, so skipped blank rows leave
                    // gaps: lines in rows 0 and 2 get entry IDs 1 and 3.
                    Line.HEntryID = i + 1;

                    // The three checks run per line in this order; the first failing line aborts
                    // the whole save with its one-based row number, and nothing is stored.
                    if (!ClsCheckGridView.Fun_CheckQty(grdMain, HQtyCol, i))
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行,数量小于等于0！不允许保存");
                        return false;
                    }

                    if (!ClsCheckGridView.Fun_CheckUnit(grdMain, HUnitIDCol, i))
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行,计量单位为空！不允许保存");
                        return false;
                    }

                    if (!ClsCheckGridView.Fun_CheckWareHouse(grdMain, HWHIDCol, i))
                    {
                        MessageBox.Show("第" + Convert.ToString(i + 1) + "行,仓库为空！不允许保存");
                        return false;
                    }

                    Line.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    Line.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    Line.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    Line.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    Line.HSecUnitRate = ClsPub.isDoule(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    Line.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    // Both warehouse fields of the line come from the same grid column, so the two
                    // values are always equal.
                    Line.HSCWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    if (rbBlue.Checked)
                    {
                        Line.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                        Line.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    }
                    else
                    {
                        // Red slips store negated quantities: 5 in the grid is saved as -5, which
                        // is why the quantity check above sees the positive grid value.
                        Line.HQty = -1 * ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                        Line.HQtyMust = -1 * ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    }

                    // Money and price are stored as shown in the grid; only the two quantity
                    // fields change sign for red slips.
                    Line.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    Line.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    Line.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    Line.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    Line.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);
                    Line.HPOOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    Line.HPOOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    Line.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    Line.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    Line.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    Line.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    Line.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    Line.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    Line.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    Line.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    Line.HRequestInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HRequestInterIDCol].Value);
                    Line.HRequestEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HRequestEntryIDCol].Value);
                    Line.HICMOInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
                    Line.HICMOBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HICMOBillNoCol].Value);
                    // Only rows that passed all three checks reach DetailColl, each as a new line
                    // object.
                    BillNew.DetailColl.Add(Line);

                }
            }

            bool Success;
            // Only Normal status stores anything, through AddBill; any other status shows a
            // message and returns false with nothing written.
            if (BillStatus == ClsPub.Enum_BillStatus.Normal)
            {
                Success = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                MessageBox.Show("修改单据请到金蝶软件中操作！", "提示");
                return false;
            }

            if (Success)
            {

                // BillChange tells whoever opened the form that stored slips changed.
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");

                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Normal)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    // The new internal ID is taken from BillNew.omodel.HInterID as AddBill left
                    // it, so Sub_ShowBill can reload the slip just written.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    // Sub_ShowBill reloads from the database, so the grid now shows the stored
                    // lines with red quantities flipped back to positive.
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                }
                // Buttons follow the new Browse status: save and abandon go off, and approve is
                // offered since the checker is empty.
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
        /// 初始化表格
        /// </summary>
        private void initGrid()
        {
            // Setting RowCount to 0 removes every line; ColumnCount 42 is HICMOBillNoCol (41) plus
            // one, so each constant above has a column.
            grdMain.RowCount = 0;
            grdMain.ColumnCount = 42;
            // The first helper step receives the form's Name, the same key SaveGrid and
            // DefaultGridView use for column widths.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HPropertyIDCol].HeaderText = "辅助属性ID";
            grdMain.Columns[HPropertyNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[HPropertyNameCol].HeaderText = "辅助属性名称";
            grdMain.Columns[HGoodsNumCol].HeaderText = "货号";
            grdMain.Columns[HBatchNoCol].HeaderText = "批号";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HQtyCol].HeaderText = "实发数量";
            grdMain.Columns[HQtyMustCol].HeaderText = "应发数量";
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
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单单号";
            grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            grdMain.Columns[HPOOrderInterIDCol].HeaderText = "采购订单主内码";
            grdMain.Columns[HPOOrderBillNoCol].HeaderText = "采购订单单号";
            grdMain.Columns[HPOOrderEntryIDCol].HeaderText = "采购订单子内码";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRequestInterIDCol].HeaderText = "申请单主内码";
            grdMain.Columns[HRequestEntryIDCol].HeaderText = "申请单子内码";
            grdMain.Columns[HICMOInterIDCol].HeaderText = "任务单主内码";
            grdMain.Columns[HICMOBillNoCol].HeaderText = "任务单号";


            // Hidden columns still hold values; Sub_SaveBill reads the hidden ID columns to fill
            // each line.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HWHIDCol].Visible = false;
            grdMain.Columns[HSCWHIDCol].Visible = false;

            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HPropertyNumberCol].Visible = false;
            grdMain.Columns[HPropertyNameCol].Visible = false;
            grdMain.Columns[HSecUnitNumberCol].Visible = false;
            grdMain.Columns[HSecUnitNameCol].Visible = false;
            grdMain.Columns[HSecUnitRateCol].Visible = false;
            grdMain.Columns[HGoodsNumCol].Visible = false;
            grdMain.Columns[HRequestInterIDCol].Visible = false;
            grdMain.Columns[HRequestEntryIDCol].Visible = false;
            grdMain.Columns[HICMOInterIDCol].Visible = false;
            grdMain.Columns[HICMOBillNoCol].Visible = false;




            string sDigit, sMoneyDigit;
            // Int16 plus string concatenates, so sDigit is "3,13,12,10,23,7,15,17,21,20,19,26" and
            // sMoneyDigit is "21,20,19"; initGridLast receives these lists as text together with
            // oSumGrid.
            sDigit = HMaterNumberCol + "," + HBatchNoCol + "," + HGoodsNumCol + "," + HUnitNumberCol + "," + HWHNumberCol + "," + HPropertyNumberCol + "," + HSecUnitNumberCol + "," + HSecUnitRateCol + "," + HMoneyCol + "," + HPriceCol + "," + HQtyCol + "," + HRemarkCol;
            sMoneyDigit = HMoneyCol + "," + HPriceCol + "," + HQtyCol;
            Xt_BaseBillFun.initGridLast(sDigit, sMoneyDigit, oSumGrid);
        }


        /// <summary>
        /// 加计行
        /// </summary>
        /// <param name="sRow"></param>
        /// <param name="sTag"></param>
        private void RowCount(int sRow, int sTag)
        {
            // Only a tag of 0 does work; CellEndEdit always passes 0, so money is recomputed after
            // every finished cell edit.
            if (sTag == 0)
            {
                double db = 0;
                // Money is price times quantity: price 1.5 and quantity 3 give 4.5, written back
                // through ClsPub.isDoule with 2.
                db = (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value));
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = ClsPub.isDoule(db, 2);
            }
        }

        /// <summary>
        /// 部门选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByDept_K3(txtHDeptID,false);
        }

        /// <summary>
        /// 文本框清空则行内码清零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }

        /// <summary>
        /// 班组选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByGroup_K3(txtHGroupID);
        }

        /// <summary>
        /// 申请部门选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHDeptID_Click_1(object sender, EventArgs e)
        {
            // Picks the department into txtHDeptID; Sub_AllowSave later requires that box's Tag to
            // be non-zero.
            ClsBaseSelect_K3.SetTextByDept_K3(txtHDeptID, false);

        }

        /// <summary>
        /// 业务员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            // Picks into txtHEmpID; that box is not required by Sub_AllowSave, and its Tag is
            // stored as HEmpID.
            ClsBaseSelect_K3.SetTextByEmp_K3(txtHEmpID);
        }

        /// <summary>
        /// 保管员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            // Sub_AllowSave rejects the slip while this box's Tag is 0, so the keeper has to be
            // picked here or filled from a source line.
            ClsBaseSelect_K3.SetTextByEmp_K3(txtHKeeperID);
        }

        /// <summary>
        /// 仓管员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            // Sub_AllowSave also requires this box's Tag; it is stored as HSecManagerID.
            ClsBaseSelect_K3.SetTextByEmp_K3(txtHSecManagerID);
        }

        /// <summary>
        /// 负责人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            // Optional: an empty pick leaves Tag "0", and Sub_SaveBill stores that as HManagerID.
            ClsBaseSelect_K3.SetTextByEmp_K3(txtHManagerID);
        }

        /// <summary>
        ///  仓库选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            // After the header warehouse is picked, its Tag ID is handed to the grid helper
            // together with the material ID column and the three warehouse columns.
            ClsBaseSelect_K3.SetTextByWareHouse_K3(txtHWHID);
            ClsPub_BLL.SetGridWarehouse_K3(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol, HWHNameCol,HWHNumberCol);
        }

        /// <summary>
        /// 文本框清空则行内码清零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            // Typing a name by hand never sets Tag; only emptying the box resets it, so a
            // hand-typed name still counts as not picked.
            if (txtHKeeperID.Text.Trim() == "")
            {
                txtHKeeperID.Tag = "0";
            }
        }

        /// <summary>
        /// 文本框清空则行内码清零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            // Resets the ID so an emptied box fails the required check in Sub_AllowSave instead of
            // keeping an old pick.
            if (txtHSecManagerID.Text.Trim() == "")
            {
                txtHSecManagerID.Tag = "0";
            }
        }

        /// <summary>
        /// 文本框清空则行内码清零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box sets Tag back to "0", which Sub_SaveBill stores as no manager.
            if (txtHManagerID.Text.Trim() == "")
            {
                txtHManagerID.Tag = "0";
            }
        }

        /// <summary>
        /// 文本框清空则行内码清零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box sets Tag back to "0", which Sub_SaveBill stores as HEmpID.
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }

        /// <summary>
        /// 文本框清空则行内码清零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            // An emptied warehouse box gets Tag "0", which both the save and the barcode button
            // treat as no warehouse.
            if (txtHWHID.Text.Trim() == "")
            {
                txtHWHID.Tag = "0";
            }
        }

        /// <summary>
        /// 明细表开始编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The column comes from the current cell; a true result from AllowEdit cancels the
            // edit, and grdStatus passes along whether the form is in an editing state.
            int sCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, sCol)) { e.Cancel = true; return; }
        }

        /// <summary>
        /// 明细表结束编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Totals are refreshed and the row's money recomputed from price and quantity after
            // every edit.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                // DataGridView reuses its editing control, so the KeyDown handler is removed here;
                // without that, each new edit would attach another copy and one key press would
                // run Sub_GridKey several times.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        /// <summary>
        /// 离开光标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

            // Ignored in Browse status, where grdStatus is false.
            if (!grdStatus) { return; }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row)) { }
        }

        /// <summary>
        /// 改变列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Widening a grdMain column needs the totals strip redrawn so its columns stay
            // aligned.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }


        /// <summary>
        /// 编辑状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors get the key hook; the reference is kept so CellEndEdit can
            // detach it.
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        /// <summary>
        /// 表格键盘处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // The key code is forwarded with the current row and column, and the editor itself so
            // the lookup can rewrite its text.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        /// <summary>
        /// 行号改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            // A change in row-header width shifts every column, so the totals strip is realigned.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// 滚动条更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling shifts the visible columns, so the totals strip is redrawn and the current
            // row shown again.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// 单元格项检查
        /// </summary>
        /// <param name="oCell"></param>
        /// <returns></returns>
        public bool CheckGridCell(Cell oCell)
        {
            // Public check for one cell: the material and unit ID columns return false, any other
            // column marks its row with "*" and clears the helper's edit flag.
            int Row = oCell.Row;
            int Col = oCell.Col;

            if (Col == HMaterIDCol) { return false; }
            if (Col == HUnitIDCol) { return false; }

            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// 判断是否是空行
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            // Whether a row is empty is decided by the helper from the material ID column alone.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        /// <summary>
        /// 检查某一行
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private Boolean CheckGridRow(int Row)
        {
            Cell oCell = new Cell();

            for (int Col = 0; Col < grdMain.ColumnCount; Col++)
            {
                oCell.Row = Row;
                oCell.Col = Col;
            }

            return true;
        }

        /// <summary>
        /// 按键时设置EditStatus为True,选出子窗体
        /// </summary>
        /// <param name="sKeyCode"></param>
        /// <param name="sRow"></param>
        /// <param name="sCol"></param>
        /// <param name="oEdit"></param>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Keys are ignored in Browse status; in the editing states any key sets EditStatus,
            // and only F7 (key code 118) opens a lookup.
            if (!grdStatus) { return; }

            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                //F7三级列表
                case 118:
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            // The lookup fills ID, number, name, model and the unit columns; the
                            // editor text is then set to the new number so ending the edit does
                            // not write the typed text back over it.
                            ClsBaseSelect_K3.SetGridByMater_K3(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);

                            break;


                        case HUnitNumberCol:
                            // Unit lookup for the primary unit columns; the editor text is again
                            // replaced with the chosen number.
                            ClsBaseSelect_K3.SetGridByUnit_K3(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;

                        case HWHNumberCol:
                            // Per-line warehouse lookup, independent of the header warehouse box.
                            ClsBaseSelect_K3.SetGridByWareHouse_K3(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;


                        case HSecUnitNumberCol:
                            // The same unit picker is pointed at the secondary unit columns, which
                            // are hidden in initGrid.
                            ClsBaseSelect_K3.SetGridByUnit_K3(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 来源单据选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Only the first source type does anything; choosing "手工录入" makes this button a no-op.
            if (cmbSourceBillType.Text.Trim() == "KD生产投料单")
            {
                Cls_S_K3_PPBomList oList = new Cls_S_K3_PPBomList();
                // A list built with an empty filter is refreshed, and its selections are handed on
                // only when Refresh returns true.
                if (oList.Refresh(""))
                {
                    FillSelectData(oList.oBillSelectColl);
                }
            }
        }

        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet myds;
            ClsCN DataBase = new ClsCN();
            // Changelock is held true while the rows are rebuilt and set back to false before the
            // totals are refreshed.
            oSumGrid.Changelock = true;
            // initGrid removes existing lines, so the selected source lines replace the grid.
            initGrid();
            {
                Int32 j = -1;
                foreach (BillSelect oSelect in oList)
                {
                    j++;
                    // Only selections whose BillType is "88" add a line; others are passed over.
                    if (oSelect.BillType == "88")
                    {
                        grdMain.Rows.Add(); ;
                        grdMain.Rows[j].Cells[HTagCol].Value = "*";
                        // Each selected line is read from the view by its main and sub ID, and
                        // only the first returned row is used.
                        myds = DataBase.RunProcReturn("select * from h_v_K3_PPBomList  where hmainid=" + oSelect.BillMainID + " and hsubid=" + oSelect.BillSubID + "", "h_v_K3_PPBomList");
                        Sub_WriteInForm(myds.Tables[0], j);

                    }
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }

        /// <summary>
        /// 写入投料单明细行
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="i"></param>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            ClsK3_Material_View vwMater = new ClsK3_Material_View();


            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            // The first row of the view result fills the material, unit and warehouse columns by
            // their view column names.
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
            // Both quantities are the required amount minus what was already taken: 100 required
            // and 30 taken gives 70.
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["应发数量"]) - ClsPub.isDoule(oTable.Rows[0]["已领数量"]);
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["应发数量"]) - ClsPub.isDoule(oTable.Rows[0]["已领数量"]);
            // The source main and sub IDs link the new line back to the selected source line;
            // price and money are left unset.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["单据类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
        }

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yl_Click(object sender, EventArgs e)
        {
            // A template picker opens with this form's module number and caption; only an OK
            // result goes on to load and preview.
            Gy_OpenTmp oOpenTmp = new Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {

                Sub_SetReport(oOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is made for each preview, and both handlers are attached to that
            // instance.
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// 打印前事件
        /// </summary>
        private void ReportBeforePostRecord()
        {
            // Header fields come from the controls at print time, so unsaved changes appear in the
            // preview.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            // The date is printed with DateTime.ToString, in the current culture's general format,
            // which includes a time part.
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("内部单据号").AsString = txtHInnerBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        /// <summary>
        /// 打印设置行
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // grdMain's rows are handed over together with the hidden grdPrint and the tag column
            // index.
            BLL.Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, true, HTagCol);
        }

        /// <summary>
        /// 条码录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tm_Click(object sender, EventArgs e)
        {
            ClsGy_BarCodeEdit_Ctl oBarCode = new ClsGy_BarCodeEdit_Ctl();
            // A header warehouse is required before barcode entry; its Tag ID is passed to the
            // barcode dialog.
            if (ClsPub.isLong(txtHWHID.Tag) == 0)
            {
                MessageBox.Show("请选择仓库！");
                return;
            }
            DataGridViewRow MasterRow = grdMain.CurrentRow;
            DataSet ds;
            Gy_BarCodeEdit myfrm = new Gy_BarCodeEdit();
            // The barcode dialog is opened as new entry, with internal ID 0, entry ID 1 and the
            // current slip number in HBillType.
            myfrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Normal;
            myfrm.HInterID = 0;
            myfrm.HEntryID = 1;
            myfrm.HBillType = txtHBillNo.Text.Trim();
            myfrm.HWhID = ClsPub.isLong(txtHWHID.Tag);
            myfrm.ShowDialog();
            // After the dialog closes, barcodes are read back by the slip number; a null or empty
            // result leaves the grid untouched.
            ds = oBarCode.SetGridViewByBillNo(txtHBillNo.Text.Trim());
            if (ds == null)
                return;
            if (ds.Tables[0].Rows.Count == 0)
                return;
            // Sub_ShowBarCode clears the grid and writes one line per returned barcode row.
            Sub_ShowBarCode(ds);

        }

        /// <summary>
        /// 库存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kc_Click(object sender, EventArgs e)
        {
            Xt_ICInventoryDlg kcfrm = new Xt_ICInventoryDlg();

            // The stock lookup runs only when the current row has a material ID.
            if (grdMain.CurrentRow != null && ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0)
            {
                // The filter is built from the current row's material ID; material 1024 gives "
                // where HMaterID=1024".
                kcfrm.sWhere = " where HMaterID=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value).ToString();
                kcfrm.ShowDialog();
            }
        }

        /// <summary>
        /// 生产任务单里丢出的数据
        /// </summary>
        /// <param name="oList"></param>
        public void FillSelectDataIC(List<BillSelect> oList)
        {
            // Marks stored data as changed before any row is read.
            BillChange = true;

            DataSet myds;
            ClsCN DataBase = new ClsCN();
            // Changelock stays true while rows are rebuilt; initGrid leaves no rows, so row i is
            // the one just added.
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (BillSelect oSelect in oList)
            {
                i++;

                grdMain.Rows.Add(); ;
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                myds = DataBase.RunProcReturn("select * from h_v_Kf_MateOutRequestBillList  where hmainid=" + oSelect.BillMainID + " and hsubid=" + oSelect.BillSubID + "", "h_v_K3_PPBomList");
                // An empty or missing result stops the fill at that selection, leaving the
                // remaining selections unread.
                if (myds == null || myds.Tables[0].Rows.Count == 0) return;
                // Sub_WriteInFormIC also rewrites the header department and keeper, so the last
                // selection decides them.
                Sub_WriteInFormIC(myds.Tables[0], i);
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }

        /// <summary>
        /// 写入领料申请明细行
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="i"></param>
        private void Sub_WriteInFormIC(DataTable oTable, int i)
        {



            // The header department and keeper are overwritten by every line, so after a fill they
            // hold the last selection's values.
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["申请部门"].ToString();

            txtHKeeperID.Tag = oTable.Rows[0]["HEmpID"].ToString();
            txtHKeeperID.Text = oTable.Rows[0]["申请人"].ToString();


            // ROB true gives a blue slip with the open amount: 50 requested and 20 linked gives
            // 30; false gives a red slip with the linked 20 itself.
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
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["仓库"].ToString();

            grdMain.Rows[i].Cells[HPriceCol].Value = oTable.Rows[0]["单价"].ToString();
            grdMain.Rows[i].Cells[HMoneyCol].Value = oTable.Rows[0]["金额"].ToString();
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["表体备注"].ToString();
            // The production order ID fills both the source and the hidden task columns; the
            // request's own IDs go into the request columns.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["生产订单ID"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["源单子内码"].ToString();
            // The source type is always the fixed text "85" for lines filled here.
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = "85";
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["生产订单号"].ToString();
            grdMain.Rows[i].Cells[HRequestInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HRequestEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["生产订单ID"].ToString();
            grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["生产订单号"].ToString();
        }
        //红蓝领料单数据导入
        public void FillSelectDataICR(List<BillSelect> oList)
        {
            // Same fill as FillSelectDataIC but with no empty-result test before writing each
            // line.
            BillChange = true;

            DataSet myds;
            ClsCN DataBase = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (BillSelect oSelect in oList)
            {
                i++;

                grdMain.Rows.Add(); ;
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                myds = DataBase.RunProcReturn("select * from h_v_Kf_MateOutRequestBillList  where hmainid=" + oSelect.BillMainID + " and hsubid=" + oSelect.BillSubID + "", "h_v_Kf_MateOutRequestBillList");
                // Written by Sub_WriteInFormIC, so ROB decides colour and quantity; timer1_Tick
                // calls this only when ROB is false, giving red lines with the linked quantity.
                Sub_WriteInFormIC(myds.Tables[0], i);
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }

        /// <summary>
        /// 写入红字领料明细行
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="i"></param>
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
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["hscstockid"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["发料仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["发料仓库名称"].ToString();

            grdMain.Rows[i].Cells[HPriceCol].Value = oTable.Rows[0]["单价"].ToString();
            grdMain.Rows[i].Cells[HMoneyCol].Value = oTable.Rows[0]["金额"].ToString();
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["备注"].ToString();
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["源单主ID"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["源单子ID"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["源单类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["源单单号"].ToString();
            grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["生产任务单ID"].ToString();
            grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["生产任务单号"].ToString();

            DataSet ds;
            ClsCN oCn = new ClsCN();
            ds = oCn.RunProcReturn(@"select * from KF_K3MOSQ where mohinterid="+Pub_Class.ClsPub.isInt(oTable.Rows[0]["hmainid"])+" and mohenterid="+Pub_Class.ClsPub.isInt(oTable.Rows[0]["hsubid"])+"", "KF_K3MOSQ");

            if (ds.Tables[0].Rows.Count != 0)
            {
                grdMain.Rows[i].Cells[HRequestInterIDCol].Value = ds.Tables[0].Rows[0]["sqhinterid"].ToString();
                grdMain.Rows[i].Cells[HRequestEntryIDCol].Value = ds.Tables[0].Rows[0]["sqhentryid"].ToString();
            }

        }


        /// <summary>
        /// Public entry that turns each selected line into its own saved red slip, because
        /// Sub_WriteInFormICZD ends with Sub_SaveBill.
        /// </summary>
        public void FillSelectDataICZD(List<BillSelect> oList)
        {
            Sub_ControlLocation();

            DataSet myds;
            ClsCN DataBase = new ClsCN();
            oSumGrid.Changelock = true;
            // initGrid clears the grid once up front; after that each line's save reloads the grid
            // through Sub_ShowBill.
            initGrid();
            int i = -1;
            foreach (BillSelect oSelect in oList)
            {
                i++;

                // Each line's save reloads the grid with its blank rows, so row i is made where it
                // is missing.
                if (i >= grdMain.RowCount) grdMain.RowCount = i + 1;
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                // Each selection is read from the view by its main and sub ID, and the first
                // returned row is written.
                myds = DataBase.RunProcReturn("select * from h_v_Kf_MateOutBillList_K3  where hmainid=" + oSelect.BillMainID + " and hsubid=" + oSelect.BillSubID + "", "h_v_Kf_MateOutBillList_K3");
                Sub_WriteInFormICZD(myds.Tables[0], i);
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// 写入领料单明细行并保存
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="i"></param>
        private void Sub_WriteInFormICZD(DataTable oTable, int i)
        {
            ClsCNK3 oDB = new ClsCNK3();
            // After a save, Sub_ShowBill has reloaded the grid with only that slip's line in row
            // 0; with two selections, the first is saved from row 0, then the second finds row 0
            // holding slip one's line, zeroes its material ID and saves row 1 alone.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                grdMain.Rows[0].Cells[HMaterIDCol].Value = 0;
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Normal;
                Sub_OperStatus();
            }
            // Every slip made this way is red, and each one gets a newly fetched slip number.
            rbBlue.Checked = false;
            rbRed.Checked = true;
            txtHBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3("Kf_MateOutBill", oDB);
            // The header department, issuer and keeper come from each line, so each saved slip
            // carries its own line's values.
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
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HSCStockID"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["发料仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["发料仓库名称"].ToString();

            grdMain.Rows[i].Cells[HPriceCol].Value = oTable.Rows[0]["单价"].ToString();
            grdMain.Rows[i].Cells[HMoneyCol].Value = oTable.Rows[0]["金额"].ToString();
            // Both quantities take the issued amount from the view; the save negates them because
            // the slip is red.
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["实发数量"]);
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["实发数量"]);
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["备注"].ToString();
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["源单主ID"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["源单子ID"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["源单类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["源单单号"].ToString();
            // The save stores only in Normal status; the Browse status that the previous line's
            // save left is set back to Normal above, with that line (row 0) left out.
            Sub_SaveBill();




        }



        #region "审核处理"
        /// <summary>
        /// 卡片复位
        /// </summary>
        private void rf_exis()
        {
            // Closes the reader; on failure the message is shown and icdev keeps its handle, on
            // success it is reset to 0.
            st = mwxrf32dll.rf_exit(icdev);

            if (st != 0)
            {
                MessageBox.Show("断开连接失败!");
                return;
            }

            icdev = 0;
        }

        /// <summary>
        /// 领料单审核
        /// </summary>
        /// <param name="lngBillKey"></param>
        /// <param name="sReturn"></param>
        /// <returns></returns>
        public Boolean CheckBill(Int64 lngBillKey, ref string sReturn)
        {
            // A fresh connection is opened for each approval, and its transaction covers the two
            // statements below.
            ClsCNK3 dbCN = new ClsCNK3();
            try
            {
                // The check procedure and the status update share one transaction. If either
                // fails, both are rolled back and false is returned after sReturn is
                // set.
                dbCN.BeginTran();
                // The check procedure runs first with the slip's internal ID; an exception from it
                // skips the status update and goes to the rollback.
                dbCN.RunProc("h_p_k3_MateOutBillCheck " + lngBillKey + "");

                // The update records HUser as checker, so Sub_CheckBill must read the card and set
                // HUser before calling; the check date is the server date.
                dbCN.RunProc("update ICStockBill set  FStatus=1,fcheckerid=" + HUser + " ,fcheckdate='" + ClsPub.GetServerDate(-1) + "' where finterid=" + lngBillKey + "");
                sReturn = "";
                // Commit comes only after both statements succeed, and sReturn is emptied so the
                // caller sees no stale reason.
                dbCN.Commit();
                return true;
            }
            catch (Exception ex)
            {
                sReturn = ex.Message;
                dbCN.RollBack();
                return false;
            }
        }
        #endregion
    }
}
