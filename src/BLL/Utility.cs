/*
 * Copies DataGridView rows into a Grid++ report's detail recordset, one record per row, with
 * report field names taken from column headers. The public overloads only decide which rows to
 * post: every row with a non-empty key column, only the first such row, or the selected or ticked
 * rows. Each posts its rows through Sub_PostRow.
 */
using System.Data;
using System.Windows.Forms;
using gregn6Lib;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 报表填充：把表格的行作为明细记录加入报表，字段名取列标题，值取单元格文本。
    /// 在报表的 FetchRecord 事件中调用；每条记录提交前报表触发 BeforePostRecord（窗体给表头字段赋值）。
    /// oTmp 是调用方传入的中转表（空 DataTable 或隐藏的 grdPrint），数据直接取自表格，不经中转表。
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// 关键列不为空的行逐行加入报表（oReport：gregn6Lib 或 grproLib 的报表对象）
        /// </summary>
        public static void FillRecordToReport(object oReport, DataGridView oGrd, object oTmp, int nKeyCol)
        {
            // Calls the five-argument overload with skipping turned on; the given oTmp is not
            // passed along.
            FillRecordToReport(oReport, oGrd, null, true, nKeyCol);
        }

        /// <summary>
        /// 逐行加入报表；bSkipNullRow 为 true 时跳过关键列为空的行
        /// </summary>
        public static void FillRecordToReport(object oReport, DataGridView oGrd, DataGridView oTmp, bool bSkipNullRow, int nKeyCol)
        {
            // The cast throws InvalidCastException if oReport is not a GridppReport.
            GridppReport oRpt = (GridppReport)oReport;
            foreach (DataGridViewRow oRow in oGrd.Rows)
            {
                if (!bSkipNullRow || !IsNullCell(oRow, nKeyCol))
                {
                    Sub_PostRow(oRpt, oGrd, oRow);
                }
            }
        }

        /// <summary>
        /// 只加入第一条关键列不为空的行（一份报表一条记录，表头随记录打印一次）
        /// </summary>
        public static void FillRecordToReport_FstRow(GridppReport oReport, DataGridView oGrd, DataTable oTmp, int nKeyCol)
        {
            foreach (DataGridViewRow oRow in oGrd.Rows)
            {
                if (!IsNullCell(oRow, nKeyCol))
                {
                    Sub_PostRow(oReport, oGrd, oRow);
                    // Returns after the first posted row, so at most one record is added; if every
                    // key cell is empty, nothing is posted.
                    return;
                }
            }
        }

        /// <summary>
        /// 只加入选中的行（整行选中，或选择列打了勾）
        /// </summary>
        public static void FillRecordToReport_Sel(GridppReport oReport, DataGridView oGrd, DataTable oTmp, int nSelCol)
        {
            foreach (DataGridViewRow oRow in oGrd.Rows)
            {
                // A row counts as chosen if it is selected or, when nSelCol is 0 or more, its cell
                // text is exactly "True", as a ticked checkbox cell gives; pass -1 to use
                // selection only.
                if (oRow.Selected || (nSelCol >= 0 && ClsPub.isStrNull(oRow.Cells[nSelCol].Value) == "True"))
                {
                    Sub_PostRow(oReport, oGrd, oRow);
                }
            }
        }

        //关键列为空（空白或 0）
        private static bool IsNullCell(DataGridViewRow oRow, int nKeyCol)
        {
            string sValue = ClsPub.isStrNull(oRow.Cells[nKeyCol].Value).Trim();
            // Example: " 0 " and "  " count as empty after Trim, while "0.00" does not.
            return sValue == "" || sValue == "0";
        }

        //一行作为一条记录：各列标题为字段名
        private static void Sub_PostRow(GridppReport oReport, DataGridView oGrd, DataGridViewRow oRow)
        {
            IGRRecordset oRecordset = oReport.DetailGrid.Recordset;
            oRecordset.Append();
            foreach (DataGridViewColumn oCol in oGrd.Columns)
            {
                // Every grid column is visited, hidden ones included, so each header text is
                // expected to name a field in the report.
                oReport.FieldByName(oCol.HeaderText).AsString = ClsPub.isStrNull(oRow.Cells[oCol.Index].Value);
            }
            oRecordset.Post();
        }
    }
}
