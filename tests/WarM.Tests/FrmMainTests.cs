/*
 * Checks that the main window's module list shows exactly one caption for each Form subclass of
 * the WarM or WorkM namespace in the assembly, apart from the main window itself. It also checks
 * that ModTypes holds one entry per listed item.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WarM;
using Xunit;

namespace WarM.Tests
{
    public class FrmMainTests
    {
        [Fact]
        public void MainWindowListsEveryScreenInTheBuild()
        {
            var expected = typeof(FrmMain).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(Form)) && t != typeof(FrmMain) && (t.Namespace == "WarM" || t.Namespace == "WorkM"))
                .Select(t => FrmMain.GetCaption(t)).OrderBy(s => s).ToList();
            using (var oFrm = new FrmMain())
            {
                var shown = oFrm.lstMod.Items.Cast<object>().Select(o => o.ToString()).OrderBy(s => s).ToList();
                Assert.Equal(expected, shown);
                Assert.Equal(oFrm.ModTypes.Count, shown.Count);
            }
        }
    }
}
