using System.Drawing;
using System.Windows.Forms;

namespace WaitForms
{
    /// <summary>
    /// A small window shown while the policies are applied.
    /// </summary>
    public class WaitForm : Form
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(300, 100);
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }

        /// <summary>
        /// Shows the window over its owner with the message, or "..." without one.
        /// </summary>
        public void Show(IWin32Window owner, string szMessage)
        {
            Controls[0].Text = szMessage ?? "...";
            Show(owner);
            Refresh();
        }
    }
}
