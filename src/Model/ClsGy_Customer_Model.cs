namespace Model
{
    /// <summary>
    /// WMS基础资料：客户（h_v_Gy_Customer 的一行）
    /// </summary>
    public class ClsGy_Customer_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
