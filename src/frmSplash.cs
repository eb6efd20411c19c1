using System.Drawing;
using System.Windows.Forms;

namespace FolderProtect
{
    /// <summary>
    /// Shown on its own thread while the main window loads; the main window closes it.
    /// </summary>
    public class frmSplash : Form
    {
        public frmSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(420, 180);
            BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Font.FontFamily, 18),
                Text = clsLang.clsLang.msg_product_hidecloud + "\n" + clsLang.clsLang.msg_version_no + ": " + clsGlobal.clsGlobal.g_VersionNo
            });
        }
    }
}
