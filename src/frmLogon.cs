/*
 * A modal password dialog and the static helpers that check or store the password. The constructor
 * lays out a masked text box with localized OK and Cancel buttons. Cancel closes through its own
 * DialogResult. OK closes the dialog with DialogResult.OK only after the entry matches the stored
 * hash; otherwise it shows a message and clears the box. SavePassword and IsStoredPassword use the
 * same registry helper, value name and hash, so whatever SavePassword writes is what
 * IsStoredPassword compares against.
 */
using System;
using System.Drawing;
using System.Web.Security;
using System.Windows.Forms;
using Microsoft.Win32;

namespace FolderProtect
{
    /// <summary>
    /// The password dialog. The password is kept hashed under the program's registry key, in the
    /// value named frmHideCloudMain.gc_Pass; until one is set, it is empty and the dialog lets
    /// nobody through.
    /// </summary>
    public class frmLogon : Form
    {
        /// <summary>
        /// One static registry helper, shared by both static methods and by every dialog instance.
        /// </summary>
        static comRegistry.main refRegistry = new comRegistry.main();
        TextBox txtPassword = new TextBox { PasswordChar = '*', Location = new Point(110, 20), Width = 200 };

        public frmLogon(string szTitle)
        {
            Text = szTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(330, 100);

            Button cmdOK = new Button { Text = clsLang.clsLang.msg_ok, Location = new Point(150, 60) };
            Button cmdCancel = new Button { Text = clsLang.clsLang.msg_cancel, Location = new Point(235, 60), DialogResult = DialogResult.Cancel };
            cmdOK.Click += new EventHandler(cmdOK_Click);
            Controls.AddRange(new Control[] { new Label { Text = clsLang.clsLang.msg_password, Location = new Point(10, 23), AutoSize = true }, txtPassword, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The empty check must come first: with nothing stored, IsStoredPassword("") is true,
            // so without it an empty entry would get through.
            if (txtPassword.Text.Length == 0 || !IsStoredPassword(txtPassword.Text))
            {
                MessageBox.Show(this, txtPassword.Text.Length == 0 ? clsLang.clsLang.msg_password_empty : clsLang.clsLang.msg_password_wrong, Text);
                txtPassword.Clear();
                return;
            }
            // Setting DialogResult on a dialog shown with ShowDialog closes it and returns OK to
            // the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Whether the entry is the stored password; with none stored, only the empty entry is.
        /// </summary>
        public static bool IsStoredPassword(string szPassword)
        {
            object szStored = null;
            refRegistry.MyRegistryGetValue(RegistryHive.CurrentUser, clsGlobal.clsGlobal.g_RegistryKey, frmHideCloudMain.gc_Pass, ref szStored, RegistryValueKind.String);
            // An empty entry is not hashed, so it matches only an empty or missing stored value;
            // for example, with nothing stored, "" == "" gives true.
            string szHash = szPassword.Length == 0 ? "" : HashPassword(szPassword);
            return szHash == (szStored == null ? "" : szStored.ToString());
        }

        public static void SavePassword(string szPassword)
        {
            // An empty password is stored as the hash of "", so IsStoredPassword("") never matches
            // it, because that check compares the empty entry unhashed.
            refRegistry.MyRegistrySetValue(RegistryHive.CurrentUser, clsGlobal.clsGlobal.g_RegistryKey, frmHideCloudMain.gc_Pass, HashPassword(szPassword), RegistryValueKind.String);
        }

        static string HashPassword(string szPassword)
        {
#pragma warning disable 618
            return FormsAuthentication.HashPasswordForStoringInConfigFile(szPassword, "SHA1");
#pragma warning restore 618
        }
    }
}
