/*
 * Loads every key/value row of Xt_SystemParameter into the fields of omodel by reflection. HKey is
 * matched to a field name, and HValue is converted to that field's type.
 */
using System;
using System.Data;
using System.Reflection;
using SQLHelper;

namespace Pub_Class
{
    /// <summary>
    /// 系统参数：参数表 Xt_SystemParameter 每行一个参数（HKey 为参数名，同模型字段名；HValue 为值）
    /// </summary>
    public class ClsXt_SystemParameter
    {
        public Model.ClsXt_SystemParameter_Model omodel = new Model.ClsXt_SystemParameter_Model();

        //读取系统参数到 omodel
        public bool ShowBill(ref string sReturnInfo)
        {
            DataSet ds = new ClsCN().RunProcReturn("select HKey,HValue from Xt_SystemParameter", "Xt_SystemParameter", ref sReturnInfo);
            if (ds == null) return false;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // GetField finds only public fields whose name matches exactly, letter case
                // included. Keys with no such field are skipped.
                FieldInfo oField = omodel.GetType().GetField(ClsPub.isStrNull(dr["HKey"]));
                // Empty or badly formatted text for a numeric or bool field makes
                // Convert.ChangeType throw, and ShowBill does not catch it.
                if (oField != null)
                    oField.SetValue(omodel, Convert.ChangeType(ClsPub.isStrNull(dr["HValue"]), oField.FieldType));
            }
            return true;
        }
    }
}
