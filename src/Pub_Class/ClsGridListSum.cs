/*
 * Sums chosen columns of a main grid into a one-row footer grid. BuildTotalCols fixes which
 * columns are summed. SetGridsum shapes the footer to match the grid and adds its single row.
 * Total writes the sums. SetGridsum must run before Total, because Total quits while the footer
 * has no row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 列表合计：表格 ogrdMain 下方的合计栏 oGridsum（一行，列与表格对齐），合计列逐行求和
    /// </summary>
    public class ClsGridListSum
    {
        public DataGridView ogrdMain;                   //表格
        public DataGridView oGridsum;                   //合计栏（可不设）
        /// <summary>
        /// Column indexes are filled by BuildTotalCols and read by Total.
        /// </summary>
        public List<int> SumCols = new List<int>();     //合计列（列号）

        //设置合计列：列号或列名均可，空的和表格里没有的略过
        public void BuildTotalCols(string[] sCols)
        {
            // The list is cleared first, so each call replaces the earlier selection rather than
            // adding to it.
            SumCols.Clear();
            foreach (string s in sCols)
            {
                int iCol;
                // A numeric string is taken as an index as given, while a name counts only if the
                // grid has it. For example, {"3","HQty",""} gives 3, then HQty's index, and the
                // blank entry is skipped.
                if (int.TryParse(s, out iCol))
                    SumCols.Add(iCol);
                else if (s.Trim() != "" && ogrdMain.Columns.Contains(s.Trim()))
                    SumCols.Add(ogrdMain.Columns[s.Trim()].Index);
            }
        }

        //合计栏与表格对齐：列数、列宽、显示、顺序、横向滚动位置
        public virtual void SetGridsum()
        {
            if (oGridsum == null) return;
            oGridsum.AllowUserToAddRows = false;
            oGridsum.ColumnHeadersVisible = false;
            oGridsum.RowHeadersVisible = ogrdMain.RowHeadersVisible;
            oGridsum.RowHeadersWidth = ogrdMain.RowHeadersWidth;
            // Matching the column count lets footer column i line up with grid column i.
            oGridsum.ColumnCount = ogrdMain.ColumnCount;
            // The single footer row is added only once, so repeat calls keep it.
            if (oGridsum.RowCount == 0) oGridsum.Rows.Add();
            // Walking the columns in DisplayIndex order and assigning each one its display index
            // rebuilds the grid's on-screen order in the footer.
            foreach (DataGridViewColumn oCol in ogrdMain.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                DataGridViewColumn oSum = oGridsum.Columns[oCol.Index];
                oSum.Width = oCol.Width;
                oSum.Visible = oCol.Visible;
                oSum.DisplayIndex = oCol.DisplayIndex;
            }
            oGridsum.Rows[0].HeaderCell.Value = "合计";
            // The scroll offset is copied only at call time, so later scrolling needs another
            // call.
            oGridsum.HorizontalScrollingOffset = ogrdMain.HorizontalScrollingOffset;
        }

        //合计：合计列逐行求和写入合计栏
        public virtual void Total()
        {
            if (oGridsum == null || oGridsum.RowCount == 0) return;
            // Every grid row is summed through ClsPub.isDoule. For example, 2 and 3.5 give 5.5.
            foreach (int iCol in SumCols)
                oGridsum.Rows[0].Cells[iCol].Value = ogrdMain.Rows.Cast<DataGridViewRow>().Sum(r => ClsPub.isDoule(r.Cells[iCol].Value));
        }
    }
}
