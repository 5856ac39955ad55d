using System;

namespace Model
{
    /// <summary>
    /// 倒箱单表体（倒箱单只有表头，保存时不用）
    /// </summary>
    public class ClsKF_ChangeBoxBillSub
    {
    }
}
