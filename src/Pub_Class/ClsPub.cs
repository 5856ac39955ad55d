/*
 * Shared static helpers for the forms. They give lenient conversions that turn null, DBNull or
 * unparsable input into fixed defaults, read the server date, and number bills through the
 * Xt_BillNo counter table. They also check rights, always writing a security log row, and keep
 * per-user grid column layouts in Xt_GridViewSet. Each database step creates its own ClsCN, and
 * only numbering and layout saving run in a transaction. The static fields hold session state that
 * the layout helpers read, and sExeReturnInfo is overwritten by every call that passes it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SQLHelper;

namespace Pub_Class
{
    /// <summary>
    /// 公用函数：类型转换、当前用户、服务器日期、单据编号、权限、表格列设置
    /// </summary>
    public static class ClsPub
    {
        /// <summary>
        /// 单据状态。各界面对同一状态的叫法不同，同一状态取同一值，
        /// 这样列表用一种叫法设状态、单据界面用另一种叫法读时对得上
        /// （如 IC_MateOutBillList_K3 设 Old，Kf_MateOutBill_K3 读 Browse；KF_ChangeBoxBillList 设 FZT，KF_ChangeBoxBill 读 Bill_Normal）。
        /// 新增取 0（字段默认值）：列表的“新增”不设状态就打开单据界面（KF_ChangeBoxBillList.xz_Click），界面应开新单。
        /// </summary>
        public enum Enum_BillStatus
        {
            //新增：开新单（复制也进新增；Kf_MateOutBill_K3 的 Normal 是新增，列表带源单打开时设 Reference / BillStatus_AddNew）
            Add = 0, AddBill = 0, AddNew = 0, AddStatus = 0, Adding = 0, Bill_Add = 0, Bill_New = 0, BillNew = 0,
            /// <summary>
            /// Each alias shares its group's number, so Enum.ToString on a status may return any
            /// alias of that number. Compare the values, not the names.
            /// </summary>
            BillStatus_AddNew = 0, billAdd = 0, bsAdd = 0, bsNew = 0, create = 0, eAdd = 0, Enum_Add = 0,
            enumBillStatus_Add = 0, enumStatus_Add = 0, Status_Add = 0, iNew = 0, NewBill = 0, Normal = 0,
            Pub_BillNew = 0, Reference = 0, Init = 0,
            lrzt_新增 = 0, 单据新增 = 0, 增加 = 0, 新增 = 0,

            //浏览：查看已有单据
            Browse = 1, browse = 1, Old = 1, FZT = 1, BillStatus_View = 1,
            Bill_Normal = 1, Bill_Browse = 1, Bill_Show = 1, BillBrowse = 1, BrowseBill = 1, Browsing = 1,
            BrowStatus = 1, bsBrower = 1, bsNone = 1, bsShow = 1, billBrow = 1, Enum_Browse = 1,
            enumBillStatus_Show = 1, enumStatus_Browse = 1, Status_Browse = 1, iBrowse = 1, ReadBill = 1,
            ReadOnly = 1, Pub_BillList = 1, Show = 1, View = 1, Viewing = 1,
            lrzt_浏览 = 1, 单据查阅 = 1, 查看 = 1, 系统 = 1, 释放 = 1,

            //修改：修改已有单据
            Edit = 2, EditBill = 2, Edited = 2, Editing = 2, EditStatus = 2, Bill_Edit = 2, BillEdit = 2,
            billEdit = 2, bsEdit = 2, Enum_Update = 2, enumBillStatus_Edit = 2, enumStatus_Edit = 2,
            Status_Edit = 2, iModi = 2, MOD = 2, Modify = 2, Pub_BillEdit = 2, SaveEdit = 2, update = 2,
            lrzt_修改 = 2, 单据修改 = 2, 修改 = 2,

            //复制（界面只在保存时判断，复制单据实际进新增状态）
            Copy = 3, copy = 3, bsCopy = 3, BillCopy = 3, CopyBill = 3, PopCopy = 3, lrzt_复制 = 3, 复制 = 3,

            //审核、核销（保存时按已有单据处理）
            Check = 4, bsCheck = 4, Enum_Check = 4, 核销 = 4,

            //红冲（保存时按已有单据处理）
            RedBill = 5, 单据冲红 = 5, 红冲修改 = 5, Bill_TH_EDIT = 5,

            //其他修改：金额、行、扩展修改等（保存时按已有单据处理）
            MoneyStatus = 6, Row_Modify = 6, Email_Edited = 6, iSelEdit = 6, Bill_ExtEdit = 6,
            enumBillStatus_Modify = 6, billAgain = 6
        }

        //选择窗口返回：取消 0，确定 1（各界面对“确定”的叫法都取 1）
        public enum Enum_OKTag
        {
            /// <summary>
            /// Cancel is 0, the default of an unset enum field, so a tag that is never set reads as
            /// cancelled.
            /// </summary>
            Cancel = 0,
            OK = 1, Ok = 1, ok = 1, bOK = 1, Enum_OK = 1, iYes = 1, okReturn = 1, OKTag_OK = 1,
            pub_OK = 1, Pub_OK = 1, Selected = 1, Yes_OK = 1
        }

        //功能参数：功能权限 1，查看权限 2
        public enum Enum_FunPara
        {
            /// <summary>
            /// No member has the value 0, so a default-initialised field of this type matches
            /// neither name.
            /// </summary>
            FunRight = 1,
            FunView = 2
        }

        //录入方式：浏览、修改（取值同单据状态）
        public enum Enum_InputMode
        {
            Browse = 1,
            cen_Mod = 2
        }

        //安全日志的操作类型（Security_Log 的第二个参数，写入日志的 HLogType）：以下四个是各界面的叫法，执行、读、修改都取 1
        public enum Enum_SecurityLog
        {
            /// <summary>
            /// Security_Log turns whichever of these enums it gets into an int with
            /// Convert.ToInt32, so only the number reaches the log.
            /// </summary>
            Execute = 1
        }

        //Cg_POInStockBillQuery_K3 的两种检查：1、2
        public enum SecurityLog
        {
            过程逻辑码错检查 = 1,
            逻辑逻辑码错检查 = 2
        }

        public enum SecurityLogOpType
        {
            OprEdit = 1
        }

        public enum enLogType
        {
            Read = 1
        }

        /// <summary>
        /// Overwritten by every helper that passes it by ref. An empty string means the last such
        /// call succeeded.
        /// </summary>
        public static string sExeReturnInfo = "";                   //最近一次执行的返回信息
        public static string CurUserName = "";                      //当前用户
        public static long HOrgID;                                  //当前组织
        public static int CurYear;                                  //当前会计年度
        public static int CurPeriod;                                //当前会计期间
        /// <summary>
        /// TrimEnd removes a trailing backslash or slash, so a base directory of C:\App\ becomes
        /// C:\App.
        /// </summary>
        public static string AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');     //程序目录
        public static string VersionNum = "";                       //系统版本号
        public static Color EditColor = Color.White;                //表格编辑状态底色
        public static Color ViewColor = Color.FromArgb(235, 235, 235); //表格浏览状态底色

        #region 类型转换：空值、DBNull、非数字一律取空串 / 0 / false / 1900-01-01

        public static string isStrNull(object oValue)
        {
            // DBNull.Value is compared by reference, which matches the single DBNull instance that
            // DataRow fields hold. Every other object goes through its own ToString.
            return oValue == null || oValue == DBNull.Value ? "" : oValue.ToString();
        }

        public static double isDoule(object oValue)
        {
            double d;
            // Parses with the current culture. Null, DBNull, empty or non-numeric text gives 0:
            // "abc" gives 0, while " 12.5 " gives 12.5 where the decimal separator is a point.
            return double.TryParse(isStrNull(oValue), out d) ? d : 0;
        }

        //取 iDigits 位小数
        public static double isDoule(object oValue, int iDigits)
        {
            // Math.Round uses banker's rounding here, so with 0 digits 0.5 gives 0 and 1.5 gives
            // 2. An iDigits value outside 0 to 15 throws ArgumentOutOfRangeException.
            return Math.Round(isDoule(oValue), iDigits);
        }

        public static long isLong(object oValue)
        {
            // The cast truncates toward zero: "3.9" gives 3 and "-3.9" gives -3. A value beyond
            // the long range gives an unspecified result in an unchecked context.
            return (long)isDoule(oValue);
        }

        public static int isInt(object oValue)
        {
            // Truncates like isLong, so "7.99" gives 7.
            return (int)isDoule(oValue);
        }

        public static float isSingle(object oValue)
        {
            return (float)isDoule(oValue);
        }

        //true/false，或数字（非 0 为真）
        public static bool isBool(object oValue)
        {
            bool b;
            // "True" or "false" in any letter case parse directly. Anything else takes the numeric
            // path, so "2" is true, and "0", empty text and "yes" are false.
            return bool.TryParse(isStrNull(oValue).Trim(), out b) ? b : isDoule(oValue) != 0;
        }

        public static DateTime isDate(object oValue)
        {
            DateTime d;
            // A DateTime comes back unchanged, keeping its time part and Kind. Any other value is
            // parsed as text in the current culture, and null, empty or bad input falls back to
            // 1900-01-01.
            if (oValue is DateTime) return (DateTime)oValue;
            return DateTime.TryParse(isStrNull(oValue), out d) ? d : new DateTime(1900, 1, 1);
        }

        //iKind：0 只取日期，其他取日期时间
        public static DateTime isDate(object oValue, int iKind)
        {
            return iKind == 0 ? isDate(oValue).Date : isDate(oValue);
        }

        //写入 SQL 的位值
        public static string BoolToString(bool bValue)
        {
            return bValue ? "1" : "0";
        }

        #endregion

        #region 服务器日期、会计期间

        public static string GetServerDate()
        {
            // -1 selects the date-time format, as any iKind other than 0 does.
            return GetServerDate(-1);
        }

        //iKind：0 日期 yyyy-MM-dd，其他 日期时间 yyyy-MM-dd HH:mm:ss；取不到时返回空串
        public static string GetServerDate(int iKind)
        {
            // Reads the time from the database server rather than the local clock. The value then
            // goes through isDate before formatting.
            DataSet ds = new ClsCN().RunProcReturn("select getdate()", "getdate", ref sExeReturnInfo);
            // A failed query returns an empty string, and the reason is left in sExeReturnInfo.
            if (ds == null) return "";
            return isDate(ds.Tables[0].Rows[0][0]).ToString(iKind == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss");
        }

        //日期所在的会计年度、期间（期间即月份）
        public static bool Sub_GetPeriodByDate(DateTime dDate, ref int iYear, ref int iPeriod)
        {
            // Year and period come straight from the calendar, with the period running 1 to 12.
            // The method always returns true.
            iYear = dDate.Year;
            iPeriod = dDate.Month;
            return true;
        }

        #endregion

        #region 单据编号、内码：编号表 Xt_BillNo 按单据类型（编号另按日期）记最大号

        //单据号：单据类型 + 服务器日期 yyyyMMdd + 当日流水号（4 位）；bFlag 各界面传入，编号规则不区分
        public static string CreateBillCode(string sBillType, ref string sReturnInfo, bool bFlag = false)
        {
            // Example: type XS, date part yyyyMMdd and the 12th number of that day give XS +
            // yyyyMMdd + 0012. The format only pads, so a 10000th number prints as five digits.
            string sDate = GetServerDate(0).Replace("-", "");
            long lNo = Fun_GetNextNo(sBillType, sDate, ref sReturnInfo);
            // A counter of 0 means the numbering failed, so an empty code is returned and the
            // reason stays in sReturnInfo.
            return lNo == 0 ? "" : sBillType + sDate + lNo.ToString("0000");
        }

        //单据内码：按单据类型递增
        public static long CreateBillID(string sBillType, ref string sReturnInfo)
        {
            // An empty HDate keys one running counter per type, separate from the dated rows that
            // CreateBillCode uses.
            return Fun_GetNextNo(sBillType, "", ref sReturnInfo);
        }

        //条码生成批次内码：同单据内码
        public static long CreateBillID_Prod(string sModName, ref string sReturnInfo)
        {
            return CreateBillID(sModName, ref sReturnInfo);
        }

        //取下一号：没有记录先插 0，加 1 后取出，在一个事务里完成，两次调用不会取到同一号；失败返回 0
        private static long Fun_GetNextNo(string sBillType, string sDate, ref string sReturnInfo)
        {
            // The insert, update and select all run on this one instance, so they share its
            // connection and transaction.
            ClsCN oCn = new ClsCN();
            oCn.BeginTran();
            // The insert-if-missing runs first so the update always finds a row. A new type/date
            // pair starts at 0, so the first call returns 1.
            if (oCn.RunProc("insert into Xt_BillNo (HBillType,HDate,HMaxNo) select @p0,@p1,0 where not exists (select 1 from Xt_BillNo where HBillType=@p0 and HDate=@p1)", ref sReturnInfo, sBillType, sDate)
                && oCn.RunProc("update Xt_BillNo set HMaxNo=HMaxNo+1 where HBillType=@p0 and HDate=@p1", ref sReturnInfo, sBillType, sDate))
            {
                DataSet ds = oCn.RunProcReturn("select HMaxNo from Xt_BillNo where HBillType=@p0 and HDate=@p1", "Xt_BillNo", ref sReturnInfo, sBillType, sDate);
                if (ds != null)
                {
                    // Commits only after the select has returned, so a failed read rolls back the
                    // increment as well.
                    oCn.Commit();
                    return isLong(ds.Tables[0].Rows[0]["HMaxNo"]);
                }
            }
            // Reached when any of the three statements fails. RollBack also closes the connection.
            oCn.RollBack();
            return 0;
        }

        #endregion

        #region 权限

        /// <summary>
        /// 权限检查并记安全日志：用户在权限表 Xt_UserRight 里有该权限返回 true；
        /// 没有返回 false，bShowMessage 时提示。oLogType 为操作类型（int、short 或日志枚举）。
        /// </summary>
        public static bool Security_Log(string sRightName, object oLogType, bool bShowMessage, string sUser)
        {
            ClsCN oCn = new ClsCN();
            string sReturnInfo = "";
            // The right exists when at least one Xt_UserRight row matches both user and right
            // name. A failed query counts as no right.
            DataSet ds = oCn.RunProcReturn("select HRightName from Xt_UserRight where HUser=@p0 and HRightName=@p1", "Xt_UserRight", ref sReturnInfo, sUser, sRightName);
            bool bRight = ds != null && ds.Tables[0].Rows.Count > 0;
            // The log row is written whether or not the right exists, with HRight set to 1 or 0,
            // and its own failure is ignored. Convert.ToInt32 accepts an int, a short or an enum
            // value. A null gives 0, and non-numeric text throws FormatException.
            oCn.RunProc("insert into Xt_SecurityLog (HUser,HRightName,HLogType,HRight,HDate) values (@p0,@p1,@p2,@p3,getdate())", ref sReturnInfo, sUser, sRightName, Convert.ToInt32(oLogType), bRight ? 1 : 0);
            if (!bRight && bShowMessage)
                MessageBox.Show("您没有【" + sRightName + "】的权限，请与管理员联系！", "提示");
            return bRight;
        }

        #endregion

        #region 表格列设置：按用户、界面、表格存于 Xt_GridViewSet（列以列标题为准）；sAppPath 不再使用

        //隐藏列
        public static void HideGridView(DataGridView grdMain, string sModName, string sAppPath)
        {
            // Only Visible is applied here; width and order stay as designed. A failed read yields
            // an empty table, so nothing changes.
            foreach (DataRow dr in Fun_GetGridView(grdMain, sModName).Rows)
            {
                DataGridViewColumn oCol = Fun_GetCol(grdMain, dr);
                if (oCol != null) oCol.Visible = isBool(dr["HVisible"]);
            }
        }

        //显示、列宽、顺序
        public static void GetGridView(DataGridView grdMain, string sModName, string sAppPath)
        {
            foreach (DataRow dr in Fun_GetGridView(grdMain, sModName).Rows)
            {
                DataGridViewColumn oCol = Fun_GetCol(grdMain, dr);
                // Saved rows whose header text matches no current column are skipped.
                if (oCol == null) continue;
                oCol.Visible = isBool(dr["HVisible"]);
                oCol.Width = isInt(dr["HWidth"]);
                // Clamped to the last position: with 5 columns, a stored 8 becomes 4.
                oCol.DisplayIndex = Math.Min(isInt(dr["HDisplayIndex"]), grdMain.ColumnCount - 1);
            }
        }

        //保存：先删后插，一个事务
        public static void SaveGridView(DataGridView grdMain, string sModName, string sAppPath)
        {
            ClsCN oCn = new ClsCN();
            oCn.BeginTran();
            // Deletes first, then inserts one row per column. Once bOK turns false, the && skips
            // every later insert, and the whole set is rolled back.
            bool bOK = oCn.RunProc("delete from Xt_GridViewSet where HUser=@p0 and HModName=@p1 and HGridName=@p2", ref sExeReturnInfo, CurUserName, sModName, grdMain.Name);
            foreach (DataGridViewColumn oCol in grdMain.Columns)
                bOK = bOK && oCn.RunProc("insert into Xt_GridViewSet (HUser,HModName,HGridName,HColName,HWidth,HVisible,HDisplayIndex) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6)",
                    ref sExeReturnInfo, CurUserName, sModName, grdMain.Name, oCol.HeaderText, oCol.Width, oCol.Visible ? 1 : 0, oCol.DisplayIndex);
            if (bOK) oCn.Commit(); else oCn.RollBack();
        }

        private static DataTable Fun_GetGridView(DataGridView grdMain, string sModName)
        {
            // Rows are keyed by user, form name and the grid control's Name, so two grids on one
            // form need different Names to keep separate layouts.
            DataSet ds = new ClsCN().RunProcReturn("select HColName,HWidth,HVisible,HDisplayIndex from Xt_GridViewSet where HUser=@p0 and HModName=@p1 and HGridName=@p2 order by HDisplayIndex",
                "Xt_GridViewSet", ref sExeReturnInfo, CurUserName, sModName, grdMain.Name);
            return ds == null ? new DataTable() : ds.Tables[0];
        }

        private static DataGridViewColumn Fun_GetCol(DataGridView grdMain, DataRow dr)
        {
            // Matches on header text. When captions repeat, the first column with that caption
            // wins, and renaming a header drops its saved settings.
            return grdMain.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.HeaderText == isStrNull(dr["HColName"]));
        }

        #endregion
    }
}
