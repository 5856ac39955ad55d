/*
 * Starts the module. It loads the current user and organization from appSettings, works out the
 * current accounting year and period from the server date, checks the ERP connection, and fixes
 * the short date pattern. Only after that does it open FrmMain, so every form sees this state.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace WarM
{
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：从配置文件取当前用户和组织，打开模块主窗口。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This must run before FrmMain is built, so the globals and the culture are ready when
            // the form loads.
            Sub_SetCurUser();
            Application.Run(new FrmMain());
        }

        //当前用户、组织（外壳程序登录后设置的值，这里取自 App.config 的 appSettings）
        public static void Sub_SetCurUser()
        {
            Pub_Class.ClsPub.CurUserName = ConfigurationManager.AppSettings["CurUserName"];
            // HOrgID is converted from the appSettings text with ClsPub.isLong.
            Pub_Class.ClsPub.HOrgID = Pub_Class.ClsPub.isLong(ConfigurationManager.AppSettings["HOrgID"]);
            //当前会计期间：服务器日期所在的年度、期间（首次运行时 WMS 库由脚本建成）
            Pub_Class.ClsPub.Sub_GetPeriodByDate(Pub_Class.ClsPub.isDate(Pub_Class.ClsPub.GetServerDate(0)), ref Pub_Class.ClsPub.CurYear, ref Pub_Class.ClsPub.CurPeriod);
            //连接ERP库（首次运行时由脚本建成）
            new SQLHelper.ClsCNK3().RunProcReturn("select getdate()", "getdate");
            //短日期格式：界面把 ToShortDateString() 的日期拼进SQL，按 yyyy-MM-dd 与库中日期比较
            CultureInfo oCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            // CurrentCulture is read-only, so a clone is edited. With this pattern,
            // ToShortDateString() gives the text as yyyy-MM-dd.
            oCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            CultureInfo.DefaultThreadCurrentCulture = oCulture;
            // The default covers only new threads, so the UI thread already running is set
            // directly.
            Thread.CurrentThread.CurrentCulture = oCulture;
        }
    }
}
