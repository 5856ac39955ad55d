/*
 * Holds a plain row and column pair; both start at 0.
 */
namespace Pub_Class
{
    /// <summary>
    /// 表格单元格位置（行、列）
    /// </summary>
    public class Cell
    {
        public int Row;     //行
        public int Col;     //列
    }
}
