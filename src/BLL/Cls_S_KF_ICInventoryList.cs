/*
 * Shows the stock-on-hand view for multi-row selection and turns each chosen row into a BillSelect
 * of type JSKC in oBillSelectColl, which the caller reads after Refresh returns true. Refresh
 * returns false when the read fails, after showing a message, or when nothing is picked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 选即时库存（h_v_KF_ICInventoryList）：可多选，选中行以 JSKC 类型返回到 oBillSelectColl
    /// （BillMainID=物料内码，BillSubID=仓库内码，SPID=仓位内码，BatchNo=批次）。
    /// </summary>
    public class Cls_S_KF_ICInventoryList : ClsBaseSelectFun
    {
        /// <summary>
        /// This public list belongs to the instance, and each Fun_Refresh call clears it first, so
        /// it holds only the latest pick.
        /// </summary>
        public List<DBUtility.BillSelect> oBillSelectColl = new List<DBUtility.BillSelect>();

        public bool Refresh()
        {
            return Fun_Refresh("h_v_KF_ICInventoryList", "");
        }

        //sCondition 为调用方给的附加条件（以 and 开头）
        protected bool Fun_Refresh(string sView, string sCondition)
        {
            oBillSelectColl.Clear();
            string sReturnInfo = "";
            // "where 1=1" lets sCondition be appended whether it is empty or starts with and.
            DataTable oTable = Fun_GetTable("select * from " + sView + " where 1=1 " + sCondition, ref sReturnInfo);
            if (oTable == null)
            {
                System.Windows.Forms.MessageBox.Show("读取库存失败！原因:" + sReturnInfo, "提示");
                return false;
            }
            List<DataRow> oRows = DAL.frmSelectList.SelectRows("即时库存", oTable, true);
            if (oRows.Count == 0)
            {
                return false;
            }
            foreach (DataRow oRow in oRows)
            {
                DBUtility.BillSelect oSelect = new DBUtility.BillSelect();
                oSelect.BillType = "JSKC";
                // HMaterID and HWhID are read directly and must exist in the view; the other
                // fields go through Fun_Value and are read as empty when missing.
                oSelect.BillMainID = ClsPub.isLong(oRow["HMaterID"]);
                oSelect.BillSubID = ClsPub.isLong(oRow["HWhID"]);
                oSelect.SPID = ClsPub.isLong(Fun_Value(oRow, "HSPID"));
                oSelect.BatchNo = ClsPub.isStrNull(Fun_Value(oRow, "批次"));
                oSelect.BillNo = ClsPub.isStrNull(Fun_Value(oRow, "计划跟踪号"));
                oSelect.HAuxPropID = ClsPub.isLong(Fun_Value(oRow, "HAuxPropID"));
                oBillSelectColl.Add(oSelect);
            }
            return true;
        }
    }
}
