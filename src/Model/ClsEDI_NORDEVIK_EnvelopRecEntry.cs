/*
 * Plain data holder for one detail line of an EDI file, with no behaviour of its own.
 */
using System;

namespace Model
{
    /// <summary>
    /// EDI文件明细（字段与表 EDI_NORDEVIK_EnvelopRecEntry 的列同名）
    /// </summary>
    public class ClsEDI_NORDEVIK_EnvelopRecEntry
    {
        public string HSUPPLIERNO;      //供应商编号
        public string HNAME;            //名称
        public string HPARTNO;          //零件号
        public string HDESCRIPTION;     //描述
        public string HPONO;            //采购订单号
        public int HPOLINE;             //采购订单行号
        public string HRELEASENO;       //发布号
        public string HPERIOD;          //期间
        /// <summary>
        /// Dates are kept as strings, not DateTime, so this class does no parsing or format
        /// checking on them.
        /// </summary>
        public string HDATEFROM;        //开始日期
        public string HDATETO;          //结束日期
        /// <summary>
        /// Quantities are doubles, so they can hold fractions and may carry floating-point rounding
        /// error when summed or compared.
        /// </summary>
        public double HQTY;             //要货数量
        public double HCUMRELEASE;      //累计发布数量
        public double HCUMRECEIPT;      //累计收货数量
        public string HLASTDELDATE;     //最后交货日期
        public double HLASTDELQTY;      //最后交货数量
        public string HLASTDELNOTE;     //最后交货单号
        public string HCREATIONDATE;    //创建日期
        public string HPLANNER;         //计划员
        public string HBBA_CUSTOMER;    //客户
        public string HBBAPLANT;        //工厂
        public string HSLOC;            //库位
        public int HRelationInterID;    //关联内码（0 未关联）
    }
}
