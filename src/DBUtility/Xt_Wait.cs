/*
 * A fixed, always-on-top dialog with no control box that shows one centered wait message in the
 * middle of the screen while the caller works.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// 等待窗口：耗时的查询前显示，完成后关闭
    /// </summary>
    public class Xt_Wait : Form
    {
        public Xt_Wait()
        {
            Label lblInfo = new Label();
            lblInfo.Text = "正在处理数据，请稍候......";
            lblInfo.Dock = DockStyle.Fill;
            lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lblInfo);
            Text = "请稍候";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ClientSize = new Size(280, 80);
        }

        //显示时立即画出（调用处随后在同一线程里做耗时的工作，不再处理消息）
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Refresh paints at once instead of waiting for a paint message, which would not be
            // handled while the caller's thread is busy.
            if (Visible) Refresh();
        }
    }
}
