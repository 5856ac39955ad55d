/*
 * These are helpers shared by document forms. They fill the source-document combo box, copy a
 * header warehouse into grid rows, place drop-down lists, keep text-box IDs in step with their
 * text, recalculate row amounts, pick a date into a cell and export a grid. The warehouse helpers
 * all go through Sub_SetGridWh with a view name, reading the warehouse once and then writing its
 * ID, name and code into the chosen rows. SetXY supplies the x, y the drop-down pickers use, and
 * Sub_ClearText pairs with Sub_SetText by resetting Tag to "0" when the text is cleared.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 单据界面公用：源单类型、表体默认仓库、下拉坐标、清空内码、行金额计算、选日期、引出。
    /// </summary>
    public class ClsPub_BLL
    {
        /// <summary>
        /// 按单据（模块号）和红蓝字填源单类型下拉框；项目文字即界面 cmdSourceBillNo_Click 判断的文字，最后一项为手工录入。
        /// </summary>
        public static void GetBillSource(string sModName, bool bRed, ComboBox cmbSourceBillType)
        {
            // The list is cleared first so that a call on every red/blue toggle replaces the items
            // instead of appending to them.
            cmbSourceBillType.Items.Clear();
            // For example, "1205" with bRed true gives 退货通知单, 销售订单, 手工录入, and an unknown module
            // gets only 手工录入.
            switch (sModName)
            {
                case "1201":    //外购入库单：红字可选退料通知单
                    cmbSourceBillType.Items.Add(bRed ? "退料通知单" : "收料通知单");
                    cmbSourceBillType.Items.Add("采购订单");
                    break;
                case "1204":    //生产领料单
                    cmbSourceBillType.Items.Add("生产投料单");
                    break;
                case "1205":    //销售出库单：红字可选退货通知单
                    cmbSourceBillType.Items.Add(bRed ? "退货通知单" : "发货通知单");
                    cmbSourceBillType.Items.Add("销售订单");
                    break;
                case "1210":    //委外加工入库单
                    cmbSourceBillType.Items.Add("收料通知单");
                    break;
                case "1211":    //委外加工出库单
                    cmbSourceBillType.Items.Add("委外订单");
                    break;
            }
            cmbSourceBillType.Items.Add("手工录入");
        }

        //虚仓（全部有物料的行）
        public static void SetGridVirtualWarehouse(long HWHID, DataGridView grdMain, short HMaterIDCol, short HWHIDCol, short HWHNameCol, short HWHNumberCol)
        {
            Sub_SetGridWh("h_v_Gy_VirtualWarehouse", HWHID, grdMain, HMaterIDCol, -1, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        //虚仓（指定行）
        public static void SetGridVirtualWarehouse(long HWHID, DataGridView grdMain, short HMaterIDCol, int sRow, short HWHIDCol, short HWHNameCol, short HWHNumberCol)
        {
            Sub_SetGridWh("h_v_Gy_VirtualWarehouse", HWHID, grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        //仓库（全部有物料的行）
        public static void SetGridWarehouse(long HWHID, DataGridView grdMain, int HMaterIDCol, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {
            Sub_SetGridWh("h_v_Gy_Warehouse", HWHID, grdMain, HMaterIDCol, -1, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        //仓库（指定行）
        public static void SetGridWarehouse(long HWHID, DataGridView grdMain, int HMaterIDCol, int sRow, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {
            Sub_SetGridWh("h_v_Gy_Warehouse", HWHID, grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        //接口仓库（全部有物料的行）
        public static void SetGridWarehouse_IF(long HWHID, DataGridView grdMain, int HMaterIDCol, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {
            Sub_SetGridWh("h_v_IF_Warehouse", HWHID, grdMain, HMaterIDCol, -1, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        //接口仓库（指定行）
        public static void SetGridWarehouse_IF(long HWHID, DataGridView grdMain, int HMaterIDCol, int sRow, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {
            Sub_SetGridWh("h_v_IF_Warehouse", HWHID, grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        //ERP仓库（全部有物料的行）
        public static void SetGridWarehouse_K3(long HWHID, DataGridView grdMain, short HMaterIDCol, short HWHIDCol, short HWHNameCol, short HWHNumberCol)
        {
            Sub_SetGridWh("h_v_K3_Warehouse", HWHID, grdMain, HMaterIDCol, -1, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        /// <summary>
        /// 表头仓库作为物料行的默认仓库写入表体：sRow 小于0时写全部有物料的行。仓库为0或查不到时不改动。
        /// </summary>
        private static void Sub_SetGridWh(string sView, long HWHID, DataGridView grdMain, int HMaterIDCol, int sRow, int HWHIDCol, int HWHNameCol, int HWHNumberCol)
        {
            // A zero ID means there is no header warehouse, so the existing row warehouses are
            // kept.
            if (HWHID == 0) return;
            string sReturnInfo = "";
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select HItemID,HNumber,HName from " + sView + " where HItemID=@p0", sView, ref sReturnInfo, HWHID);
            // The warehouse is looked up once before the loop, so every row gets the same ID, name
            // and code.
            if (ds == null || ds.Tables[0].Rows.Count == 0) return;
            DataRow oRow = ds.Tables[0].Rows[0];
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                // With sRow 2, only row 2 is written, and only if its material cell converts to a
                // non-zero ID. With sRow -1, every row with a material is written, including rows
                // already holding another warehouse.
                if ((sRow >= 0 && i != sRow) || ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) == 0) continue;
                grdMain.Rows[i].Cells[HWHIDCol].Value = oRow["HItemID"];
                grdMain.Rows[i].Cells[HWHNameCol].Value = oRow["HName"];
                grdMain.Rows[i].Cells[HWHNumberCol].Value = oRow["HNumber"];
            }
        }

        /// <summary>
        /// 下拉列表的屏幕坐标：文本框左下角（窗体、面板P1、分组框gbUp 的偏移已含在屏幕坐标内）。
        /// </summary>
        public static void SetXY(Form oFrm, Panel P1, GroupBox gbUp, TextBox txt, ref int x, ref int y)
        {
            // Using txt.Height as the y offset puts the list's top edge at the text box's bottom
            // edge.
            Point oPoint = txt.PointToScreen(new Point(0, txt.Height));
            x = oPoint.X;
            y = oPoint.Y;
        }

        //文本清空时内码复位为0
        public static void Sub_ClearText(TextBox txt)
        {
            if (txt.Text.Trim() == "")
            {
                // The string "0" matches what Sub_SetText stores after isLong, so code reading Tag
                // can treat "0" as no selection.
                txt.Tag = "0";
            }
        }

        /// <summary>
        /// 行计算：改数量或单价时 金额=数量×单价；改金额时 单价=金额÷数量。
        /// </summary>
        public static void Sub_RowCount(DataGridView grdMain, int sRow, int sCol, int HQtyCol, int HPriceCol, int HMoneyCol)
        {
            DataGridViewCellCollection oCells = grdMain.Rows[sRow].Cells;
            double dQty = ClsPub.isDoule(oCells[HQtyCol].Value);
            // Editing money with quantity 3 and money 10 sets the price to 3.333333. With quantity
            // 0 the price is left as it was, so there is no division by zero.
            if (sCol == HMoneyCol)
            {
                if (dQty != 0)
                {
                    oCells[HPriceCol].Value = Math.Round(ClsPub.isDoule(oCells[HMoneyCol].Value) / dQty, 6);
                }
            }
            else if (sCol == HQtyCol || sCol == HPriceCol)
            {
                // With quantity 3 and price 2.5, editing either one sets money to 7.5, rounded to
                // 2 places; edits to any other column change nothing.
                oCells[HMoneyCol].Value = Math.Round(dQty * ClsPub.isDoule(oCells[HPriceCol].Value), 2);
            }
        }

        //选日期写入单元格（yyyy-MM-dd），Esc 不改动
        public static void Sub_SelectDate(DataGridView grdMain, int sRow, short HDateCol)
        {
            Form oFrm = new Form();
            MonthCalendar oCal = new MonthCalendar();
            oCal.MaxSelectionCount = 1;
            DateTime dDate;
            // An empty or unparseable cell leaves the calendar on its default date.
            if (DateTime.TryParse(ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HDateCol].Value), out dDate))
            {
                oCal.SetDate(dDate);
            }
            // Setting DialogResult on a modal form closes it, so selecting a date ends the dialog
            // with OK.
            oCal.DateSelected += delegate { oFrm.DialogResult = DialogResult.OK; };
            oFrm.Text = "选择日期";
            oFrm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            oFrm.StartPosition = FormStartPosition.CenterScreen;
            oFrm.AutoSize = true;
            oFrm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            oFrm.KeyPreview = true;
            // KeyPreview lets the form see Esc before the calendar does; closing with the
            // title-bar button also returns Cancel.
            oFrm.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) oFrm.DialogResult = DialogResult.Cancel; };
            oFrm.Controls.Add(oCal);
            if (oFrm.ShowDialog() == DialogResult.OK)
            {
                grdMain.Rows[sRow].Cells[HDateCol].Value = oCal.SelectionStart.ToString("yyyy-MM-dd");
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            oFrm.Dispose();
        }

        //引出（标题同单据名）
        public static void DataGridViewToExcel2(DataGridView grdMain, string sText)
        {
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(grdMain, sText, sText);
        }
    }
}
