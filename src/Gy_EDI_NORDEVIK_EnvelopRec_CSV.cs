/*
 * Loads a CSV file the user picks into a read-only grid, then saves each row that has a part
 * number as a detail entry under one header record. The picker button calls OpenCSV, binds the
 * result to the grid and puts the full path and bare file name into the two text boxes. The import
 * button first looks for a stored record with the same file name; only when none exists does
 * WriteClass run. WriteClass finds each column index by its header caption and stores it in shared
 * fields, then calls Mater_WriteClass per row, so those fields must be set before any row is
 * mapped. ExcelToDataTable is a separate NPOI reader for .xls and .xlsx workbooks.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using DAL;
using SQLHelper;
using Pub_Control;
namespace WarM
{
    public partial class Gy_EDI_NORDEVIK_EnvelopRec_CSV : System.Windows.Forms.Form 
    {
        public Gy_EDI_NORDEVIK_EnvelopRec_CSV()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Holds the header model and its DetailColl list; AddBill on it saves both together.
        /// </summary>
        private ClsEDI_NORDEVIK_EnvelopRec oCSV = new ClsEDI_NORDEVIK_EnvelopRec();   
        private string fileName = null; //文件名
        /// <summary>
        /// Set by ExcelToDataTable only; OpenCSV opens its own local stream instead of this field.
        /// </summary>
        private IWorkbook workbook = null;
        private FileStream fs = null;
        private bool dispoCSVd;
        public  string ExcelPath;
        private DataTable d;
      
        string sHavSame = "";
        private void initHeadCaption()
        {
        }
        private void yl_Click(object sender, EventArgs e)
        {
            ClsCNK3 oClsCNK3 = new ClsCNK3();
            // Doubling each single quote keeps a file name such as a'b.csv inside the SQL string
            // literal, so the name query still matches it.
            DataSet odataset = oClsCNK3.RunProcReturn("select * from EDI_NORDEVIK_EnvelopRec where HFileName='" + txtHName.Text.Replace("'", "''") + "'", "EDI_NORDEVIK_EnvelopRec");
            if (odataset.Tables[0].Rows.Count > 0)
            {
                MessageBox.Show("该文件已存在！");
                return;
            }
            else WriteClass();
        }
        /// <summary>
        /// Grid column indexes that WriteClass fills from header captions and Mater_WriteClass
        /// reads for every row; they start at 0 until WriteClass sets them.
        /// </summary>
        int HSUPPLIERNOCol=0;
        int HNAMECol=0;
        int HPARTNOCol=0;
        int HDESCRIPTIONCol=0;
        int HPONOCol=0;
        int HPOLINECol=0;
        int HRELEASENOCol=0;
        int HPERIODCol=0;
        int HDATEFROMCol=0;
        int HDATETOCol=0;
        int HQTYCol=0;
        int HCUMRELEASECol=0;
        int HCUMRECEIPTCol=0;
        int HLASTDELDATECol=0;
        int HLASTDELQTYCol=0;
        int HLASTDELNOTECol=0;
        int HCREATIONDATECol=0;
        int HPLANNERCol=0;
        int HBBA_CUSTOMERCol=0;
        int HBBAPLANTCol=0;
        int HSLOCCol = 0;
        /// <summary>
        /// Builds the whole import in memory from the grid, then saves it with one AddBill call and
        /// shows its error text, if any.
        /// </summary>
        public void WriteClass()
        {
            HSUPPLIERNOCol = Gy_BaseFun.Fun_GetCol("SUPPLIER NO", grdmain);
            HNAMECol = Gy_BaseFun.Fun_GetCol("NAME", grdmain);
            HPARTNOCol = Gy_BaseFun.Fun_GetCol("PART NO", grdmain);
            HDESCRIPTIONCol = Gy_BaseFun.Fun_GetCol("DESCRIPTION", grdmain);
            HPONOCol = Gy_BaseFun.Fun_GetCol("PO NO", grdmain);
            HPOLINECol = Gy_BaseFun.Fun_GetCol("PO LINE", grdmain);
            HRELEASENOCol = Gy_BaseFun.Fun_GetCol("RELEASE NO", grdmain);
            HPERIODCol = Gy_BaseFun.Fun_GetCol("PERIOD", grdmain);
            HDATEFROMCol = Gy_BaseFun.Fun_GetCol("DATE FROM", grdmain);
            HDATETOCol = Gy_BaseFun.Fun_GetCol("DATE TO", grdmain);
            HQTYCol = Gy_BaseFun.Fun_GetCol("QTY", grdmain);
            HCUMRELEASECol = Gy_BaseFun.Fun_GetCol("CUM RELEASE", grdmain);
            HCUMRECEIPTCol = Gy_BaseFun.Fun_GetCol("CUM RECEIPT", grdmain);
            HLASTDELDATECol = Gy_BaseFun.Fun_GetCol("LAST DEL DATE", grdmain);
            HLASTDELQTYCol = Gy_BaseFun.Fun_GetCol("LAST DEL QTY", grdmain);
            HLASTDELNOTECol = Gy_BaseFun.Fun_GetCol("LAST DEL NOTE", grdmain);
            HCREATIONDATECol = Gy_BaseFun.Fun_GetCol("CREATION DATE", grdmain);
            HPLANNERCol = Gy_BaseFun.Fun_GetCol("PLANNER", grdmain);
            HBBA_CUSTOMERCol = Gy_BaseFun.Fun_GetCol("BBA_CUSTOMER", grdmain); ;
            HBBAPLANTCol = Gy_BaseFun.Fun_GetCol("BBA PLANT", grdmain);
            HSLOCCol = Gy_BaseFun.Fun_GetCol("SLOC", grdmain);
            sHavSame = "";
            // Rows whose PART NO cell is empty are skipped, so blank trailing lines in the CSV add
            // no entries.
            int iPartCl = Gy_BaseFun.Fun_GetCol("PART NO", grdmain);
            // A new list on each import keeps entries from an earlier run out of this one.
            oCSV.DetailColl = new List<Model.ClsEDI_NORDEVIK_EnvelopRecEntry>();
            oCSV.omodel.HRelationInterID = 0;
            oCSV.omodel.HFileName = txtHName.Text;
            oCSV.omodel.HFilePath = txtHPath.Text;
            // Every import gets the same message type code and name, with blank sender and
            // receiver.
            oCSV.omodel.HMessageTypeCode = "862";
            oCSV.omodel.HMessageType = "Shipping Schedule";
            oCSV.omodel.HSender = "";
            oCSV.omodel.HReceiver = "";
            for (int i = 0; i <= grdmain.Rows.Count - 1; i++)
            {
                if (ClsPub.isStrNull(grdmain.Rows[i].Cells[iPartCl].Value) != "")
                {
                    if (Mater_WriteClass(i))
                    {
                    }
                }
            }
            string sErr = "";
            // AddBill reports failure through sErr; on a non-empty message the method returns
            // before clearing the grid, so the loaded data stays on screen.
            oCSV.AddBill(ref sErr);
            if (sErr != "")
            {
                MessageBox.Show(sErr);
                return;
            }
            MessageBox.Show("导入完毕！");
            // Clearing the grid after a successful save means a second click has no rows to send.
            grdmain.DataSource = null;

          
        }

        /// <summary>
        /// Maps one grid row to an entry: text fields go through isStrNull, PO LINE through isInt,
        /// the four quantities through isDoule, and the four date fields through
        /// DateFormatToString. OpenCSV fills every cell with a string (empty for a missing field),
        /// which gives the date fields text to convert.
        /// </summary>
        private bool Mater_WriteClass(int row)
        {
            Model.ClsEDI_NORDEVIK_EnvelopRecEntry m = new Model.ClsEDI_NORDEVIK_EnvelopRecEntry();
            m.HSUPPLIERNO = ClsPub.isStrNull(grdmain.Rows[row].Cells[HSUPPLIERNOCol].Value);
            m.HNAME = ClsPub.isStrNull(grdmain.Rows[row].Cells[HNAMECol].Value);
            m.HPARTNO = ClsPub.isStrNull(grdmain.Rows[row].Cells[HPARTNOCol].Value);
            m.HDESCRIPTION = ClsPub.isStrNull(grdmain.Rows[row].Cells[HDESCRIPTIONCol].Value);
            m.HPONO = ClsPub.isStrNull(grdmain.Rows[row].Cells[HPONOCol].Value);
            m.HPOLINE = ClsPub.isInt(grdmain.Rows[row].Cells[HPOLINECol].Value);
            m.HRELEASENO = ClsPub.isStrNull(grdmain.Rows[row].Cells[HRELEASENOCol].Value);
            m.HPERIOD = ClsPub.isStrNull(grdmain.Rows[row].Cells[HPERIODCol].Value);
            m.HDATEFROM = DateFormatToString(grdmain.Rows[row].Cells[HDATEFROMCol].Value.ToString());
            m.HDATETO = DateFormatToString(grdmain.Rows[row].Cells[HDATETOCol].Value.ToString());
            m.HQTY =  ClsPub.isDoule(grdmain.Rows[row].Cells[HQTYCol].Value);
            m.HCUMRELEASE = ClsPub.isDoule(grdmain.Rows[row].Cells[HCUMRELEASECol].Value);
            m.HCUMRECEIPT = ClsPub.isDoule(grdmain.Rows[row].Cells[HCUMRECEIPTCol].Value);
            m.HLASTDELDATE = DateFormatToString(grdmain.Rows[row].Cells[HLASTDELDATECol].Value.ToString());
            m.HLASTDELQTY = ClsPub.isDoule(grdmain.Rows[row].Cells[HLASTDELQTYCol].Value);
            m.HLASTDELNOTE = ClsPub.isStrNull(grdmain.Rows[row].Cells[HLASTDELNOTECol].Value);
            m.HCREATIONDATE = DateFormatToString(grdmain.Rows[row].Cells[HCREATIONDATECol].Value.ToString());
            m.HPLANNER = ClsPub.isStrNull(grdmain.Rows[row].Cells[HPLANNERCol].Value);
            m.HBBA_CUSTOMER = ClsPub.isStrNull(grdmain.Rows[row].Cells[HBBA_CUSTOMERCol].Value);
            m.HBBAPLANT = ClsPub.isStrNull(grdmain.Rows[row].Cells[HBBAPLANTCol].Value);
            m.HSLOC = ClsPub.isStrNull(grdmain.Rows[row].Cells[HSLOCCol].Value);
            m.HRelationInterID = 0;
            oCSV.DetailColl.Add(m);
            // Returns true on every path; WriteClass ignores the result.
            return true;
        }


        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void K3_OutMachFeeDataIn_Load(object sender, EventArgs e)
        {
            initHeadCaption();
        }
        /// <summary>
        /// Reads the first row of a sheet as column captions when isFirstRowColumn is set, then
        /// copies each later row's cells as text. The sheet is the named one if found, otherwise
        /// the first. Any exception is written to the console and null is returned.
        /// </summary>
        public DataTable ExcelToDataTable(string fileName, string sheetName, bool isFirstRowColumn)
        {
            ISheet sheet = null;          
            DataTable data = new DataTable();
            int startRow = 0;            
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                // .xlsx is tested first because ".xls" also appears inside ".xlsx"; testing ".xls"
                // first would send book.xlsx to the 2003 reader.
                if (fileName.IndexOf(".xlsx") > 0) // 2007版本
                    workbook = new XSSFWorkbook(fs);
                else if (fileName.IndexOf(".xls") > 0) // 2003版本
                    workbook = new HSSFWorkbook(fs);
                if (sheetName != null)
                {
                    sheet = workbook.GetSheet(sheetName);
                    if (sheet == null) //如果没有找到指定的sheetName对应的sheet，则尝试获取第一个sheet
                    {
                        sheet = workbook.GetSheetAt(0);
                    }
                }
                else
                {
                    sheet = workbook.GetSheetAt(0);
                }
                if (sheet != null)
                {
                    IRow firstRow = sheet.GetRow(0);
                    // LastCellNum is one past the last used cell index, which is why the loops use
                    // j < cellCount.
                    int cellCount = firstRow.LastCellNum; //一行最后一个cell的编号 即总的列数

                    if (isFirstRowColumn)
                    {                       
                        for (int j = firstRow.FirstCellNum; j < cellCount; ++j)
                        {
                            ICell cell = firstRow.GetCell(j);
                            if (cell != null)
                            {
                                // Captions are read as string cells, so the header row is expected
                                // to hold text.
                                string cellValue = cell.StringCellValue;
                                if (cellValue != null)
                                {
                                    DataColumn column = new DataColumn(cellValue);
                                    data.Columns.Add(column);
                                }
                            }
                        }
                        startRow = sheet.FirstRowNum + 1;
                    }
                    else
                    {
                        startRow = sheet.FirstRowNum;
                    }

                    //最后一行的标号
                    int rowCount = sheet.LastRowNum;
                    for (int i = startRow; i <= rowCount; ++i)
                    {
                        IRow row = sheet.GetRow(i);
                        if (row == null) continue; //没有数据的行默认是null

                        DataRow dataRow = data.NewRow();
                        for (int j = row.FirstCellNum; j < cellCount; ++j)
                        {
                            if (row.GetCell(j) != null) //同理，没有数据的单元格都默认是null
                                dataRow[j] = row.GetCell(j).ToString();
                        }
                        data.Rows.Add(dataRow);
                    }
                }
                return data;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Cancel leaves the grid and both text boxes as they were.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "CSV文件|*.CSV|所有文件|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
                return;
            // The grid is unbound before the new table is bound.
            this.grdmain.DataSource = null;
            String excelPath = openFileDialog1.FileName;
            this.grdmain.DataSource = OpenCSV(excelPath);
            this.txtHPath.Text = openFileDialog1.FileName;
            // SafeFileName is the name without its folder; it becomes HFileName and is the key
            // yl_Click uses for its duplicate check.
            this.txtHName.Text = openFileDialog1.SafeFileName;
        }

        /// <summary>
        /// Reads the whole file with the system's default ANSI code page. The first line supplies
        /// the column names, and each later line becomes one row of text values.
        /// </summary>
        public DataTable OpenCSV(string fileName)//传入路径  
        {
            DataTable dt = new DataTable();
            FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);//System.Text.Encoding.Default结果是GB2312  
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);
            //记录每次读取的一行记录  
            string strLine = "";
            //记录每行记录中的各字段内容  
            string[] aryLine = null;
            //标示列数  
            int columnCount = 0;
            //标示是否是读取的第一行  
            bool IsFirst = true;
            while ((strLine = sr.ReadLine()) != null)
            {
                // Every comma outside quotes starts a new field, and the header decides the column
                // count. A field that starts with a quote runs to its closing quote: its quotes are
                // removed and "" inside it is one quote. Extra fields on a data line are dropped. A
                // line with fewer fields than the header leaves its missing fields empty.
                List<string> lFields = new List<string>();
                string sField = "";
                bool bQuoted = false;
                for (int k = 0; k < strLine.Length; k++)
                {
                    // Inside quotes, a doubled quote adds one quote and k++ skips its partner. For
                    // example, the field "say ""hi""" yields: say "hi".
                    if (bQuoted && strLine[k] == '"' && k + 1 < strLine.Length && strLine[k + 1] == '"') sField += strLine[k++];
                    else if (strLine[k] == '"' && (bQuoted || sField == "")) bQuoted = !bQuoted;
                    else if (strLine[k] == ',' && !bQuoted) { lFields.Add(sField); sField = ""; }
                    else sField += strLine[k];
                }
                // The text after the last comma is added here, so a,b, gives three fields with an
                // empty last one, and an empty line gives one empty field.
                lFields.Add(sField);
                aryLine = lFields.ToArray();

                //创建列  
                if (IsFirst == true)
                {
                    IsFirst = false;
                    // Header names become DataTable column names, and a repeated name makes
                    // Columns.Add throw a DuplicateNameException.
                    columnCount = aryLine.Length;
                    //创建列  
                    for (int i = 0; i < columnCount; i++)
                    {
                        DataColumn dc = new DataColumn(aryLine[i]);

                        dt.Columns.Add(dc);
                    }
                }
                else
                {
                    DataRow dr = dt.NewRow();
                    for (int j = 0; j < columnCount; j++)
                    {
                        // Pads a short line with empty strings. For a five-column header, the line
                        // x,y fills columns 0 and 1 and leaves 2 to 4 as "".
                        dr[j] = j < aryLine.Length ? aryLine[j] : "";
                    }
                    dt.Rows.Add(dr);
                }
            }
            // The reader is closed before the stream it wraps.
            sr.Close();
            fs.Close();
            return dt;

        }
        /// <summary>
        /// Turns an eight-digit year-month-day text into the current culture's short date string.
        /// Blank input, or text in any other layout such as one with separators, returns "" through
        /// the catch. AllowWhiteSpaces lets surrounding spaces pass.
        /// </summary>
        public string DateFormatToString(string s)
        {
            if (s.Trim() == "")
            {
                return "";
            }
            else
            {
                try
                {
                    DateTime dateTime = DateTime.ParseExact(s, "yyyyMMdd", null, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                    return dateTime.ToShortDateString();

                }
                catch (Exception)
                {
                    return "";
                }
               
            }            
        }
    }
}
