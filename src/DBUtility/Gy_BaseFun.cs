/*
 * Exports a DataGridView's visible columns to a user-chosen file, and offers small grid and query
 * helpers. The export path runs from either public method through Sub_Export, which handles the
 * dialog and messages, to WriteFile. WriteFile first builds every line as strings, then writes
 * either quoted CSV or an HSSF workbook in which numeric columns become numbers. GetTotalCols and
 * DisplayGrid both treat names starting with H as internal columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pub_Class;

namespace DBUtility
{
    /// <summary>
    /// 基础资料、报表的公用方法：引出 Excel、合计列、表格显示、树节点条件
    /// </summary>
    public static class Gy_BaseFun
    {
        //引出：表格的可见列（按显示顺序）存为用户选的 .xls（或 .csv）文件，文件名默认为界面标题
        public static void DataToExcel(string sText, DataGridView grdMain)
        {
            Sub_Export(grdMain, sText, "");
        }

        //引出：同上，第一行为标题 sBTText
        public static void DataGridViewToExcel2(DataGridView grdMain, string sText, string sBTText)
        {
            Sub_Export(grdMain, sText, sBTText);
        }

        static void Sub_Export(DataGridView grdMain, string sFileName, string sTitle)
        {
            SaveFileDialog oDlg = new SaveFileDialog();
            oDlg.Filter = "Excel文件(*.xls)|*.xls|CSV文件(*.csv)|*.csv";
            oDlg.RestoreDirectory = true;
            oDlg.Title = "数据视图导出EXCEL文件";
            oDlg.FileName = sFileName;
            // Cancelling returns silently, and write errors are caught and shown, so callers never
            // see an exception.
            if (oDlg.ShowDialog() != DialogResult.OK) return;
            try
            {
                WriteFile(grdMain, oDlg.FileName, sTitle);
                MessageBox.Show("导出完毕！文件:" + oDlg.FileName, "提示");
            }
            catch (Exception e)
            {
                MessageBox.Show("导出失败！原因:" + e.Message, "提示");
            }
        }

        //写文件：.csv 写逗号分隔文本（UTF-8），其余写 Excel 97-2003 工作簿
        static void WriteFile(DataGridView grdMain, string sFile, string sTitle)
        {
            List<DataGridViewColumn> lCols = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn oCol in grdMain.Columns)
                if (oCol.Visible) lCols.Add(oCol);
            // Sorted by DisplayIndex so that columns reordered by the user export as shown, while
            // c.Index is still used to read the cells.
            lCols.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            List<string[]> lLines = new List<string[]>();
            if (sTitle != "") lLines.Add(new string[] { sTitle });
            lLines.Add(lCols.ConvertAll(c => c.HeaderText).ToArray());
            foreach (DataGridViewRow oRow in grdMain.Rows)
                if (!oRow.IsNewRow) lLines.Add(lCols.ConvertAll(c => ClsPub.isStrNull(oRow.Cells[c.Index].Value)).ToArray());

            if (Path.GetExtension(sFile).ToLower() == ".csv")
            {
                // Every field is quoted and inner quotes are doubled. UTF8Encoding(true) writes a
                // byte order mark ahead of the text.
                StringBuilder sb = new StringBuilder();
                foreach (string[] sLine in lLines)
                    sb.AppendLine(string.Join(",", Array.ConvertAll(sLine, s => "\"" + s.Replace("\"", "\"\"") + "\"")));
                File.WriteAllText(sFile, sb.ToString(), new UTF8Encoding(true));
                return;
            }
            HSSFWorkbook oBook = new HSSFWorkbook();
            ISheet oSheet = oBook.CreateSheet("Sheet1");
            for (int i = 0; i < lLines.Count; i++)
            {
                IRow oRow = oSheet.CreateRow(i);
                for (int j = 0; j < lLines[i].Length; j++)
                {
                    // Data rows start at index 1, or 2 when there is a title. A cell becomes a
                    // number only if its text parses and its column passes Numeric, so a string
                    // column holding 00123 keeps its leading zeros.
                    double d;
                    //数值列写成数字；标题、表头写文字
                    if (i > (sTitle == "" ? 0 : 1) && lLines[i][j] != "" && double.TryParse(lLines[i][j], out d) && Numeric(lCols[j]))
                        oRow.CreateCell(j).SetCellValue(d);
                    else
                        oRow.CreateCell(j).SetCellValue(lLines[i][j]);
                }
            }
            // FileMode.Create overwrites an existing file, and the stream is closed once the
            // workbook is written.
            using (FileStream fs = new FileStream(sFile, FileMode.Create, FileAccess.Write))
                oBook.Write(fs);
        }

        static bool Numeric(DataGridViewColumn oCol)
        {
            Type t = oCol.ValueType;
            // bool is excluded even though it is primitive.
            return t != null && (t.IsPrimitive && t != typeof(bool) || t == typeof(decimal));
        }

        //合计列：数值列中不以 H 开头（内码列）的列名，逗号分隔
        public static string GetTotalCols(DataSet ds)
        {
            List<string> lCols = new List<string>();
            foreach (DataColumn oCol in ds.Tables[0].Columns)
            {
                Type t = oCol.DataType;
                // Example: columns HQty (decimal), 数量 (decimal) and HName (string) give "数量".
                // Numeric columns starting with H are left out.
                if ((t.IsPrimitive && t != typeof(bool) || t == typeof(decimal)) && !oCol.ColumnName.StartsWith("H", StringComparison.OrdinalIgnoreCase))
                    lCols.Add(oCol.ColumnName);
            }
            return string.Join(",", lCols.ToArray());
        }

        //表格显示：内码列（列名以 H 开头）隐藏，取用户保存的列设置
        public static void DisplayGrid(DataGridView grdMain, string sModName)
        {
            // Every H-prefixed column is hidden before Xt_BaseBillFun.GetGrid applies the saved
            // column settings.
            foreach (DataGridViewColumn oCol in grdMain.Columns)
                if (oCol.Name.StartsWith("H", StringComparison.OrdinalIgnoreCase)) oCol.Visible = false;
            Xt_BaseBillFun.GetGrid(grdMain, sModName);
        }

        //树节点（"代码-名称"）的条件：代码以节点代码开头
        public static void FindRow(string sCode, string sModName, ref string sCondition)
        {
            // Example: node 0101-原料 gives " and HNumber like '0101%'". Quotes in the code are
            // doubled.
            sCondition = " and HNumber like '" + sCode.Split('-')[0].Trim().Replace("'", "''") + "%'";
        }

        //列名所在的列号
        public static int Fun_GetCol(string sCol, DataGridView grdMain)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
    }
}
