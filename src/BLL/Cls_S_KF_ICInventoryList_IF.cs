/*
 * Reloads the inherited inventory list from the interface view by passing the view name and the
 * caller's condition to the inherited Fun_Refresh and returning its result.
 */
using System;

namespace BLL
{
    /// <summary>
    /// 选接口即时库存（h_v_KF_ICInventoryList_IF），另返回计划跟踪号（BillNo）和辅助属性（HAuxPropID）。
    /// </summary>
    public class Cls_S_KF_ICInventoryList_IF : Cls_S_KF_ICInventoryList
    {
        public bool Refresh(string sCondition)
        {
            return Fun_Refresh("h_v_KF_ICInventoryList_IF", sCondition);
        }
    }
}
