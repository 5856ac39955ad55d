/*
 * Base for the classes that pick source bills. Each subclass names a view, a source type and an
 * optional open-row filter. Refresh or a subclass method then builds a where clause, SelectBill
 * reads the view, and each picked row becomes a BillSelect in oBillSelectColl.
 */
using System.Collections.Generic;
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 选单的公共部分：列出源单视图中未关联完的行，用户勾选后每行放一个 BillSelect
    /// （源单主内码 hmainid、子内码 hsubid、源单类型、单据号）到 oBillSelectColl。
    /// </summary>
    public class ClsXt_BaseSelect
    {
        public List<DBUtility.BillSelect> oBillSelectColl = new List<DBUtility.BillSelect>();
        protected string MvarViewName;   //源单视图
        protected string MvarBillType;   //源单类型
        protected string MvarOpenWhere;  //未关联完的行的条件（视图有此列时）

        public ClsXt_BaseSelect(string sViewName, string sBillType, string sOpenWhere)
        {
            MvarViewName = sViewName;
            MvarBillType = sBillType;
            MvarOpenWhere = sOpenWhere;
        }

        //选单：sWhere 为调用方追加的条件，如 " and HOrgID =1"
        public bool Refresh(string sWhere)
        {
            // With MvarOpenWhere " and 未关联数量>0 " and sWhere " and HOrgID =1", the clause becomes "
            // where 1=1  and 未关联数量>0  and HOrgID =1", so both parts must start with " and".
            return SelectBill(" where 1=1 " + MvarOpenWhere + sWhere, true);
        }

        //sSQLWhere：完整的 where 子句；bShowDlg=false 时不弹列表，取全部行
        protected bool SelectBill(string sSQLWhere, bool bShowDlg)
        {
            // The list is cleared first, so an earlier pick is lost even when this call fails or
            // nothing is chosen.
            oBillSelectColl.Clear();
            string sReturnInfo = "";
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select * from " + MvarViewName + " " + sSQLWhere, MvarViewName, ref sReturnInfo);
            if (ds == null)
            {
                System.Windows.Forms.MessageBox.Show("读取源单失败！原因:" + sReturnInfo, "提示");
                return false;
            }
            if (bShowDlg)
            {
                foreach (DataRow oRow in frmSelectList.SelectRows("选单", ds.Tables[0], true))
                    oBillSelectColl.Add(ToBillSelect(oRow));
            }
            else
            {
                foreach (DataRow oRow in ds.Tables[0].Rows)
                    oBillSelectColl.Add(ToBillSelect(oRow));
            }
            // True only if at least one row was collected; an empty pick or an empty view gives
            // false.
            return oBillSelectColl.Count > 0;
        }

        //一行 → BillSelect
        protected virtual DBUtility.BillSelect ToBillSelect(DataRow oRow)
        {
            DBUtility.BillSelect oSelect = new DBUtility.BillSelect();
            // The view must have hmainid and hsubid columns; the DataRow indexer throws if either
            // is missing.
            oSelect.BillMainID = ClsPub.isLong(oRow["hmainid"]);
            oSelect.BillSubID = ClsPub.isLong(oRow["hsubid"]);
            oSelect.BillType = MvarBillType;
            // BillNo stays unset when the view has no 单据号 column.
            if (oRow.Table.Columns.Contains("单据号"))
                oSelect.BillNo = ClsPub.isStrNull(oRow["单据号"]);
            return oSelect;
        }
    }
}
