/*
 * Every picker in these classes comes down to two steps. A select method builds SQL against a
 * view, reads it through SQLHelper.ClsCN and lets the user pick with DAL.frmSelectList. A set
 * method then writes the DataRow into a TextBox or a grid row. A null DataRow means a cancel or a
 * read failure, and both set methods return early on it, so the target stays as it was. The two
 * static field arrays give the default field order that grid callers pair with their column lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 基础资料选择的公共部分：读视图 h_v_Gy_* / h_v_IF_* / h_v_K3_*，弹出列表，
    /// 把选中行写回文本框（Tag=内码，Text=名称或代码）或表格行。Esc或没选中则不改动。
    /// </summary>
    public class ClsBaseSelectFun
    {
        //物料写入表格的字段顺序：内码、代码、名称、规格、单位内码、单位代码、单位名称
        protected static readonly string[] sMaterFields = { "HItemID", "HNumber", "HName", "HModel", "HUnitID", "HUnitNumber", "HUnitName" };
        //内码、代码、名称
        protected static readonly string[] sBaseFields = { "HItemID", "HNumber", "HName" };

        /// <summary>
        /// 执行查询并弹出列表选择一行；x、y 小于0时居中显示。取消返回null。
        /// </summary>
        protected static DataRow Fun_Select(string sSQL, string sCaption, int x, int y, params object[] oPara)
        {
            string sReturnInfo = "";
            // Fun_GetTable signals failure only by returning a null table, and sReturnInfo then
            // holds the reason, which is shown in the message.
            DataTable oTable = Fun_GetTable(sSQL, ref sReturnInfo, oPara);
            if (oTable == null)
            {
                MessageBox.Show("读取" + sCaption + "失败！原因:" + sReturnInfo, "提示");
                return null;
            }
            return Fun_Choose(oTable, sCaption, x, y);
        }

        //取数，失败返回null
        protected static DataTable Fun_GetTable(string sSQL, ref string sReturnInfo, params object[] oPara)
        {
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn(sSQL, "h_v_BaseSelect", ref sReturnInfo, oPara);
            return ds == null ? null : ds.Tables[0];
        }

        //弹出列表选择一行
        protected static DataRow Fun_Choose(DataTable oTable, string sCaption, int x, int y)
        {
            List<DataRow> oRows = DAL.frmSelectList.SelectRows(sCaption, oTable, false, x, y);
            // Only the first returned row is used; an empty list gives null, which every set
            // method treats as no change.
            return oRows.Count > 0 ? oRows[0] : null;
        }

        //整张视图
        protected static DataRow Fun_SelectView(string sView, string sCaption)
        {
            return Fun_Select("select * from " + sView + " order by HNumber", sCaption, -1, -1);
        }

        //下拉：按输入的文字模糊匹配代码或名称
        protected static DataRow Fun_SelectDown(string sView, string sCaption, string sText, int x, int y)
        {
            // @p0 appears twice but is one parameter, so a row matches when its code or its name
            // contains the trimmed text; for input " 01 " the pattern is %01%.
            return Fun_Select("select * from " + sView + " where HNumber like @p0 or HName like @p0 order by HNumber", sCaption, x, y,
                "%" + ClsPub.isStrNull(sText).Trim() + "%");
        }

        /// <summary>
        /// 选中行写入文本框：先写Text再写Tag（TextChanged 中 Sub_ClearText 只在清空时复位Tag）。
        /// </summary>
        protected static void Sub_SetText(TextBox txt, DataRow oRow, bool bNumber)
        {
            if (oRow == null) return;
            txt.Text = ClsPub.isStrNull(oRow[bNumber ? "HNumber" : "HName"]);
            // HItemID goes through isLong and back to a string, so Tag holds the string form of a
            // long, the same kind of value that Sub_ClearText resets it to.
            txt.Tag = ClsPub.isLong(oRow["HItemID"]).ToString();
        }

        /// <summary>
        /// 选中行写入表格的一行：iCols[i] 列取 sFields[i] 字段。
        /// </summary>
        protected static void Sub_SetGrid(DataGridView grdMain, int sRow, DataRow oRow, int[] iCols, string[] sFields)
        {
            if (oRow == null) return;
            for (int i = 0; i < iCols.Length; i++)
            {
                // iCols and sFields are paired by index, so sFields needs at least as many entries
                // as iCols. Extra fields are ignored, which lets a four-column call reuse the
                // seven-field sMaterFields.
                grdMain.Rows[sRow].Cells[iCols[i]].Value = Fun_Value(oRow, sFields[i]);
            }
        }

        //视图中没有的字段取空
        protected static object Fun_Value(DataRow oRow, string sField)
        {
            return oRow.Table.Columns.Contains(sField) ? oRow[sField] : "";
        }

        //弹出列表选择，写入文本框
        protected static void Sub_Text(TextBox txt, string sView, string sCaption, bool bNumber)
        {
            Sub_SetText(txt, Fun_SelectView(sView, sCaption), bNumber);
        }

        //下拉选择（按文本框内容过滤），写入文本框名称
        protected static void Sub_DownText(TextBox txt, string sView, string sCaption, int x, int y)
        {
            Sub_SetText(txt, Fun_SelectDown(sView, sCaption, txt.Text, x, y), false);
        }

        //弹出列表选择，写入表格行
        protected static void Sub_Grid(DataGridView grdMain, int sRow, string sView, string sCaption, int[] iCols, string[] sFields)
        {
            Sub_SetGrid(grdMain, sRow, Fun_SelectView(sView, sCaption), iCols, sFields);
        }

        //下拉选择（按输入内容过滤），只写内码列，其余由调用方按内码带出
        protected static void Sub_DownGrid(DataGridView grdMain, string sText, int sRow, int HIDCol, string sView, string sCaption, int x, int y)
        {
            Sub_SetGrid(grdMain, sRow, Fun_SelectDown(sView, sCaption, sText, x, y), new int[] { HIDCol }, new string[] { "HItemID" });
        }

        /// <summary>
        /// 按表格行中的仓库选仓位：没有仓库或仓库下没有仓位时 sReturnInfo 给出原因。
        /// </summary>
        protected static void Sub_StockPlaceByWh(string sView, DataGridView grdMain, int sRow, int HWHIDCol, int[] iCols, ref string sReturnInfo)
        {
            // It is cleared first so a caller can treat a non-empty value as the reason the list
            // was not shown.
            sReturnInfo = "";
            long lWHID = ClsPub.isLong(grdMain.Rows[sRow].Cells[HWHIDCol].Value);
            // A warehouse ID of 0 stops here, before any query runs.
            if (lWHID == 0)
            {
                sReturnInfo = "请先选择仓库！";
                return;
            }
            DataTable oTable = Fun_GetTable("select * from " + sView + " where HWhID=@p0 order by HNumber", ref sReturnInfo, lWHID);
            if (oTable == null || oTable.Rows.Count == 0)
            {
                // The database reason, if there is one, is appended after the fixed text, so a
                // failed read and an empty warehouse both start with the same message.
                sReturnInfo = "该仓库没有可选的仓位！" + sReturnInfo;
                return;
            }
            // A cancelled list leaves the row unchanged, with sReturnInfo as Fun_GetTable left it.
            Sub_SetGrid(grdMain, sRow, Fun_Choose(oTable, "仓位", -1, -1), iCols, new string[] { "HItemID", "HNumber", "HName", "HSPGroupID", "HSPGroupName" });
        }
    }
}
