using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace WarM.Tests
{
    /// <summary>
    /// Drives a screen as a user would: opens it as the start's main window does, pumps its messages
    /// (timers, Load), calls its handlers, and answers the message boxes and dialogs it opens.
    /// </summary>
    public static class Ui
    {
        //message boxes seen since Open, in order
        public static List<string> Messages = new List<string>();
        //the answer given to a message box (Yes/OK by default)
        public static DialogResult Answer = DialogResult.Yes;
        //what to do with any other dialog the screen opens modally; null closes it with Cancel
        public static Action<Form> Dialog;

        static System.Windows.Forms.Timer oTimer;
        static List<Form> oSeen = new List<Form>();
        static Dictionary<Form, DateTime> oSince = new Dictionary<Form, DateTime>();

        //a fresh database, the start's settings, and the screen opened as FrmMain opens it
        public static T Open<T>() where T : Form
        {
            Start();
            var oMain = new FrmMain();
            int i = oMain.ModTypes.IndexOf(typeof(T));
            oMain.lstMod.SelectedIndex = i;
            T oFrm = (T)oMain.Sub_OpenMod();
            Pump();
            oSeen.AddRange(Application.OpenForms.Cast<Form>());
            return oFrm;
        }

        //a fresh database, the start's settings, message boxes answered from now on
        public static void Start()
        {
            //the previous test's windows go first (Mono runs out of them otherwise)
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            //and what they leave is finalized now, while nothing draws: libgdiplus lays text out with pango,
            //which is not safe against the finalizer thread freeing fonts and graphics at the same time
            GC.Collect();
            GC.WaitForPendingFinalizers();
            oSince.Clear();
            TestDb.Fresh();
            Messages.Clear();
            Answer = DialogResult.Yes;
            Dialog = null;
            oSeen.Clear();
            //a timer ticks only on the thread that started it (Mono), and xunit may run the next test on another thread
            if (oTimer != null)
                oTimer.Dispose();
            oTimer = new System.Windows.Forms.Timer { Interval = 20 };
            oTimer.Tick += delegate { Sub_AnswerDialogs(); };
            oTimer.Start();
        }

        static void Sub_AnswerDialogs()
        {
            oSeen.RemoveAll(x => !x.Visible);   //a hidden dialog shown again (reused file dialog, filter dialog) is answered again
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                DateTime dSince;
                if (f.Modal && f.Visible && oSince.TryGetValue(f, out dSince) && (DateTime.Now - dSince).TotalSeconds > 5)
                {
                    //a dialog the test's answer did not close: record it and close it, so the test fails instead of hanging
                    Messages.Add("对话框未关闭：" + f.Text);
                    f.DialogResult = DialogResult.Cancel;
                    f.Close();
                }
                if (!f.Modal || oSeen.Contains(f) || f.IsDisposed)
                    continue;
                oSince[f] = DateTime.Now;
                oSeen.Add(f);
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = Answer;
                    f.Close();
                }
                else if (Dialog != null)
                {
                    try { Dialog(f); }
                    catch (Exception e) { Messages.Add(e.Message); f.Close(); }
                }
                else
                {
                    f.DialogResult = DialogResult.Cancel;
                    f.Close();
                }
            }
        }

        //the pick list (DAL.frmSelectList) answered as a user would: fTick ticks rows in the 选择 column of the list
        //(false: Esc), then 确定; in a single pick the ticked row becomes the current row. Other dialogs go on to Dialog.
        public static void Pick(Func<DataTable, bool> fTick)
        {
            Action<Form> oOther = Dialog;
            Dialog = f =>
            {
                if (!(f is DAL.frmSelectList))
                {
                    if (oOther != null) oOther(f); else { f.DialogResult = DialogResult.Cancel; f.Close(); }
                    return;
                }
                DataTable oTable = Get<DataTable>(f, "oTable");
                if (!fTick(oTable))
                {
                    f.DialogResult = DialogResult.Cancel;
                    return;
                }
                DataGridView grd = Get<DataGridView>(f, "grdMain");
                DataGridViewRow oTicked = grd.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.DataBoundItem != null && true.Equals(((DataRowView)r.DataBoundItem).Row["选择"]));
                if (!Get<bool>(f, "bMulti") && oTicked != null)
                    grd.CurrentCell = oTicked.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                f.GetType().GetMethod("Sub_OK", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            };
        }

        //let the screen run its queued messages (timers, Load) for a while
        public static void Pump(int iMilliseconds = 300)
        {
            DateTime dEnd = DateTime.Now.AddMilliseconds(iMilliseconds);
            while (DateTime.Now < dEnd)
            {
                Application.DoEvents();
                Application.RaiseIdle(EventArgs.Empty);   //as Application.Run's loop does when the queue is empty
                Thread.Sleep(10);
            }
        }

        //call a member of the screen by name (handlers and Sub_* are private), then pump
        public static object Call(object o, string sName, params object[] oArgs)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .First(x => x.Name == sName && x.GetParameters().Length == oArgs.Length);
            object r = m.Invoke(o, oArgs);
            Pump(100);
            return r;
        }

        //click a handler that takes (sender, EventArgs)
        public static void Click(object o, string sHandler)
        {
            Call(o, sHandler, null, EventArgs.Empty);
        }

        //a field of the screen (controls, BillOld, BillStatus, ...)
        public static T Get<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
        }

        public static void Set(object o, string sName, object oValue)
        {
            o.GetType().GetField(sName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).SetValue(o, oValue);
        }
    }
}
