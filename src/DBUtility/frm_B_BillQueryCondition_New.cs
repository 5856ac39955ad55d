namespace DBUtility
{
    /// <summary>
    /// 基础资料的查询条件（与单据查询条件相同）
    /// </summary>
    public class frm_B_BillQueryCondition_New : frmBillQueryCondition_New
    {
    }
}
