/*
 * Builds a launcher listing every concrete Form type in this assembly from the WarM or WorkM
 * namespaces that has a parameterless constructor, sorted by type name. ModTypes and lstMod.Items
 * are filled in the same order, so a list index picks its type. Double-click or Enter creates a
 * fresh, modeless instance each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WarM
{
    /// <summary>
    /// 模块主窗口：按标题（ModCaption，没有则取 Text）列出本模块的窗体，双击或回车打开所选窗体。
    /// </summary>
    public class FrmMain : Form
    {
        public ListBox lstMod = new ListBox();
        public List<Type> ModTypes = new List<Type>();

        //本模块的对话框以 Visible = false 结束；Mono 此时不像 .NET 那样把其余窗体恢复可用，空闲时恢复
        static FrmMain()
        {
            // Runs on every idle pass: while no modal form is open, every open form is enabled
            // again.
            Application.Idle += delegate { if (!Application.OpenForms.Cast<Form>().Any(f => f.Modal)) foreach (Form f in Application.OpenForms) f.Enabled = true; };
        }

        public FrmMain()
        {
            this.Text = "仓库管理";
            this.ClientSize = new System.Drawing.Size(420, 560);
            lstMod.Dock = DockStyle.Fill;
            lstMod.DoubleClick += delegate { Sub_OpenMod(); };
            lstMod.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) Sub_OpenMod(); };
            this.Controls.Add(lstMod);
            // The parameterless-constructor test matters because GetCaption and Sub_OpenMod both
            // create instances with Activator.CreateInstance.
            foreach (Type t in typeof(FrmMain).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(Form)) && t != typeof(FrmMain) && !t.IsAbstract && (t.Namespace == "WarM" || t.Namespace == "WorkM") && t.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(t => t.Name))
            {
                ModTypes.Add(t);
                lstMod.Items.Add(GetCaption(t));
            }
        }

        //窗体标题：ModCaption 常量或字段，否则窗体的 Text
        public static string GetCaption(Type t)
        {
            FieldInfo f = t.GetField("ModCaption", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
            // A static ModCaption, const included, is read without creating the form. An instance
            // field, or no field at all, means a throwaway instance is built and disposed just to
            // read the caption.
            if (f != null && f.IsStatic)
                return Convert.ToString(f.GetValue(null));
            using (Form oFrm = (Form)Activator.CreateInstance(t))
            {
                string s = f == null ? null : Convert.ToString(f.GetValue(oFrm));
                // A null or empty caption falls back to the form's Text.
                return string.IsNullOrEmpty(s) ? oFrm.Text : s;
            }
        }

        public Form Sub_OpenMod()
        {
            if (lstMod.SelectedIndex < 0)
                return null;
            // Every open builds a new instance, so opening the same entry twice shows two windows.
            Form oFrm = (Form)Activator.CreateInstance(ModTypes[lstMod.SelectedIndex]);
            oFrm.Show();
            return oFrm;
        }
    }
}
