namespace Model
{
    /// <summary>
    /// WMS基础资料：工序（h_v_Gy_Process 的一行）
    /// </summary>
    public class ClsGy_Process_Model
    {
        public string HNumber;  //代码
        public string HName;  //名称
    }
}
