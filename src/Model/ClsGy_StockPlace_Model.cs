
/*
 * Holds one stock place row, and HSPGroupID ties it to a stock place group's HItemID.
 */
namespace Model
{
    /// <summary>
    /// WMS基础资料：仓位（h_v_Gy_StockPlace 的一行）
    /// </summary>
    public class ClsGy_StockPlace_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
        public string HNumber;  //代码
        public long HSPGroupID;  //仓位组内码
    }
}
