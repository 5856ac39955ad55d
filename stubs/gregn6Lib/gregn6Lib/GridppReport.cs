// 替身：代替 Grid++Report 的 COM 报表引擎。不画、不打印：打印/预览时触发窗体的报表事件，把收到的记录写成文本文件（模板路径 + ".txt"）。
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace gregn6Lib
{
    /// <summary>
    /// 报表对象。Print/PrintPreview 依次触发 FetchRecord（窗体加入明细记录，每条 Post 前触发 BeforePostRecord）、
    /// 写出记录文件、PrintEnd。记录文件每行一条记录，字段以 Tab 分隔，写作 "字段名=值"。
    /// </summary>
    public class GridppReport : IGridppReport, IGRDetailGrid, IGRRecordset
    {
        public event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;
        public event _IGridppReportEvents_BeforePostRecordEventHandler BeforePostRecord;
        public event _IGridppReportEvents_PrintEndEventHandler PrintEnd;

        //模板文件（路径分隔符已换成本机的）
        private string sTmpFile = "";
        //字段，按首次取用的顺序
        private List<GRField> oFields = new List<GRField>();
        //已提交的记录，每条一行
        private List<string> oRecords = new List<string>();

        /// <summary>
        /// 加载模板：只记下模板路径（模板是空白占位文件），返回文件是否存在
        /// </summary>
        public bool LoadFromFile(string sFileName)
        {
            sTmpFile = sFileName.Replace('\\', Path.DirectorySeparatorChar);
            return File.Exists(sTmpFile);
        }

        /// <summary>
        /// 按名称取字段，没有则新建（模板是空白的，字段由窗体的赋值决定）
        /// </summary>
        public IGRField FieldByName(string sName)
        {
            foreach (GRField oField in oFields)
            {
                if (oField.Name == sName)
                {
                    return oField;
                }
            }
            GRField oNew = new GRField();
            oNew.Name = sName;
            oFields.Add(oNew);
            return oNew;
        }

        /// <summary>
        /// 明细网格（本替身的明细网格与记录集就是报表自己）
        /// </summary>
        public IGRDetailGrid DetailGrid
        {
            get { return this; }
        }

        IGRRecordset IGRDetailGrid.Recordset
        {
            get { return this; }
        }

        //新记录：清空各字段的值
        void IGRRecordset.Append()
        {
            foreach (GRField oField in oFields)
            {
                oField.Value = null;
            }
        }

        //提交记录：先触发 BeforePostRecord（窗体给表头字段赋值），再记下本条已赋值的字段
        void IGRRecordset.Post()
        {
            if (BeforePostRecord != null)
            {
                BeforePostRecord();
            }
            List<string> oLine = new List<string>();
            foreach (GRField oField in oFields)
            {
                if (oField.Value != null)
                {
                    oLine.Add(oField.Name + "=" + oField.Value.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' '));
                }
            }
            oRecords.Add(string.Join("\t", oLine.ToArray()));
        }

        /// <summary>
        /// bShowPrintDialog here and bShowModal in PrintPreview are ignored: both calls run the
        /// same events and overwrite the same record file, where Grid++Report shows a print dialog
        /// or a preview window.
        /// </summary>
        public void Print(bool bShowPrintDialog)
        {
            Sub_Output();
        }

        public void PrintPreview(bool bShowModal)
        {
            Sub_Output();
        }

        //取记录、写记录文件（覆盖上一次的）、打印结束
        private void Sub_Output()
        {
            oRecords.Clear();
            if (FetchRecord != null)
            {
                FetchRecord();
            }
            File.WriteAllLines(sTmpFile + ".txt", oRecords.ToArray(), new UTF8Encoding(false));
            if (PrintEnd != null)
            {
                PrintEnd();
            }
        }
    }
}
