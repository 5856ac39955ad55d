/*
 * Adds per-column edit locking, a sequence-number column and row add/delete to the summed grid
 * base, acting on the inherited ogrdMain and oGridsum. Sub_SetGrid makes every column outside
 * EditCols read-only. LeaveCell records the current cell into OldCell, and both the scroll path
 * and the sum-bar alignment path call it. Deleting a row renumbers, realigns the sum bar and then
 * totals. Total is skipped while Changelock is true, so a batch fill should set it first and clear
 * it before totalling.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 单据表格：可编辑列、序号列、当前单元格、增删行；合计栏见基类
    /// </summary>
    public class ClsGridViewSum : ClsGridListSum
    {
        /// <summary>
        /// Holds column indexes that are compared with DataGridViewColumn.Index. An empty list
        /// leaves every column read-only after SetGridMain or SetGridRedMain.
        /// </summary>
        public List<int> EditCols = new List<int>();    //允许编辑的列（其余列锁定）
        public int NoCol;                               //序号列
        public bool Changelock;                         //批量填表时为 true，不重算合计
        public bool EditStatus;                         //表格正在编辑
        /// <summary>
        /// Never replaced, only updated: LeaveCell overwrites Row and Col in place. When there is
        /// no current cell, the previous values stay.
        /// </summary>
        public Cell OldCell = new Cell();               //刚离开的单元格

        //该列是否允许编辑
        public bool FindAllowEditCol(int iCol)
        {
            return EditCols.Contains(iCol);
        }

        //蓝字单据：黑字，锁定不可编辑的列
        public void SetGridMain()
        {
            Sub_SetGrid(Color.Black);
        }

        //红字单据：红字，锁定不可编辑的列
        public void SetGridRedMain()
        {
            Sub_SetGrid(Color.Red);
        }

        private void Sub_SetGrid(Color oColor)
        {
            ogrdMain.DefaultCellStyle.ForeColor = oColor;
            foreach (DataGridViewColumn oCol in ogrdMain.Columns)
                oCol.ReadOnly = !FindAllowEditCol(oCol.Index);
        }

        //记下当前单元格（离开单元格时即刚离开的格）
        public void LeaveCell()
        {
            if (ogrdMain.CurrentCell == null) return;
            OldCell.Row = ogrdMain.CurrentCell.RowIndex;
            OldCell.Col = ogrdMain.CurrentCell.ColumnIndex;
        }

        //滚动后：合计栏跟随表格，记下当前行
        public void DisplayCurRow()
        {
            if (oGridsum != null) oGridsum.HorizontalScrollingOffset = ogrdMain.HorizontalScrollingOffset;
            LeaveCell();
        }

        //合计栏对齐时一并记下当前单元格
        public override void SetGridsum()
        {
            base.SetGridsum();
            LeaveCell();
        }

        //批量填表时不合计
        public override void Total()
        {
            if (!Changelock) base.Total();
        }

        //增行：末尾加一行，重排序号
        public void Sub_AddRow()
        {
            ogrdMain.Rows.Add();
            Sub_SetNo();
        }

        //删行：删当前行，重排序号，重算合计
        public void Sub_DelRow()
        {
            // The uncommitted new row at the bottom cannot be removed, so that row, or a grid with
            // no current row, returns at once with no renumbering or totalling.
            if (ogrdMain.CurrentRow == null || ogrdMain.CurrentRow.IsNewRow) return;
            ogrdMain.Rows.RemoveAt(ogrdMain.CurrentRow.Index);
            Sub_SetNo();
            SetGridsum();
            Total();
        }

        private void Sub_SetNo()
        {
            // Numbering starts at 1, so the row at index 2 gets 3. The new-row placeholder is
            // skipped and keeps an empty number.
            foreach (DataGridViewRow oRow in ogrdMain.Rows)
                if (!oRow.IsNewRow) oRow.Cells[NoCol].Value = oRow.Index + 1;
        }
    }
}
