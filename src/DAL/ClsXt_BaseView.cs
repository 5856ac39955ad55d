/*
 * Reads rows of a base-data view into a model of type T by matching T's public field names to
 * column names. GetInfo and GetInfoByID fetch one row directly, and RefreshView shows a filtered
 * list and keeps the first chosen row. Each successful read replaces omodel with a new object and
 * does not update the old one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 基础资料视图（h_v_Gy_* / h_v_IF_* / h_v_K3_*）的公共部分：
    /// 按条件读视图的一行到模型（字段名=列名），或弹出列表让用户选择。
    /// omodel 与 oModel 是同一个对象的两个名字。
    /// </summary>
    public class ClsXt_BaseView<T> where T : new()
    {
        protected string MvarViewName;   //视图名
        public string WherePart = "";    //查找内容：代码或名称包含它
        public T omodel = new T();
        public T oModel
        {
            get { return omodel; }
            set { omodel = value; }
        }

        public ClsXt_BaseView(string sViewName)
        {
            MvarViewName = sViewName;
        }

        //按内码取一行
        public bool GetInfoByID(object HItemID)
        {
            // HItemID may arrive as any object; it goes through ClsPub.isLong before it is bound
            // as @p0.
            return GetInfo("HItemID=@p0", ClsPub.isLong(HItemID));
        }

        //弹出列表选择一行，选中放到 omodel
        public bool RefreshView()
        {
            return RefreshView("");
        }

        //sWhere：追加的条件，如 " and HMaterID=1 "
        public bool RefreshView(string sWhere)
        {
            List<DataRow> oRows = SelectRows(sWhere, false);
            if (oRows.Count == 0)
                return false;
            // bMulti is false here, and only oRows[0] is used even if more rows come back.
            omodel = ToModel(oRows[0]);
            return true;
        }

        //读一行到 omodel，没有返回 false
        protected bool GetInfo(string sWhere, params object[] oPara)
        {
            string sReturnInfo = "";
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select * from " + MvarViewName + " where " + sWhere, MvarViewName, ref sReturnInfo, oPara);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return false;
            omodel = ToModel(ds.Tables[0].Rows[0]);
            return true;
        }

        //按 WherePart 与追加条件取视图，弹出列表，返回选中的行（取消为空）
        protected List<DataRow> SelectRows(string sWhere, bool bMulti)
        {
            string sReturnInfo = "";
            string sSQL = "select * from " + MvarViewName + " where 1=1 " + sWhere;
            // WherePart is trimmed, so " abc " becomes "abc", which is bound as "%abc%" and
            // matched against HNumber or HName; a value that is empty after trimming adds no
            // filter.
            string sFind = ClsPub.isStrNull(WherePart).Trim();
            List<object> oPara = new List<object>();
            if (sFind != "")
            {
                sSQL = sSQL + " and (HNumber like @p0 or HName like @p0)";
                oPara.Add("%" + sFind + "%");
            }
            // Rows are always ordered by HNumber; on a read failure the user sees a message and
            // gets an empty list.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn(sSQL + " order by HNumber", MvarViewName, ref sReturnInfo, oPara.ToArray());
            if (ds == null)
            {
                System.Windows.Forms.MessageBox.Show("读取基础资料失败！原因:" + sReturnInfo, "提示");
                return new List<DataRow>();
            }
            return frmSelectList.SelectRows("基础资料", ds.Tables[0], bMulti);
        }

        //即时库存：sStockView 中该物料的数量合计
        protected bool GetStockQty(string sStockView, long HMaterID, ref string sStockQty)
        {
            // sStockQty also receives the error text, so on failure it holds the reason instead of
            // a quantity.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select sum(即时库存) from " + sStockView + " where HMaterID=@p0", sStockView, ref sStockQty, HMaterID);
            if (ds == null)
                return false;
            // sum() returns one row even when no stock rows match, and that NULL goes through
            // ClsPub.isDoule before it is formatted.
            sStockQty = ClsPub.isDoule(ds.Tables[0].Rows[0][0]).ToString();
            return true;
        }

        //行 → 模型：同名（不分大小写）的列写入字段
        protected T ToModel(DataRow oRow)
        {
            T oItem = new T();
            // Only public fields of T are filled; properties are ignored, and columns with no
            // matching field are skipped.
            foreach (FieldInfo oField in typeof(T).GetFields())
            {
                if (!oRow.Table.Columns.Contains(oField.Name))
                    continue;
                object oValue = oRow[oField.Name];
                // DBNull becomes "" for string fields; a field of any other type keeps its
                // default, so a long stays 0.
                if (oValue == DBNull.Value)
                    oValue = oField.FieldType == typeof(string) ? "" : null;
                // Non-null values go through Convert.ChangeType, so a decimal column can fill a
                // double field.
                if (oValue != null)
                    oField.SetValue(oItem, Convert.ChangeType(oValue, oField.FieldType));
            }
            return oItem;
        }
    }
}
