/*
 * Gives every test new, empty WMS and ERP databases in a new temporary folder, built from the db
 * and K3 scripts in the test output folder, and sets the current user as program start does. Tests
 * run one at a time because both connection strings are static.
 */
using System;
using System.IO;
using SQLHelper;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WarM.Tests
{
    /// <summary>
    /// 每个测试一份新库：WMS库和ERP库建在新的临时目录里，由测试输出目录的脚本（db/、K3/）生成
    /// </summary>
    public static class TestDb
    {
        /// <summary>
        /// Only the latest folder is remembered, so each call deletes just the previous test's
        /// databases and the last test's folder stays on disk.
        /// </summary>
        static string sLastDir;

        public static void Fresh()
        {
            //the previous test's databases go
            if (sLastDir != null)
                Directory.Delete(sLastDir, true);
            string sDir = sLastDir = Path.Combine(Path.GetTempPath(), "WarM.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            string sBase = AppDomain.CurrentDomain.BaseDirectory;
            ClsCN.sConnectionString = "Data Source=" + Path.Combine(sDir, "WMS.db") + ";Scripts=" + Path.Combine(sBase, "db");
            ClsCNK3.sConnectionString = "Data Source=" + Path.Combine(sDir, "K3.db") + ";Scripts=" + Path.Combine(sBase, "K3");
            Program.Sub_SetCurUser();   //当前用户、组织、日期格式：与程序启动时相同
        }
    }
}
