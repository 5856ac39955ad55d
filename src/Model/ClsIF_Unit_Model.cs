
/*
 * Plain id, name and code holder for one unit row.
 */
namespace Model
{
    /// <summary>
    /// 接口基础资料：计量单位（h_v_IF_Unit 的一行）
    /// </summary>
    public class ClsIF_Unit_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
        public string HNumber;  //代码
    }
}
