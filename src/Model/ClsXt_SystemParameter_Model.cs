
/*
 * Holds the system parameters as public fields. The switches are Y/N strings, and the print limit
 * is a long.
 */
namespace Model
{
    /// <summary>
    /// 系统参数（Xt_SystemParameter 每行一个参数，参数名同字段名）
    /// </summary>
    public class ClsXt_SystemParameter_Model
    {
        public long BarCode_PrintQty;  //条码打印次数上限
        /// <summary>
        /// Flags compare as text, so a null value is neither Y nor N.
        /// </summary>
        public string BarCode_PrintQtyCtl;  //是否控制打印次数（Y/N）
        public string BarCode_SourceQtyCtl;  //是否控制源单数量（Y/N）
        public string BarCode_UpdatePrintQtyCtl;  //打印后是否回写打印次数（Y/N）
        public string WMS_CampanyName;  //公司名称
    }
}
