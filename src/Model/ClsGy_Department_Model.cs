namespace Model
{
    /// <summary>
    /// WMS基础资料：部门（h_v_Gy_Department 的一行）
    /// </summary>
    public class ClsGy_Department_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
