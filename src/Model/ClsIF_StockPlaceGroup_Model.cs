
/*
 * Plain id, name and code holder for one stock place group row.
 */
namespace Model
{
    /// <summary>
    /// 接口基础资料：仓位组（h_v_IF_StockPlaceGroup 的一行）
    /// </summary>
    public class ClsIF_StockPlaceGroup_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
        public string HNumber;  //代码
    }
}
