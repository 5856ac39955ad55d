/*
 * Maps the material model onto view h_v_Gy_Material and adds two helpers. One looks up stock
 * against view h_v_KF_ICInventoryList. The other is a multi-select refresh that turns every row
 * SelectRows returns into a model stored in omodelList.
 */
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    /// <summary>
    /// WMS基础资料：物料（视图 h_v_Gy_Material）
    /// </summary>
    public class ClsGy_Material_View : ClsXt_BaseView<Model.ClsGy_Material_Model>
    {
        public ClsGy_Material_View()
            : base("h_v_Gy_Material")
        {
        }

        public List<Model.ClsGy_Material_Model> omodelList = new List<Model.ClsGy_Material_Model>();

        //即时库存（WMS）
        public bool GetStockQty(long HMaterID, ref string sStockQty)
        {
            return GetStockQty("h_v_KF_ICInventoryList", HMaterID, ref sStockQty);
        }

        //弹出列表勾选多个物料，放到 omodelList
        public bool RefreshViewMul()
        {
            // The list is cleared first so that a new selection never mixes with the previous one;
            // true means at least one material came back.
            omodelList.Clear();
            foreach (DataRow oRow in SelectRows("", true))
                omodelList.Add(ToModel(oRow));
            return omodelList.Count > 0;
        }
    }
}
