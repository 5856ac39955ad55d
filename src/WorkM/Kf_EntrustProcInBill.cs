/*
 * Edits one entrust-process inbound bill at a time: a header in gbUp, detail lines in grdMain, a
 * sum row in grdSum and audit labels in panel2. BillOld holds the bill on screen, and its
 * omodel.HInterID is the key for showing, navigating, editing, deleting, checking, closing and
 * voiding. BillNew is rebuilt from the controls at each save. BillStatus (ReadOnly, Add, Edited)
 * drives Sub_OperStatus, which enables toolbar buttons and sets grdStatus, and grdStatus in turn
 * gates grid editing and the F7 pickers. Load wires oSumGrid to both grids, then timer1 fires once
 * and either shows BillOld or starts a new bill, so a caller sets BillStatus and the HInterID
 * before showing the form. Red bills are saved with negated quantity and money and shown with the
 * sign restored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using Model;
using SQLHelper;
using DAL;
using Pub_Class;
using BLL;

namespace WorkM
{
    public partial class Kf_EntrustProcInBill : Form
    {
        /// <summary>
        /// Builds only the controls; no bill is loaded here, because loading waits for the first
        /// timer1 tick, which runs after Load has wired oSumGrid.
        /// </summary>
        public Kf_EntrustProcInBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Working bill for saves. Sub_SaveBill and Sub_AddBill replace it with a fresh instance,
        /// and its BillType feeds ClsPub.CreateBillCode when a new bill number is generated.
        /// </summary>
        public DAL.ClsKf_EntrustProcInBill BillNew = new DAL.ClsKf_EntrustProcInBill();
        /// <summary>
        /// Bill currently on screen. Its omodel.HInterID is the id that ShowBill, DeleteBill,
        /// CheckBill, CloseBill and the other status calls receive, so any code that loads a
        /// different bill must update this object.
        /// </summary>
        public DAL.ClsKf_EntrustProcInBill BillOld = new DAL.ClsKf_EntrustProcInBill();

        /// <summary>
        /// Resets the form to an empty bill. The shared helper clears the gbUp header controls, the
        /// panel2 audit labels are blanked one by one, and initGrid rebuilds the detail columns.
        /// </summary>
        public void Sub_ClearBill()
        {
            // Only the controls inside gbUp are reached by this helper; the audit labels live in
            // panel2 and are reset by the lines below.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // Even an unsaved bill shows the current user as maker; Sub_ShowBill later replaces
            // this with the stored maker.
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
            // initGrid reads redblue.Checked to choose the grid colouring, so the red/blue flag
            // must already be set before this clear runs.
            initGrid();
        }
        //显示单据
        public void Sub_ShowBill()
        {
            //供应商（加工单位）与选择框取自同一视图 h_v_Gy_Supplier
            ClsGy_Warehouse_View oWh = new ClsGy_Warehouse_View();
            // Each view object is reused for several lookups. oEmp serves the manager, second
            // manager and keeper, oUnit serves both units, and oSP serves both stock places. Every
            // GetInfoByID overwrites omodel, so its fields are read right after each call.
            ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
            ClsIF_Department_View oDept = new ClsIF_Department_View();
            ClsXt_BaseView<ClsIF_Supplier_Model> oSup = new ClsXt_BaseView<ClsIF_Supplier_Model>("h_v_Gy_Supplier");
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            ClsGy_Property_View oPro = new ClsGy_Property_View();
            ClsGy_Unit_View oUnit = new ClsGy_Unit_View();
            ClsGy_Process_View oProc = new ClsGy_Process_View();
            ClsGy_StockPlace_View oSP = new ClsGy_StockPlace_View();
            ClsGy_StockPlaceGroup_View oSPGroup = new ClsGy_StockPlaceGroup_View();
            // Reloads BillOld from the database by its HInterID before anything is drawn. On
            // failure the message from sExeReturnInfo is shown and the form keeps whatever it
            // displayed before.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //红蓝字先定，清空时表格按它重建
            redblue.Checked = BillOld.omodel.HRedBlueFlag;
            // Clearing after the flag is set rebuilds the grid with the right colouring and
            // empties the header before the stored values are filled in.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // Each header reference follows the same pattern. If the id is found, the name goes to
            // Text and the id to Tag; if not, Text is blanked. Setting Text raises the box's
            // TextChanged handler, which runs ClsPub_BLL.Sub_ClearText before Tag is assigned.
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
            // The stored field is spelled HMangerID in the model; it fills the manager box, while
            // HSecManagerID fills the acceptance box below.
            if (oEmp.GetInfoByID(BillOld.omodel.HMangerID) == true)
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
            // Audit names and dates are copied as stored strings into the panel2 labels, and
            // Sub_OperStatus later reads them to decide which buttons are enabled.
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
            // i is the grid row for the current detail. A row is added only when i reaches
            // RowCount - 1, so the rows left by initGrid are reused and one spare row always stays
            // below the last filled one. For example, with 10 rows, details 0 to 8 reuse rows, and
            // at i = 9 a row is added, leaving row 10 empty.
            foreach (ClsKf_EntrustProcInBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                // The hidden tag column is marked "*" for each loaded line, the same mark
                // Sub_WriteInForm puts on lines taken from a source bill.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                // The stored entry id is kept in a hidden column, but Sub_SaveBill numbers entries
                // again from grid position, so this value is not written back.
                grdMain.Rows[i].Cells[HEntryIDCol].Value = oSub.HEntryID.ToString();
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // For every reference column the id cell is always written, and the number and
                // name cells are filled only when the lookup succeeds; otherwise they are set to
                // empty strings.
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
                // Ids, rates and quantities are put into cells as strings; Sub_SaveBill converts
                // them back with ClsPub.isLong, isSingle and isDoule.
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
                grdMain.Rows[i].Cells[HProcIDCol].Value = oSub.HProcID.ToString();
                if (oProc.GetInfoByID(oSub.HProcID) == true)
                {
                    grdMain.Rows[i].Cells[HProcNumberCol].Value = oProc.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcNameCol].Value = oProc.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HQtyMustCol].Value = oSub.HQtyMust.ToString();
                //红字存盘时数量、金额取了负数，显示时还原
                if (BillOld.omodel.HRedBlueFlag == true)
                {
                    // A red line stored with HQty -5 and HMoney -100 is shown as 5 and 100, the
                    // positive values that Sub_SaveBill requires when the bill is saved again.
                    grdMain.Rows[i].Cells[HQtyCol].Value = (-oSub.HQty).ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = (-oSub.HMoney).ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                }
                // Price is never negated, so for a red line price × shown quantity again gives the
                // shown money.
                grdMain.Rows[i].Cells[HPriceCol].Value = oSub.HPrice.ToString();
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
                // The receiving stock place reuses the oSP view just used for the stock place, so
                // the earlier omodel is replaced before these cells are written.
                grdMain.Rows[i].Cells[HSCSPIDCol].Value = oSub.HSCSPID.ToString();
                if (oSP.GetInfoByID(oSub.HSCSPID) == true)
                {
                    grdMain.Rows[i].Cells[HSCSPNumberCol].Value = oSP.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSCSPNameCol].Value = oSP.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSCSPNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSCSPNameCol].Value = "";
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
                // Batch number, remark, order and source-bill fields are copied without lookups;
                // order and source ids are shown as text.
                grdMain.Rows[i].Cells[HBatchNoCol].Value = oSub.HBatchNo;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oSub.HPOOrderInterID.ToString();
                grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oSub.HPOOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oSub.HPOOrderBillNo;
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID.ToString();
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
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
            // Recomputes the grdSum totals from the rows just filled.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Runs last because its ReadOnly branch reads the checker, close and delete labels
            // filled above to choose buttons and the status picture.
            Sub_OperStatus();
        }
        /// <summary>
        /// Switches the shown bill into edit mode after re-reading it from the database, so the
        /// checks act on the stored state and not on what the screen showed earlier.
        /// </summary>
        private void Sub_EditBill()
        {
            string sErr = "";
            //读取单据中

            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErr))
            {
                // A failed reload stops the edit with a generic message; the error text in sErr is
                // not shown.
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            //查询此单据的状态情况

            if (BillOld.omodel.HChecker != "")
            {
                // A non-empty checker name means the bill is checked, and checked bills cannot be
                // edited.
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;

            }

            // Any bill status value above 1 blocks editing, independent of the checker test above.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;

            }

            // Shared business rules get the last word; their reason in sErr is shown with the
            // suffix "，不允许修改".
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许修改", "提示");
                return;
            }
            // Edited status makes Sub_OperStatus enable the header group, row buttons, save and
            // abandon, and set grdStatus so cells and F7 pickers work.
            BillStatus = ClsPub.Enum_BillStatus.Edited;
            Sub_OperStatus();

            // The current user is shown as updater at once, before any save.
            txtHUpDater.Text = ClsPub.CurUserName;

            // The bill number stays locked while editing an existing bill; only a new or copied
            // bill enables it.
            txtHBillNo.Enabled = false;
        }
        /// <summary>
        /// Deletes the shown bill after the same reload and status checks as editing, plus a
        /// confirmation, and then moves to a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sErr = "";


            // Reloading first makes the checker and status tests below use the stored values.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErr))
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

            // Fun_AllowDeleteBill supplies the reason text when shared rules forbid the delete.
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许删除", "提示");
                return;
            }

            // Nothing is deleted unless the user answers OK; Cancel leaves the bill and BillChange
            // untouched.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // BillChange is set whether the delete fails or succeeds, so the caller refreshes.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // After a successful delete BillOld is replaced by an empty instance. The bill
                    // number box still holds the deleted number, so Sub_Next looks for the bill
                    // after it.
                    BillOld = new DAL.ClsKf_EntrustProcInBill();

                    // If no following bill exists, the HInterID check below sends the form to the
                    // previous bill, and if there is none either, the form is cleared.
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // The form ends read-only whichever neighbour, or none, was found.
                    BillStatus = ClsPub.Enum_BillStatus.ReadOnly;
                    Sub_OperStatus();
                }
            }
        }

        /// <summary>
        /// Saves the current grdMain column layout under this form's name.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Adds a detail row through the sum-grid helper, which knows both grdMain and grdSum.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        /// <summary>
        /// Removes a detail row through the same helper.
        /// </summary>
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        /// <summary>
        /// Puts grdMain back to its default column layout for this form.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// Drops unsaved changes. It acts only in Add or Edited status, and after the user confirms
        /// it goes to the first bill, which itself falls back to a new bill when the table is
        /// empty.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edited)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
                Sub_First();
            }
        }

        /// <summary>
        /// Draws a 1-pixel grey underline under each audit label in panel2 on every form repaint.
        /// Each line runs along the label's bottom edge across its width; for txtHMaker at (71,13),
        /// size 98×15, the line goes from (71,28) to (169,28).
        /// </summary>
        private void Kf_EntrustProcInBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics G = panel2.CreateGraphics();
            Pen P = new Pen(Color.Gray);
            P.Width = 1;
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

        /// <summary>
        /// Has no body; timer1_Tick calls it before the first bill is shown.
        /// </summary>
        private void Sub_ControlLocation()
        {
        }
        /// <summary>
        /// Fixed column indexes into grdMain. initGrid sets ColumnCount to 56 to cover 0 to 55, so
        /// a new column needs both a constant here and a higher ColumnCount.
        /// </summary>
        public const short HTagCol = 0;//行号
        /// <summary>
        /// Handed to oSumGrid as its row-number column in Load.
        /// </summary>
        public const short HSnoCol = 1;//序号
        public const short HMaterIDCol = 2;//物料ID
        public const short HMaterNumberCol = 3;//物料代码
        public const short HMaterNameCol = 4;//物料名称
        public const short HMaterModelCol = 5;//规格型号
        public const short HBatchNoCol = 6;//批号
        public const short HPropertyIDCol = 7;
        public const short HPropertyNumberCol = 8;
        public const short HPropertyNameCol = 9;
        public const short HSecUnitIDCol = 10;
        public const short HSecUnitNumberCol = 11;
        public const short HSecUnitNameCol = 12;
        public const short HSecUnitRateCol = 13;
        public const short HUnitIDCol = 14;//单位ID
        public const short HUnitNumberCol = 15;//单位代码
        public const short HUnitNameCol = 16;//单位名称
        public const short HProcIDCol = 17;//工序ID
        public const short HProcNumberCol = 18;//工序代码
        public const short HProcNameCol = 19;//工序名称
        public const short HQtyMustCol = 20;//应收数量
        public const short HQtyCol = 21;//实收数量
        public const short HPriceCol = 22;//单价
        public const short HMoneyCol = 23;//金额
        public const short HWHIDCol = 24;//仓库ID
        public const short HWHNumberCol = 25;//仓库代码
        public const short HWHNameCol = 26;//仓库名称
        /// <summary>
        /// The HSCWH columns are created and hidden but are not filled by Sub_ShowBill, and
        /// Sub_SaveBill always writes HSCWHID as 0.
        /// </summary>
        public const short HSCWHIDCol = 27;
        public const short HSCWHNumberCol = 28;
        public const short HSCWHNameCol = 29;
        public const short HSPIDCol = 30;//仓位ID
        public const short HSPNumberCol = 31;//仓位代码
        public const short HSPNameCol = 32;//仓位名称
        public const short HSCSPIDCol = 33;//调入仓位ID
        public const short HSCSPNumberCol = 34;//调入仓位代码
        public const short HSCSPNameCol = 35;//调入仓位名称
        public const short HSPGroupIDCol = 36;//仓位组ID
        public const short HSPGroupNumberCol = 37;//仓位组代码
        public const short HSPGroupNameCol = 38;//仓位组名称
        public const short HRemarkCol = 39;//备注
        public const short HPOOrderInterIDCol = 40;//采购订单主内码
        public const short HPOOrderEntryIDCol = 41;//采购订单子内码
        public const short HPOOrderBillNoCol = 42;//采购订单单号
        public const short HSeOrderInterIDCol = 43;//销售订单主内码
        public const short HSeOrderEntryIDCol = 44;//销售订单子内码
        public const short HSeOrderBillNoCol = 45;//销售订单单号


        //储存源单信息
        public const short HSourceInterIDCol = 46;//源单主内码
        /// <summary>
        /// Source columns are filled by Sub_WriteInForm from the selected source bill and saved
        /// with each line.
        /// </summary>
        public const short HSourceEntryIDCol = 47;//源单子内码
        public const short HSourceBillNoCol = 48;//源单单号
        public const short HSourceBillTypeCol = 49;//源单类型
        public const short HRelationQtyCol = 50;//关联数量
        public const short HRelationMoneyCol = 51;//关联金额
        public const short HCloseManCol = 52;//行关闭人
        public const short HEntryCloseDateCol = 53;//关闭时间
        public const short HCloseTypeCol = 54;//手工关闭
        /// <summary>
        /// Highest index in use, which is why initGrid creates 56 columns.
        /// </summary>
        public const short HEntryIDCol = 55;
        /// <summary>
        /// Wires oSumGrid to grdMain and grdSum and sets the captions. This must happen before
        /// timer1 ticks, because loading a bill calls grid helpers that use oSumGrid.
        /// </summary>
        private void Kf_EntrustProcInBill_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// Moves to the first stored bill. BillOld is made fresh so GetFirstBill fills a clean
        /// object; if no bill exists, the form starts a new one instead of staying blank.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.ReadOnly;

            BillOld = new DAL.ClsKf_EntrustProcInBill();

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
        /// Uses the number in txtHBillNo as the position and reuses BillOld. When no earlier bill
        /// exists, Sub_ShowBill is not called and the screen keeps the current bill.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.ReadOnly;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Like Sub_Prev, but moves to the bill after the current number; Sub_DeleteBill also
        /// relies on it to find a neighbour.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.ReadOnly;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {

                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Moves to the last stored bill; unlike Sub_First it does not fall back to a new bill when
        /// none exists.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.ReadOnly;
            BillOld = new DAL.ClsKf_EntrustProcInBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Checks the shown bill. Security_Log tests the check right for the current user first,
        /// then shared rules decide; on success the bill is reloaded so the checker label and
        /// toolbar reflect the new state.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false) return;

            string sErr = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许审核", "提示");
                return;
            }
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                // BillChange tells the opener that stored data changed, so it can refresh any
                // list.
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Undoes the check. It needs the same right as checking, and the reload afterwards
        /// re-enables edit and delete through Sub_OperStatus.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false) return;


            string sErr = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许反审核", "提示");
                return;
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
        /// Closes a checked bill under the close right; after the reload Sub_OperStatus shows the
        /// closed picture and enables only restore among the status buttons.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false) return;


            string sErr = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许关闭", "提示");
                return;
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
        /// Reopens a closed bill under the close right, with the same check, call and reload
        /// pattern.
        /// </summary>
        private void Sub_Cancel()
        {
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false) return;


            string sErr = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许恢复", "提示");
                return;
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
        /// Voids the bill under the delete right. After the reload the delete-man label is filled,
        /// so Sub_OperStatus locks almost every button and shows the voided picture.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false) return;


            string sErr = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许作废", "提示");
                return;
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
        /// Restores a voided bill under the delete right. On failure the message reuses the
        /// void-failure wording.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false) return;

            string sErr = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许恢复正常", "提示");
                return;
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

        /// <summary>
        /// A new bill always starts as a normal (not red) bill, and the flag is cleared before
        /// Sub_AddBill so initGrid colours the new grid that way.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            redblue.Checked = false;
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
        /// Closing runs the FormClosing handler, which stores the grid layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Enables or locks the header group and sets the grid background to the edit or view
        /// colour. Whether cells can be edited is decided separately through grdStatus.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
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
        /// <summary>
        /// Turns the shown bill into a new one. Header and grid values stay, a fresh bill number is
        /// generated, the maker becomes the current user, and the close, void and update labels are
        /// blanked. Because status becomes Add, the next save calls AddBill and creates a separate
        /// record.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = "";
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
        /// Calls Sub_CopyBill.
        /// </summary>
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// One-shot startup step. Disabling the timer first keeps the later code from running on
        /// every tick. A ReadOnly status set by the caller shows the bill whose HInterID was placed
        /// in BillOld; any other status starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();

            if (BillStatus == ClsPub.Enum_BillStatus.ReadOnly)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                // The sum grid is realigned again after a new bill is set up, since Sub_AddBill
                // does not call SetSumGrid itself.
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        /// <summary>
        /// The status is set to Add and the grid layout is stored each time the form closes,
        /// however it is closed.
        /// </summary>
        private void Kf_EntrustProcInBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// Starts an empty bill. Both bill objects are replaced so no id from the previous bill is
        /// kept, the toolbar switches to Add, and the form is cleared and given a generated number.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsKf_EntrustProcInBill();
            BillOld = new DAL.ClsKf_EntrustProcInBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // CreateBillCode builds the next number for this bill type; any message goes to
            // sExeReturnInfo and is not shown here.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// Maps BillStatus to the toolbar, the header lock, grdStatus and the status picture. In
        /// ReadOnly the choice rests on the audit labels, not on the database.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                // Read-only view: navigation, new, print and exit stay on, saving and row editing
                // are off, and the check, close and void labels refine the rest.
                case ClsPub.Enum_BillStatus.ReadOnly:
                    {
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
                        // Unchecked bills can be checked, edited and deleted, and no status
                        // picture is shown.
                        if (txtHChecker.Text.Trim() == "")// '未审核的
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
                        else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")//'已审未关闭的
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else//'已审已关闭的
                        {
                            sh.Enabled = false;
                            qsh.Enabled = false;
                            gb.Enabled = false;
                            hf.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                        }

                        // Voiding is tested after the check and close branches and overrides them.
                        // For example, with checker "A", no close man and delete man "B", the
                        // checked branch runs first, then this block turns off undo-check and
                        // close and swaps in the voided picture.
                        if (txtHDeleteMan.Text.Trim() == "")//'未作废的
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
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                        }
                        // In read-only mode the header is locked, and grdStatus false makes
                        // CellBeginEdit and the F7 handler refuse input.
                        Sub_LrtextStatus(false);

                        grdStatus = false;

                        break;
                    }

                // Adding and editing set the same buttons. Only save, abandon, row editing,
                // red/blue and exit are active, and navigation is off until the bill is saved or
                // dropped.
                case ClsPub.Enum_BillStatus.Add:
                    {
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
                    }
                // Same settings as Add; the two states differ only in how Sub_SaveBill stores the
                // bill.
                case ClsPub.Enum_BillStatus.Edited:
                    {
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
                    }
            }
        }
        /// <summary>
        /// Save preconditions. A processing unit must be chosen (a non-zero id in txtHSupID.Tag),
        /// the bill number must not exist on another bill, and at least one grid row must have a
        /// material id.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(txtHSupID.Tag) == 0)
            {
                MessageBox.Show("加工单位没有选择！", "提示");
                return false;
            }
            // The current status and BillOld's id are passed along with the trimmed number, so the
            // check can tell the bill being edited apart from a different bill with the same
            // number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            bool flagexit = false;
            // Stops at the first row whose material id is set; the row's other cells are not
            // checked here.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    flagexit = true;
                    break;
                }
            }
            if (!flagexit)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Builds BillNew from the controls and stores it, by AddBill for a new bill or ModifyBill
        /// otherwise. It returns false at the first failed check, failed row or failed database
        /// call, and nothing is stored in those cases.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsKf_EntrustProcInBillSub pDetail = new ClsKf_EntrustProcInBillSub();
            BillNew = new DAL.ClsKf_EntrustProcInBill();
            lblCaption.Focus();
            if (!Sub_AllowSave()) return false;
            // Edited and Email_Edited bills keep BillOld's id, so ModifyBill updates the same
            // record; for Add the id is left to AddBill.
            if (BillStatus == ClsPub.Enum_BillStatus.Edited)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == ClsPub.Enum_BillStatus.Email_Edited)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            int i;

            

            string sErr = "";
            int xYear = 0;
            int xPeriod = 0;

            //检查会计期间
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref xYear, ref xPeriod, ref sErr))
            {
                // Fun_AllowYearPeriod derives the accounting year and period from the bill date
                // and rejects a date whose period is not allowed; its message is shown as is.
                MessageBox.Show(sErr, "提示");
                return false;
            }

            BillNew.omodel.HYear = xYear;
            BillNew.omodel.HPeriod = xPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Header references are saved from the Tag ids, not the visible names; ClsPub.isLong
            // converts the Tag object to a number.
            BillNew.omodel.HSupID = ClsPub.isLong(txtHSupID.Tag);
            BillNew.omodel.HWHID = ClsPub.isLong(txtHWHID.Tag);
            BillNew.omodel.HMangerID = ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HSecManagerID = ClsPub.isLong(txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);
            
            // The red flag is stored on the header, and the same flag decides the sign of each
            // line below.
            BillNew.omodel.HRedBlueFlag = redblue.Checked;

            BillNew.DetailColl = new List<ClsKf_EntrustProcInBillSub>();

            // Rows whose material id converts to 0 are skipped. HEntryID comes from grid position,
            // so gaps stay: if rows 0 and 2 are filled, the entries get ids 1 and 3.
            for (i = 0; i <= grdMain.RowCount - 1; i++)//保存表体                
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    ClsKf_EntrustProcInBillSub tmpDetail = new ClsKf_EntrustProcInBillSub();

                    tmpDetail.HEntryID = i + 1;
                    tmpDetail.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    tmpDetail.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    tmpDetail.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    tmpDetail.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    tmpDetail.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    tmpDetail.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    tmpDetail.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    tmpDetail.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    tmpDetail.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    tmpDetail.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
              

                    tmpDetail.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    tmpDetail.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    tmpDetail.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    tmpDetail.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    tmpDetail.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    tmpDetail.HProcID = ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value);
                    tmpDetail.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    tmpDetail.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // The user always enters a positive received quantity, even on red bills. A
                    // row with 0 or less aborts the whole save and names the row, counted from 1.
                    if (tmpDetail.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    // For a red bill, entered quantity 5 and money 100 are stored as -5 and -100;
                    // Sub_ShowBill flips them back when the bill is shown.
                    if (redblue.Checked)
                    {
                        tmpDetail.HQty = -tmpDetail.HQty;
                        tmpDetail.HMoney = -ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }
                    else
                    {
                        tmpDetail.HQty = tmpDetail.HQty;
                        tmpDetail.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }
                    

                    // Price is stored as entered with no sign change, for red bills as well.
                    tmpDetail.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    tmpDetail.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    // The stored HSCWHID is always 0, whatever the hidden HSCWH columns hold.
                    tmpDetail.HSCWHID = 0;
                    tmpDetail.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                    tmpDetail.HSCSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSCSPIDCol].Value);
                    tmpDetail.HSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPGroupIDCol].Value);
                    tmpDetail.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    tmpDetail.HPOOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    tmpDetail.HPOOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    tmpDetail.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    tmpDetail.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    tmpDetail.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    tmpDetail.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);


                    BillNew.DetailColl.Add(tmpDetail);
                }
            }

            //保存
            if (BillStatus == ClsPub.Enum_BillStatus.Add)//新增
            {

                // AddBill inserts the header and DetailColl; on success BillNew.omodel.HInterID is
                // copied into BillOld below to show the new record.
                if (!BillNew.AddBill(ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    return false;
                }
            }
            else//修改
            {
                // Every status other than Add goes here, using the id copied from BillOld above.
                if (!BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    return false;
                }

            }
            // Set only after the database call succeeded.
            BillChange = true;
            MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
            if (BillStatus == ClsPub.Enum_BillStatus.Add)//新增
            {
                // A new bill is reloaded from the database by its new id, so the screen shows the
                // stored values and audit fields.
                BillStatus = ClsPub.Enum_BillStatus.ReadOnly;
                BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                Sub_ShowBill();
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Edited)
                BillStatus = ClsPub.Enum_BillStatus.ReadOnly;
            Sub_OperStatus();
            return true;
        }
        /// <summary>
        /// Rebuilds grdMain with 56 columns, sets the headers and hides id and unused columns, then
        /// hands the column lists to the shared helper and picks the colouring from the red/blue
        /// flag.
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 56;
            // The shared first step receives the form name, the same key SaveGrid and
            // DefaultGridView use for this grid's layout.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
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
            grdMain.Columns[HProcIDCol].HeaderText = "工序ID";
            grdMain.Columns[HProcNumberCol].HeaderText = "工序代码";
            grdMain.Columns[HProcNameCol].HeaderText = "工序名称";
            grdMain.Columns[HQtyMustCol].HeaderText = "应收数量";
            grdMain.Columns[HQtyCol].HeaderText = "实收数量";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";



            grdMain.Columns[HWHNumberCol].HeaderText = "收料仓库代码";
            grdMain.Columns[HWHNameCol].HeaderText = "收料仓库名称";

            grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
            grdMain.Columns[HSPNameCol].HeaderText = "仓位名称";

            grdMain.Columns[HSCSPNumberCol].HeaderText = "调入仓位代码";
            grdMain.Columns[HSCSPNameCol].HeaderText = "调入仓位名称";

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
            // Columns holding ids, tags and stock place data stay hidden, though they are still
            // filled and saved.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HProcIDCol].Visible = false;
            grdMain.Columns[HWHIDCol].Visible = false;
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
            grdMain.Columns[HSCWHIDCol].Visible = false;
            grdMain.Columns[HSCWHNumberCol].Visible = false;
            grdMain.Columns[HSCWHNameCol].Visible = false;

            // Comma-separated list of column indexes for initGridLast. It starts
            // "3,8,11,13,15,18,21,22,23,…" and ends with the order columns 40 to 45 and remark 39.
            string sCol = HMaterNumberCol.ToString() + "," + HPropertyNumberCol + "," + HSecUnitNumberCol + "," + HSecUnitRateCol + "," + HUnitNumberCol + "," +
                HProcNumberCol + "," + HQtyCol + "," + HPriceCol + "," + HMoneyCol + "," + HWHNumberCol + "," + HSPNumberCol + "," +
                HSCSPNumberCol + "," + HSPGroupNumberCol + "," + HBatchNoCol
                + "," + HPOOrderInterIDCol + "," + HPOOrderEntryIDCol + "," + HPOOrderBillNoCol
                + "," + HSeOrderInterIDCol + "," + HSeOrderEntryIDCol + "," + HSeOrderBillNoCol + "," + HRemarkCol;


            // Second list for initGridLast: received quantity, due quantity and money, giving
            // "21,20,23".
            string sGridNoSum = HQtyCol.ToString() + "," + HQtyMustCol + "," + HMoneyCol;


            Xt_BaseBillFun.initGridLast(sCol, sGridNoSum, oSumGrid);

            // A red bill gets the red grid style from oSumGrid and a normal bill gets the normal
            // style; toggling the red/blue button alone does not call this.
            if (redblue.Checked)
            {
                oSumGrid.SetGridRedMain();
            }
            else
            {
                oSumGrid.SetGridMain();
            }
        }
        /// <summary>
        /// Recomputes line money. With sTag 0, money becomes price × received quantity as a string;
        /// price 2.5 and quantity 4 give "10". grdMain_CellEndEdit calls it with 0 after every cell
        /// edit, so a typed money value is replaced whenever any cell on the row is edited. Other
        /// tag values change nothing.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)
            {
                double rValue = 0;//实收数量X单价=金额

                rValue = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = rValue.ToString();

            }
            else
            {
                double rValue2 = 0;
            }


        }
        /// <summary>
        /// Reports a cell as unacceptable (false) when it is in the material number, unit name or
        /// process name column; any other column clears oSumGrid.EditStatus and returns true.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int sRow = oCell.Row;
            int Col = oCell.Col;

            if (Col == HMaterNumberCol)
            {
                return false;

            }
            if (Col == HUnitNameCol)
            {

                return false;

            }

            if (Col == HProcNameCol)
            {

                return false;

            }
            oSumGrid.EditStatus = false;
            return true;
        }
        /// <summary>
        /// Returns true for every row.
        /// </summary>
        private bool CheckGridRow(int Row)
        {

            Cell sMCell = new Cell();
            int i = 0;

            return true;
        }
        /// <summary>
        /// Handles a key pressed in a cell's text editor. Only while grdStatus is true (Add or
        /// Edited) it marks the grid as edited, and F7 (key code 118) opens the picker that matches
        /// the current column and writes id, number and name cells for the row.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Property_View oView = new ClsGy_Property_View();
            ClsGy_StockPlace_View ostockPlaceView = new ClsGy_StockPlace_View();
            ClsGy_StockPlaceGroup_View oSPGroupView = new ClsGy_StockPlaceGroup_View();
            ClsIF_Material_View oMaterView = new ClsIF_Material_View();
            if (grdStatus == false) return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case 118://[F7]查询
                    switch (sCol)
                    {
                        // Picking a material also copies its default unit into the unit columns; a
                        // cancelled pick clears the material and unit cells.
                        case HMaterNumberCol:
                            oMaterView.WherePart = "";
                            if (oMaterView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = oMaterView.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = oMaterView.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = oMaterView.omodel.HName;
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value = oMaterView.omodel.HModel;

                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = oMaterView.omodel.HUnitID;
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = oMaterView.omodel.HUnitNumber;
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = oMaterView.omodel.HUnitName;
                                // The editor's text is set to the picked number because the text
                                // box value is committed back into the cell when editing ends,
                                // which would otherwise overwrite the number just written.
                                oEdit.Text = oMaterView.omodel.HNumber;
                            }
                            else
                            {
                                // On cancel the id is set to 0, so Sub_SaveBill and IsNullRow
                                // treat the row as empty.
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";

                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = "";
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                            }
                            break;
                        case HPropertyNumberCol:
                            oView.WherePart = "";
                            if (oView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = oView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oView.oModel.HName;
                                oEdit.Text = oView.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                            }
                            break;

                        // Unit, process and warehouse pickers are delegated to ClsBaseSelect,
                        // which writes the three given columns; the editor text is then copied
                        // from the number cell.
                        case HSecUnitNumberCol:
                            BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;

                        case HUnitNumberCol:
                            BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HProcNumberCol:
                            BLL.ClsBaseSelect.SetGridByProc(grdMain, sRow, HProcIDCol, HProcNumberCol, HProcNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HProcNumberCol].Value);
                            break;
                        case HWHNumberCol:
                            BLL.ClsBaseSelect.SetGridByWareHouse(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        case HSPNumberCol:
                            ostockPlaceView.WherePart = "";
                            if (ostockPlaceView.RefreshView())
                            {
                                // The picker result carries only oModel, so the stock place is
                                // loaded again by id to reach its group, which fills the group
                                // columns as well.
                                if (ostockPlaceView.GetInfoByID(ostockPlaceView.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HSPIDCol].Value = ostockPlaceView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HSPNumberCol].Value = ostockPlaceView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HSPNameCol].Value = ostockPlaceView.omodel.HName;
                                    if (oSPGroupView.GetInfoByID(ostockPlaceView.omodel.HSPGroupID))
                                    {
                                        grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = oSPGroupView.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = oSPGroupView.omodel.HNumber;
                                        grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = oSPGroupView.omodel.HName;
                                    }
                                    else
                                    {
                                        // A stock place whose group cannot be found leaves the
                                        // group cells as empty strings rather than id 0.
                                        grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                                    }
                                    oEdit.Text = ostockPlaceView.omodel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HSPIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HSPNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HSPNameCol].Value = "";

                                    grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                                }


                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSPIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSPNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSPNameCol].Value = "";

                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                            }
                            break;
                        // The receiving stock place is taken straight from the picker result,
                        // without the group lookup done for the stock place.
                        case HSCSPNumberCol:
                            ostockPlaceView.WherePart = "";
                            if (ostockPlaceView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSCSPIDCol].Value = ostockPlaceView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value = ostockPlaceView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSCSPNameCol].Value = ostockPlaceView.oModel.HName;
                                oEdit.Text = ostockPlaceView.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSCSPIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSCSPNameCol].Value = "";
                            }

                            break;
                        case HSPGroupNumberCol:
                            oSPGroupView.WherePart = "";
                            if (oSPGroupView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = oSPGroupView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = oSPGroupView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = oSPGroupView.oModel.HName;
                                oEdit.Text = oSPGroupView.oModel.HNumber;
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

                // Key code 117 is accepted but has no column actions.
                case 117:

                    switch (sCol)
                    {

                    }


                    break;

            }
        }
        /// <summary>
        /// A row counts as empty by its material id column alone, the same column Sub_SaveBill uses
        /// to skip rows.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }
        /// <summary>
        /// Cancels the edit whenever Xt_BaseBillFun.AllowEdit returns true for the current
        /// grdStatus, sum grid and column; in read-only mode grdStatus is false.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int sCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, sCol)) e.Cancel = true;
        }

        /// <summary>
        /// Keeps grdSum aligned with grdMain's horizontal scroll and shows the current row in the
        /// sum grid.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();

        }

        /// <summary>
        /// After each edit the totals and line money are recomputed, then the KeyDown handler is
        /// taken off the editor; EditingControlShowing attaches it again for the next edit, so one
        /// key press never runs Sub_GridKey twice.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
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
            if (grdStatus == false) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Only text-box editors get the KeyDown hook, so F7 pickers work only in text cells.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }

        }
        /// <summary>
        /// Sends the key code with the current row and column to Sub_GridKey.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Holds the text-box editor from the moment it is shown until the edit ends; otherwise
        /// null.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Links grdMain to the one-row grdSum; its columns, row-number column and edit flags are
        /// set in Load and initGrid.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();

        /// <summary>
        /// Set after any change reaches the database (save, status actions, and a delete attempt)
        /// so the opener knows to refresh.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Current mode of the form, set by the caller before the first tick and afterwards by the
        /// bill methods; Sub_OperStatus reads it.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// Bill name and caption passed to the template dialog for setup, preview and print.
        /// </summary>
        public const string ModName = "1232";
        public const string ModCaption = "委外工序入库单";
        /// <summary>
        /// Right names passed to ClsPub.Security_Log: the check right for checking and undoing a
        /// check, the close right for close and restore, and the delete right for void and un-void.
        /// </summary>
        public const string ModRightName = "Kf_EntrustProcInBill";
        public const string ModRightNameEdit = "Kf_EntrustProcInBill_Edit";
        public const string ModRightNameCheck = "Kf_EntrustProcInBill_Check";
        public const string ModRightNameClose = "Kf_EntrustProcInBill_Close";
        public const string ModRightNameDelete = "Kf_EntrustProcInBill_Delete";
        public const string ModRightNameMoney = "Kf_EntrustProcInBill_Money";
        public const string ModRightNameQty = "Kf_EntrustProcInBill_Qty";
        /// <summary>
        /// A new report object is made for each preview or print by Sub_SetReport.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        /// <summary>
        /// True only in Add and Edited status (set by Sub_OperStatus); CellBeginEdit, CellLeave and
        /// Sub_GridKey check it before allowing changes.
        /// </summary>
        public bool grdStatus = false;



        /// <summary>
        /// Opens the template dialog for this bill type; nothing is printed from here.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp SetForm = new BLL.Gy_OpenTmp();
            SetForm.sBillName = ModName;
            SetForm.sBillModel = ModCaption;
            SetForm.ShowDialog();
        }

        /// <summary>
        /// Lets the user pick a template and previews only when the dialog returns OK.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oFrmOpenTmp = new BLL.Gy_OpenTmp();
            oFrmOpenTmp.sBillName = ModName;
            oFrmOpenTmp.sBillModel = ModCaption;
            oFrmOpenTmp.ShowDialog();
            if (oFrmOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oFrmOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // Each call builds a new report, so handlers from an earlier preview are not attached
            // twice.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// Fills the header fields of the template from the form. The template field "业务员" receives
        /// the processing unit name from txtHSupID, and the date is formatted with
        /// DateTime.ToString.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHSupID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        /// <summary>
        /// Detail records come from grdMain through the hidden grdPrint grid, with the material id
        /// column passed to the utility.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HMaterIDCol);
        }

        /// <summary>
        /// Same template choice as preview, but sends the report to the printer.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp SetForm = new BLL.Gy_OpenTmp();
            SetForm.sBillName = ModName;
            SetForm.sBillModel = ModCaption;
            SetForm.ShowDialog();
            if (SetForm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(SetForm.sOpenTmp);
                Report.Print(true);
            }

        }

        /// <summary>
        /// Pulls lines from outbound bills. Only the "委外工序出库单" source type opens the selection
        /// through Cls_S_Kf_EntrustProcOutBill; the "手工录入" choice does nothing here.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (cmbSourceBillType.Text.Trim() == "委外工序出库单")
            {
                string sErr = "";
                Cls_S_Kf_EntrustProcOutBill oBill = new Cls_S_Kf_EntrustProcOutBill();

                if (oBill.Refresh(sErr))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }

            }
            else
            {

            }
        }
        /// <summary>
        /// Replaces the grid with the chosen source lines. initGrid rebuilds the columns first, and
        /// oSumGrid.Changelock stays set while rows are added and cleared before the totals are
        /// recomputed.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet oDS;
            ClsCN oCN = new ClsCN();
            oSumGrid.Changelock = true;

            initGrid();
            // k is the position in the selection list and is used as the grid row that
            // Sub_WriteInForm fills.
            int k = -1;
            foreach (BillSelect oSelect in oList)
            {
                k++;
                // Only selections whose BillType is "1233" are read; the existing comment gives
                // the bill kind.
                if (oSelect.BillType == "1233")//委外工序出库单
                {
                    grdMain.Rows.Add();
                    // DoEvents lets the window repaint between the database reads of a long
                    // selection.
                    Application.DoEvents();
                    // One query per selected line, reading the source view by the selection's main
                    // and sub ids.
                    oDS = oCN.RunProcReturn("select * from h_v_Kf_EntrustProcOutBillList_Source where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid="
                        + oSelect.BillSubID.ToString(), "h_v_Kf_EntrustProcOutBillList_Source");
                    Sub_WriteInForm(oDS.Tables[0], k);
                    Application.DoEvents();
                }

            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }
        /// <summary>
        /// Copies one source line into grid row i and also overwrites the header department and
        /// processing unit, so with several selected lines the header ends with the values from the
        /// last one. Only the first row of oTable is read.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {

            // Here Tag is assigned before Text, and setting Text raises the box's TextChanged
            // handler.
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门名称"].ToString();

            txtHSupID.Tag = oTable.Rows[0]["HSupID"].ToString();
            txtHSupID.Text = oTable.Rows[0]["加工单位"].ToString();

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();

            grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[0]["HProcID"].ToString();
            grdMain.Rows[i].Cells[HProcNumberCol].Value = oTable.Rows[0]["工序代码"].ToString();
            grdMain.Rows[i].Cells[HProcNameCol].Value = oTable.Rows[0]["工序名称"].ToString();
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["应收数量"]);
            // Received quantity starts equal to the due quantity from the source view.
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["应收数量"]);

            // Source main id, entry id, number and type are stored per line and saved with it by
            // Sub_SaveBill.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["类型"].ToString();
        }

        /// <summary>
        /// Picks the header warehouse, then passes its id to ClsPub_BLL.SetGridWarehouse with the
        /// grid's material and warehouse columns so the lines take the same warehouse.
        /// </summary>
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByWarehouse(txtHWHID);

            ClsPub_BLL.SetGridWarehouse(Pub_Class.ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        /// <summary>
        /// Each reference box runs ClsPub_BLL.Sub_ClearText whenever its text changes, including
        /// changes made by code.
        /// </summary>
        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHWHID);
        }

        /// <summary>
        /// Wired to the processing-unit button; fills txtHSupID through the supplier picker.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextBySupplier(txtHSupID);
        }

        /// <summary>
        /// Wired to the processing-unit box's TextChanged.
        /// </summary>
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHSupID);
        }

        /// <summary>
        /// Manager, acceptance and keeper boxes all use the employee picker.
        /// </summary>
        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(txtHManagerID);
        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHManagerID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(txtHSecManagerID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHSecManagerID);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(txtHKeeperID);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHKeeperID);
        }

        /// <summary>
        /// The department picker is opened directly; a cancelled pick blanks the text and leaves
        /// Tag as it was.
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsIF_Department_View oView = new ClsIF_Department_View();
            if (oView.RefreshView())
            {
                txtHDeptID.Text = oView.oModel.HName;
                txtHDeptID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }

        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }

        /// <summary>
        /// Toggles the red/blue flag by hand, since the button itself does not toggle on click. The
        /// grid colouring changes only at the next initGrid, while Sub_SaveBill reads the flag at
        /// save time to choose the signs.
        /// </summary>
        private void redblue_Click(object sender, EventArgs e)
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

      
    }

    
}
