/*
 * Header record for one EDI file. It adds file, message-type and sender/receiver fields to the
 * common bill header fields it inherits from ClsXt_BaseBillMain.
 */
using System;

namespace Model
{
    /// <summary>
    /// EDI文件表头（字段与表 EDI_NORDEVIK_EnvelopRec 的列同名；内码、审核人等见基类）
    /// </summary>
    public class ClsEDI_NORDEVIK_EnvelopRecMain : ClsXt_BaseBillMain
    {
        public string HFileName;        //文件名
        public string HFilePath;        //文件路径
        public string HMessageTypeCode; //报文类型代码
        public string HMessageType;     //报文类型
        public string HSender;          //发送方
        public string HReceiver;        //接收方
        public int HRelationInterID;    //生成的销售订单内码（0 未生成）
    }
}
