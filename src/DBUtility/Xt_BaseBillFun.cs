/*
 * Shared helpers for bill-entry grids, list and report grids, and the bill header. A bill grid is
 * set up in two calls. initGridFst makes it editable with 20 blank rows and records its screen
 * name in a weak table. initGridLast then marks the editable and totalled columns, numbers the
 * rows, restores the user's saved layout under that name and realigns the total bar. List grids
 * use initGridList, then DisplayGrid once data is bound; the Fun_Allow* checks decide from the
 * maker, checker, closer and voider fields whether a bill action may run, and give the reason in
 * sError.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;

namespace DBUtility
{
    /// <summary>
    /// 单据、列表的公用方法：表格初始化、列宽保存、画线、单据操作的控制、会计期间、ERP单据号
    /// </summary>
    public static class Xt_BaseBillFun
    {
        //单据表格的界面名（initGridFst 记下，initGridLast 按它取列设置）
        static readonly ConditionalWeakTable<DataGridView, string> oGridNames = new ConditionalWeakTable<DataGridView, string>();
        //新单据表格的空行数
        const int BlankRows = 20;

        #region 表格初始化
        //单据表格初始化（列数已定，列标题随后由界面设置）：可录入，清空后给出空行
        public static void initGridFst(DataGridView grdMain, string sModName)
        {
            grdMain.ReadOnly = false;
            grdMain.AllowUserToAddRows = false;
            grdMain.AllowUserToDeleteRows = false;
            grdMain.AllowUserToOrderColumns = true;
            grdMain.AllowUserToResizeRows = false;
            grdMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grdMain.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn oCol in grdMain.Columns)
                oCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Setting the count to zero first discards every existing row and value, so the grid
            // always restarts with BlankRows empty rows instead of keeping old lines.
            grdMain.RowCount = 0;
            grdMain.RowCount = BlankRows;
            // ConditionalWeakTable.Add throws when the grid is already a key, so the old name is
            // removed first. Because the table is weak, a closed grid can be collected without
            // being unregistered.
            oGridNames.Remove(grdMain);
            oGridNames.Add(grdMain, sModName);
        }

        //单据表格初始化结束：可编辑列、合计列（小数显示）、行号，取用户保存的列设置，合计栏对齐
        public static void initGridLast(string sTxtCols, string sDotCols, ClsGridViewSum oSumGrid)
        {
            oSumGrid.EditCols.Clear();
            // Blank entries are skipped, so a trailing comma or an empty sTxtCols adds no column
            // built from an empty string.
            foreach (string s in sTxtCols.Split(','))
                if (s.Trim() != "") oSumGrid.EditCols.Add(ClsPub.isInt(s));
            oSumGrid.BuildTotalCols(sDotCols.Split(','));
            // SumCols is read only after BuildTotalCols has been given sDotCols; each totalled
            // column shows two decimals, e.g. 3.5 as 3.50.
            foreach (int iCol in oSumGrid.SumCols)
            {
                oSumGrid.ogrdMain.Columns[iCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                oSumGrid.ogrdMain.Columns[iCol].DefaultCellStyle.Format = "0.00";
            }
            // Row numbers start at 1 in NoCol; with the 20 blank rows from initGridFst they run 1
            // to 20.
            for (int i = 0; i < oSumGrid.ogrdMain.RowCount; i++)
                oSumGrid.ogrdMain.Rows[i].Cells[oSumGrid.NoCol].Value = i + 1;
            string sModName;
            // The saved layout is restored only for a grid that went through initGridFst;
            // otherwise no name is known and the design layout stays.
            if (oGridNames.TryGetValue(oSumGrid.ogrdMain, out sModName))
                GetGrid(oSumGrid.ogrdMain, sModName);
            // Called last so the total bar lines up with the widths and order just restored.
            oSumGrid.SetGridsum();
        }

        //列表初始化（数据随后绑定）
        public static void initGridList(DataGridView grdMain, string sModName)
        {
            grdMain.ReadOnly = true;
            grdMain.AllowUserToAddRows = false;
            grdMain.AllowUserToDeleteRows = false;
            grdMain.AllowUserToOrderColumns = true;
            grdMain.AllowUserToResizeRows = false;
            grdMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdMain.MultiSelect = true;
            grdMain.RowHeadersWidth = 25;
            grdMain.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        //报表初始化：同列表
        public static void initGridRpt(DataGridView grdMain, string sModName)
        {
            initGridList(grdMain, sModName);
        }

        //列表显示：内码列（列名以 H 开头）隐藏，sComplete 为"是"时全部列都显示；数字右对齐；取列设置；冻结前 iFrozenCol 列
        public static void DisplayGrid(DataGridView grdMain, string sModName, string sComplete, int iFrozenCol)
        {
            foreach (DataGridViewColumn oCol in grdMain.Columns)
            {
                // With sComplete "是" every column shows; otherwise any column whose name starts
                // with H or h, such as HInterID, is hidden, while a column named Qty stays
                // visible.
                oCol.Visible = sComplete == "是" || !oCol.Name.StartsWith("H", StringComparison.OrdinalIgnoreCase);
                Type t = oCol.ValueType;
                // Right-aligns numeric columns: primitive types other than bool (int, double and
                // so on) plus decimal; string, DateTime and bool columns keep their alignment.
                if (t != null && (t.IsPrimitive && t != typeof(bool) || t == typeof(decimal)))
                    oCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            // Restored after the visibility pass, so the user's saved widths, order and visibility
            // take precedence over the defaults set above.
            GetGrid(grdMain, sModName);
            // Earlier freezes are cleared first, so a smaller iFrozenCol than last time really
            // unfreezes columns.
            CancelFrozenCol(grdMain);
            List<DataGridViewColumn> lCols = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn oCol in grdMain.Columns) lCols.Add(oCol);
            // Freezing follows on-screen order, not Index, so after a user reorders columns the
            // leading display positions are frozen; e.g. iFrozenCol 2 freezes the columns at
            // DisplayIndex 0 and 1. Zero or less freezes nothing, and a value above the column
            // count freezes all.
            lCols.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            for (int i = 0; i < iFrozenCol && i < lCols.Count; i++)
                lCols[i].Frozen = true;
        }

        //解除冻结列
        public static void CancelFrozenCol(DataGridView grdMain)
        {
            foreach (DataGridViewColumn oCol in grdMain.Columns)
                oCol.Frozen = false;
        }
        #endregion

        #region 列宽保存
        //保存列宽、顺序、显示（按当前用户、界面）
        public static void SaveGrid(DataGridView grdMain, string sModName)
        {
            ClsPub.SaveGridView(grdMain, sModName, ClsPub.AppPath);
        }

        //取出保存的列宽、顺序、显示
        public static void GetGrid(DataGridView grdMain, string sModName)
        {
            ClsPub.GetGridView(grdMain, sModName, ClsPub.AppPath);
        }

        //恢复默认列宽：列宽、顺序复原，删除保存的设置
        public static void DefaultGridView(DataGridView grdMain, string sModName)
        {
            foreach (DataGridViewColumn oCol in grdMain.Columns)
            {
                // Every column goes back to width 100, and its DisplayIndex to its Index, which is
                // the order the columns were added in.
                oCol.Width = 100;
                oCol.DisplayIndex = oCol.Index;
            }
            string sReturnInfo = "";
            // Deletes the saved row for this user, screen and grid name; the on-screen reset above
            // has already happened even when the delete fails.
            if (!new ClsCN().RunProc("delete from Xt_GridViewSet where HUser=@p0 and HModName=@p1 and HGridName=@p2", ref sReturnInfo, ClsPub.CurUserName, sModName, grdMain.Name))
                MessageBox.Show("恢复默认列宽失败！原因:" + sReturnInfo, "提示");
        }
        #endregion

        #region 画线、单据数
        //画出可见行中单据之间的分隔线（按 hmainid 列）
        public static void GraphicsGrid(DataGridView grdMain)
        {
            // The index is -1 when no row is shown, e.g. on an empty grid, and then nothing is
            // drawn.
            int iTopRow = grdMain.FirstDisplayedScrollingRowIndex;
            if (iTopRow < 0) return;
            // DisplayedRowCount(true) also counts a partly visible last row; a grid without an
            // hmainid name or header gives -1, and GraphicsRowGrid then returns at once.
            GraphicsRowGrid(grdMain, iTopRow, iTopRow + grdMain.DisplayedRowCount(true), Fun_GetCol("hmainid", grdMain));
        }

        //画出 iTopRow 到 iEndRow 行中单据之间的分隔线：iKeyCol 列的值变化处画线
        public static void GraphicsRowGrid(DataGridView grdMain, int iTopRow, int iEndRow, int iKeyCol)
        {
            if (iKeyCol < 0 || iTopRow < 0) return;
            // Clamped to the last row because each step compares row i with row i+1; e.g. 15 rows
            // and iEndRow 30 give 14, so the last comparison is row 13 against row 14.
            iEndRow = Math.Min(iEndRow, grdMain.RowCount - 1);
            // Lines go straight onto the control's surface, so the next repaint wipes them and the
            // drawing has to be run again afterwards.
            using (Graphics oGraphics = grdMain.CreateGraphics())
            using (Pen oPen = new Pen(Color.Blue))
            {
                for (int i = iTopRow; i < iEndRow; i++)
                {
                    // Values are compared as strings; rows with hmainid 8, 8, 9 get one line,
                    // under the second row.
                    if (ClsPub.isStrNull(grdMain.Rows[i].Cells[iKeyCol].Value) == ClsPub.isStrNull(grdMain.Rows[i + 1].Cells[iKeyCol].Value)) continue;
                    Rectangle oRect = grdMain.GetRowDisplayRectangle(i, true);
                    // A row outside the visible area has an empty display rectangle and is
                    // skipped.
                    if (oRect.Height == 0) continue;
                    oGraphics.DrawLine(oPen, oRect.Left, oRect.Bottom - 1, oRect.Right, oRect.Bottom - 1);
                }
            }
        }

        //单据数：iMainCol 列（hmainid）不同值的个数；没有该列时为行数
        public static void GraphLine(DataGridView grdMain, int iMainCol, int iSubCol, string sComplete, ref long lTotalBill)
        {
            // A negative column index means there is no bill-id column, so every row counts as one
            // bill.
            if (iMainCol < 0)
            {
                lTotalBill = grdMain.RowCount;
                return;
            }
            // Distinct string forms of the id are counted; ids 5, 5, 7 give 2.
            HashSet<string> oBills = new HashSet<string>();
            foreach (DataGridViewRow oRow in grdMain.Rows)
                oBills.Add(ClsPub.isStrNull(oRow.Cells[iMainCol].Value));
            lTotalBill = oBills.Count;
        }
        #endregion

        #region 单据表格
        //增行
        public static void AddRow(ClsGridViewSum oSumGrid)
        {
            oSumGrid.Sub_AddRow();
        }

        //删行
        public static void DelRow(ClsGridViewSum oSumGrid)
        {
            oSumGrid.Sub_DelRow();
        }

        //合计栏对齐并重算
        public static void SetSumGrid(ClsGridViewSum oSumGrid)
        {
            oSumGrid.SetGridsum();
            oSumGrid.Total();
        }

        //是否不允许编辑：非编辑状态或该列不可编辑时返回 true
        public static bool AllowEdit(bool grdStatus, ClsGridViewSum oSumGrid, int iCol)
        {
            // The result is inverted against the name: true means editing must be blocked, because
            // the grid is not in edit mode or FindAllowEditCol rejects the column.
            return !grdStatus || !oSumGrid.FindAllowEditCol(iCol);
        }

        //空行：iCol 列（物料内码）为空或0
        public static bool IsNullRow(int iRow, int iCol, DataGridView grdMain)
        {
            // A row counts as blank when its id cell converts to 0 through ClsPub.isLong.
            return ClsPub.isLong(grdMain.Rows[iRow].Cells[iCol].Value) == 0;
        }

        //把 iBeginRow..iEndRow 行、iBeginCol..iEndCol 列的单元格置为 sValue
        public static void SetDataGrid(DataGridView grdMain, int iBeginRow, int iBeginCol, int iEndRow, int iEndCol, string sValue)
        {
            // Both ranges are inclusive and clipped to the grid; e.g. rows 2..5 on a 4-row grid
            // set rows 2 and 3, and a begin past its end sets nothing.
            for (int i = iBeginRow; i <= iEndRow && i < grdMain.RowCount; i++)
                for (int j = iBeginCol; j <= iEndCol && j < grdMain.ColumnCount; j++)
                    grdMain.Rows[i].Cells[j].Value = sValue;
        }

        //列名（或列标题）所在的列号，不区分大小写；没有返回 -1
        public static int Fun_GetCol(string sCol, DataGridView grdMain)
        {
            // The trimmed name is matched against both Name and HeaderText, ignoring case; the
            // first column in Index order that matches wins.
            foreach (DataGridViewColumn oCol in grdMain.Columns)
                if (oCol.Name.Equals(sCol.Trim(), StringComparison.OrdinalIgnoreCase) || oCol.HeaderText.Equals(sCol.Trim(), StringComparison.OrdinalIgnoreCase))
                    return oCol.Index;
            return -1;
        }
        #endregion

        #region 表头
        //清空表头：文本框、日期（今天）
        public static void Sub_ClearBill(object gbUp)
        {
            // gbUp must be a Control. Text boxes lose both text and Tag, and date pickers go to
            // today. Any other control with children is searched recursively, so boxes inside
            // nested panels are cleared too; other leaf controls keep their values.
            foreach (Control oCtl in ((Control)gbUp).Controls)
            {
                if (oCtl is TextBox)
                {
                    oCtl.Text = "";
                    oCtl.Tag = "";
                }
                else if (oCtl is DateTimePicker)
                    ((DateTimePicker)oCtl).Value = DateTime.Today;
                else if (oCtl.HasChildren)
                    Sub_ClearBill(oCtl);
            }
        }

        //列表的数据权限条件：本模块不按操作员限制数据，条件不变
        public static void Sub_SQLWhere(ref string sRight)
        {
        }
        #endregion

        #region 单据操作的控制
        //传入单据对象时按单据状态判断；传入字符串（制单人、审核人，可为空）时判断是否当前操作员
        static Model.ClsXt_BaseBillMain Fun_Model(object oBill)
        {
            // Reads the public instance field omodel by reflection, so any bill object passed in
            // must expose that field holding a ClsXt_BaseBillMain.
            return (Model.ClsXt_BaseBillMain)oBill.GetType().GetField("omodel").GetValue(oBill);
        }

        static bool Fun_IsCurUser(string sMan, string sWho, ref string sError)
        {
            // Both names are trimmed before comparing; on a match sError is left as it was.
            if (ClsPub.isStrNull(sMan).Trim() == ClsPub.CurUserName.Trim()) return true;
            sError = "当前操作员与" + sWho + "不一致";
            return false;
        }

        //依次检查：条件成立则不允许，原因为其后的文字
        static bool Fun_Allow(ref string sError, params object[] oRules)
        {
            // oRules alternates a condition and its message, and the first true condition sets
            // sError and stops, so the order of pairs decides which reason is shown. A bill that
            // is both closed and checked fails editing with 单据已关闭, because the close pair comes
            // before the check pair.
            for (int i = 0; i < oRules.Length; i += 2)
            {
                if ((bool)oRules[i])
                {
                    sError = (string)oRules[i + 1];
                    return false;
                }
            }
            // Cleared on success, so a message from an earlier call is not carried over.
            sError = "";
            return true;
        }

        static bool Empty(string s)
        {
            // Blank means empty after trimming, so a name made only of spaces counts as unset.
            return ClsPub.isStrNull(s).Trim() == "";
        }

        //修改
        public static bool Fun_AllowEditBill(object oBill, ref string sError)
        {
            // A string or null argument switches to comparing the maker's name with the current
            // user; any other object is checked by its bill state.
            if (oBill == null || oBill is string) return Fun_IsCurUser((string)oBill, "制单人", ref sError);
            Model.ClsXt_BaseBillMain m = Fun_Model(oBill);
            return Fun_Allow(ref sError, m.HInterID == 0, "单据不存在", !Empty(m.HDeleteMan), "单据已作废",
                !Empty(m.HCloseMan), "单据已关闭", !Empty(m.HChecker), "单据已审核");
        }

        //删除
        public static bool Fun_AllowDeleteBill(object oBill, ref string sError)
        {
            if (oBill == null || oBill is string) return Fun_IsCurUser((string)oBill, "制单人", ref sError);
            // The bill-state rules for deleting are exactly those for editing.
            return Fun_AllowEditBill(oBill, ref sError);
        }

        //审核
        public static bool Fun_AllowCheckBill(object oBill, ref string sError)
        {
            if (oBill == null || oBill is string) return Fun_IsCurUser((string)oBill, "制单人", ref sError);
            Model.ClsXt_BaseBillMain m = Fun_Model(oBill);
            // Same rules as editing, so only an existing, unvoided, open and unchecked bill can be
            // checked.
            return Fun_Allow(ref sError, m.HInterID == 0, "单据不存在", !Empty(m.HDeleteMan), "单据已作废",
                !Empty(m.HCloseMan), "单据已关闭", !Empty(m.HChecker), "单据已审核");
        }

        //反审核
        public static bool Fun_AllowAbandonCheckBill(object oBill, ref string sError)
        {
            if (oBill == null || oBill is string) return Fun_IsCurUser((string)oBill, "审核人", ref sError);
            Model.ClsXt_BaseBillMain m = Fun_Model(oBill);
            // A voided or closed bill reports that first; only after those checks must the checker
            // be set.
            return Fun_Allow(ref sError, m.HInterID == 0, "单据不存在", !Empty(m.HDeleteMan), "单据已作废",
                !Empty(m.HCloseMan), "单据已关闭", Empty(m.HChecker), "单据未审核");
        }

        //关闭
        public static bool Fun_AllowCloseBill(object oBill, ref string sError)
        {
            if (oBill == null || oBill is string) return Fun_IsCurUser((string)oBill, "审核人", ref sError);
            Model.ClsXt_BaseBillMain m = Fun_Model(oBill);
            // Closing needs a checked bill, and the unchecked test comes before the closed test,
            // so a bill that is neither checked nor closed reports 单据未审核.
            return Fun_Allow(ref sError, m.HInterID == 0, "单据不存在", !Empty(m.HDeleteMan), "单据已作废",
                Empty(m.HChecker), "单据未审核", !Empty(m.HCloseMan), "单据已关闭");
        }

        //反关闭
        public static bool Fun_AllowCancelBill(object oBill, ref string sError)
        {
            if (oBill == null || oBill is string) return Fun_IsCurUser((string)oBill, "关闭人", ref sError);
            Model.ClsXt_BaseBillMain m = Fun_Model(oBill);
            // Only existence, voided and closed are tested, so any closed bill that is not voided
            // may be reopened, whether checked or not.
            return Fun_Allow(ref sError, m.HInterID == 0, "单据不存在", !Empty(m.HDeleteMan), "单据已作废",
                Empty(m.HCloseMan), "单据未关闭");
        }

        //作废：审核过的须先反审核
        public static bool Fun_AllowCancelltionBill(object oBill, ref string sError)
        {
            if (oBill == null || oBill is string) return Fun_IsCurUser((string)oBill, "制单人", ref sError);
            Model.ClsXt_BaseBillMain m = Fun_Model(oBill);
            // The closed state is not tested here; a checked bill must be unchecked first.
            return Fun_Allow(ref sError, m.HInterID == 0, "单据不存在", !Empty(m.HDeleteMan), "单据已作废",
                !Empty(m.HChecker), "单据已审核");
        }

        //反作废
        public static bool Fun_AllowAbandonCancelltionBill(object oBill, ref string sError)
        {
            if (oBill == null || oBill is string) return Fun_IsCurUser((string)oBill, "作废人", ref sError);
            Model.ClsXt_BaseBillMain m = Fun_Model(oBill);
            // Only existence and the voided mark decide this.
            return Fun_Allow(ref sError, m.HInterID == 0, "单据不存在", Empty(m.HDeleteMan), "单据未作废");
        }

        //会计期间：期间即日期的年、月；已结账的期间（Xt_PeriodClose 中该期间或以后的期间已结账）不允许
        public static bool Fun_AllowYearPeriod(DateTime dDate, ref int iYear, ref int iPeriod, ref string sReturnInfo)
        {
            // Year and period reach the caller through the refs before the query runs, so they are
            // set even when the check fails.
            iYear = dDate.Year;
            iPeriod = dDate.Month;
            // Year and period are folded into Y*100+M so periods compare in order across years:
            // period 12 of year Y is Y*100+12, and period 1 of the next year is Y*100+101. Any
            // closed period at or after the date's period blocks it.
            DataSet ds = new ClsCN().RunProcReturn("select HYear,HPeriod from Xt_PeriodClose where HYear*100+HPeriod>=@p0", "Xt_PeriodClose", ref sReturnInfo, iYear * 100 + iPeriod);
            // A null DataSet means the query itself failed, and RunProcReturn's reason is
            // prefixed.
            if (ds == null)
            {
                sReturnInfo = "会计期间检查失败！原因:" + sReturnInfo;
                return false;
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                sReturnInfo = "您选择的日期的会计期间已结账！请与管理员联系";
                return false;
            }
            return true;
        }
        #endregion

        #region ERP单据号、打印
        //ERP 中该单据类型的下一个单据号；失败返回空
        public static string get_MaxBillNo_K3(string sBillType, ClsCNK3 cCNK3)
        {
            string sReturnInfo = "";
            // Runs the stored procedure HX_GetICBillNo with 1 and the bill type on the cCNK3
            // connection, then takes the first column of the first row, trimmed.
            DataSet ds = cCNK3.RunProcReturn("exec HX_GetICBillNo 1,@p0", "t_billcodeby", ref sReturnInfo, sBillType);
            // Returns an empty string on a failed query or when no row comes back, so callers must
            // read "" as no number.
            if (ds == null || ds.Tables[0].Rows.Count == 0) return "";
            return ClsPub.isStrNull(ds.Tables[0].Rows[0][0]).Trim();
        }

        //打印一条记录：表格中第 iSelectRow 个选中行，自 iBeginCol 列起各列值按列标题填到报表同名字段
        public static void FillRecordToReport(gregn6Lib.GridppReport oReport, DataGridView grdMain, int iBeginCol, DataGridView grdPrint, int iSelectRow)
        {
            // iSelectRow indexes SelectedRows, not the grid's rows; an index at or beyond the
            // selection count throws.
            DataGridViewRow oRow = grdMain.SelectedRows[iSelectRow];
            // One detail record is appended, every column from iBeginCol on is written into the
            // report field named by its header text, and Post then commits the record.
            oReport.DetailGrid.Recordset.Append();
            for (int i = iBeginCol; i < grdMain.ColumnCount; i++)
                oReport.FieldByName(grdMain.Columns[i].HeaderText).AsString = ClsPub.isStrNull(oRow.Cells[i].Value);
            oReport.DetailGrid.Recordset.Post();
        }
        #endregion
    }
}
