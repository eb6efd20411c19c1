/*
 * Helpers that the forms share. A message box is shown over a shaded cover form laid on its owner.
 * Option controls are enabled from the state of their checkboxes. The current user's Run value is
 * written or removed, and a global hotkey is registered through user32.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Telerik.WinControls.UI;

namespace clsCommon
{
    /// <summary>
    /// Helpers shared by the program's forms.
    /// </summary>
    public class main
    {
        [DllImport("shell32.dll")]
        public static extern void SHChangeNotify(HChangeNotifyEventID wEventId, HChangeNotifyFlags uFlags, IntPtr dwItem1, IntPtr dwItem2);

        [DllImport("user32.dll")]
        static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        /// <summary>
        /// Only the shell values the program passes to SHChangeNotify are declared here.
        /// </summary>
        public enum HChangeNotifyEventID : int
        {
            SHCNE_ASSOCCHANGED = 0x08000000
        }

        [Flags]
        public enum HChangeNotifyFlags : uint
        {
            SHCNF_FLUSH = 0x1000
        }

        public enum MessageType
        {
            Notify
        }

        /// <summary>
        /// The shaded form laid over the owner while a message box is open.
        /// </summary>
        public static Form MessageBoxTransForm;

        /// <summary>
        /// The title falls back to the product-name text when szTitle is empty. The icon is
        /// Question for YesNo buttons and Information for any other buttons.
        /// </summary>
        public DialogResult ShowMyMessageBox(Form owner, string szMessage, MessageBoxButtons buttons, MessageType type, string szTitle = "", Icon icon = null, int iDefaultButton = -1)
        {
            // A new cover is created on each call and kept in the static field, so only the most
            // recent cover is tracked.
            MessageBoxTransForm = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.Manual,
                Bounds = owner.Bounds,
                BackColor = Color.Black,
                Opacity = 0.3,
                ShowInTaskbar = false
            };
            // The cover is owned by the owner form so it stays above it. The message box is then
            // owned by the cover so it appears above the shading.
            MessageBoxTransForm.Show(owner);

            DialogResult result = MessageBox.Show(MessageBoxTransForm, szMessage, szTitle.Length > 0 ? szTitle : clsLang.clsLang.msg_product_hidecloud, buttons,
                buttons == MessageBoxButtons.YesNo ? MessageBoxIcon.Question : MessageBoxIcon.Information);

            // After the box returns, the cover is closed and the field is cleared, so the field is
            // null whenever no box is open.
            if (MessageBoxTransForm != null)
            {
                MessageBoxTransForm.Close();
                MessageBoxTransForm = null;
            }
            return result;
        }

        public void SetImageButton_Normal(RadButton button)
        {
            button.ButtonElement.ShowBorder = false;
            button.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
        }

        /// <summary>
        /// The modifier checkboxes and the key list all follow the "use hotkey" checkbox, so they
        /// are editable only while it is checked.
        /// </summary>
        public void EnableDisableControlOfHotKey(RadCheckBox chkUsingHotKey, RadCheckBox chkCtrl, RadCheckBox chkAlt, RadCheckBox chkShift, RadDropDownList cboHotKey)
        {
            chkCtrl.Enabled = chkUsingHotKey.Checked;
            chkAlt.Enabled = chkUsingHotKey.Checked;
            chkShift.Enabled = chkUsingHotKey.Checked;
            cboHotKey.Enabled = chkUsingHotKey.Checked;
        }

        public void EnableDisableControlOfCheckBoxPlusOneControl(RadCheckBox checkBox, Control control)
        {
            control.Enabled = checkBox.Checked;
        }

        /// <summary>
        /// Writes the Run entry of the current user, or removes it.
        /// </summary>
        public void AutoRunInstall(bool isInstall, string szName, string szCommand)
        {
            // CreateSubKey opens the Run key or creates it if it is missing, so installing works
            // on a profile that has no Run key yet.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run"))
            {
                // Deleting passes false, so removing a value that is already absent does not
                // throw.
                if (isInstall)
                    key.SetValue(szName, szCommand);
                else
                    key.DeleteValue(szName, false);
            }
        }

        /// <summary>
        /// Registers the hotkey of the window; the window then gets WM_HOTKEY with the given id.
        /// </summary>
        public bool SetHotkey(Form form, IntPtr hWnd, int id, bool isUsing, bool isCtrl, bool isAlt, bool isShift, int key)
        {
            // When the hotkey is off, the method returns false without registering anything.
            if (!isUsing) return false;
            // Alt maps to 1, Ctrl to 2 and Shift to 4, combined with OR; for example, Ctrl plus
            // Shift gives 2 | 4 = 6.
            uint modifiers = (isAlt ? 0x1u : 0) | (isCtrl ? 0x2u : 0) | (isShift ? 0x4u : 0);
            // The result is RegisterHotKey's own result, which is false when the registration
            // fails, for example when the combination is already taken.
            return RegisterHotKey(hWnd, id, modifiers, (uint)key);
        }
    }
}
