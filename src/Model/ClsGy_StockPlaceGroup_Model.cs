
/*
 * Plain id, name and code holder for one stock place group row.
 */
namespace Model
{
    /// <summary>
    /// WMS基础资料：仓位组（h_v_Gy_StockPlaceGroup 的一行）
    /// </summary>
    public class ClsGy_StockPlaceGroup_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
        public string HNumber;  //代码
    }
}
