/*
 * Runs the main form's settings pages, the idle-time logoff, the hotkey message, the password
 * change and the switch to the license panel. The cloud-drive rows and the option page follow one
 * pattern: edits made after load enable Apply and Cancel. Apply writes every control into its
 * SQLite table through SaveData, then reloads. Cancel reloads the stored values. The shared flag
 * bFormLoaded keeps change handlers from enabling the buttons before the form has finished
 * loading.
 */
using System;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FolderProtect
{
    public partial class frmHideCloudMain : Telerik.WinControls.UI.RadForm, IMyHideCloudCloseInterface
    {
        /// <summary>
        /// Windows posts this message to the window when a hotkey registered for it is pressed, and
        /// WndProc tests for it.
        /// </summary>
        const int WM_HOTKEY = 0x0312;

        #region --> Cloud Drive page

        /// <summary>
        /// Each Lock check box passes its own row's status routine, so one shared handler serves
        /// every row.
        /// </summary>
        private void chkLockGoogleDrive_CheckedChanged(object sender, EventArgs e) { CloudControl_Changed(SetOptionControlStatus_LockGoogleDrive); }

        private void chkLockDropBox_CheckedChanged(object sender, EventArgs e) { CloudControl_Changed(SetOptionControlStatus_LockDropBox); }

        private void chkLockOneDrive_CheckedChanged(object sender, EventArgs e) { CloudControl_Changed(SetOptionControlStatus_LockOneDrive); }

        private void chkLockBox_CheckedChanged(object sender, EventArgs e) { CloudControl_Changed(SetOptionControlStatus_LockBox); }

        private void chkLockAmazon_CheckedChanged(object sender, EventArgs e) { CloudControl_Changed(SetOptionControlStatus_LockAmazon); }

        private void chkLockDesktop_CheckedChanged(object sender, EventArgs e) { CloudControl_Changed(SetOptionControlStatus_LockDesktop); }

        private void chkLockDocuments_CheckedChanged(object sender, EventArgs e) { CloudControl_Changed(SetOptionControlStatus_LockDocuments); }

        private void chkLockPictures_CheckedChanged(object sender, EventArgs e) { CloudControl_Changed(SetOptionControlStatus_LockPictures); }

        /// <summary>
        /// A change in a row, once the form has loaded, sets the row's controls and offers Apply
        /// and Cancel.
        /// </summary>
        private void CloudControl_Changed(Action SetOptionControlStatus_Row)
        {
            // Changes raised before load leave Apply and Cancel as they are, so initial values
            // don't mark the page as changed.
            if (!bFormLoaded) return;

            SetOptionControlStatus_Row();
            cmdEDApply.Enabled = true;
            cmdEDCancel.Enabled = true;
        }

        private void cmdEDApply_Click(object sender, EventArgs e)
        {
            // Each row writes four columns: the lock flag, the even-if-logged-on flag and the two
            // access options. Nine rows give 36 name and value pairs, which SaveData joins into
            // one update.
            SaveData("tb_cloudcontrol",
                "lock_googledrive", chkLockGoogleDrive.Checked, "lock_googledrive_on_logon", chkLockGoogleDriveEvenifLogon.Checked, "googledrive_denyaccess", optGoogleDriveDenyAccess.IsChecked, "googledrive_readonly", optGoogleDriveReadOnly.IsChecked,
                "lock_googlefs", chkLockGoogleFS.Checked, "lock_googlefs_on_logon", chkLockGoogleFSEvenifLogon.Checked, "googlefs_denyaccess", optGoogleFSDenyAccess.IsChecked, "googlefs_readonly", optGoogleFSReadOnly.IsChecked,
                "lock_dropbox", chkLockDropBox.Checked, "lock_dropbox_on_logon", chkLockDropBoxEvenifLogon.Checked, "dropbox_denyaccess", optDropBoxDenyAccess.IsChecked, "dropbox_readonly", optDropBoxReadOnly.IsChecked,
                "lock_onedrive", chkLockOneDrive.Checked, "lock_onedrive_on_logon", chkLockOneDriveEvenifLogon.Checked, "onedrive_denyaccess", optOneDriveDenyAccess.IsChecked, "onedrive_readonly", optOneDriveReadOnly.IsChecked,
                "lock_box", chkLockBox.Checked, "lock_box_on_logon", chkLockBoxEvenifLogon.Checked, "box_denyaccess", optBoxDenyAccess.IsChecked, "box_readonly", optBoxReadOnly.IsChecked,
                "lock_amazon", chkLockAmazon.Checked, "lock_amazon_on_logon", chkLockAmazonEvenifLogon.Checked, "amazon_denyaccess", optAmazonDenyAccess.IsChecked, "amazon_readonly", optAmazonReadOnly.IsChecked,
                "lock_desktop", chkLockDesktop.Checked, "lock_desktop_on_logon", chkLockDesktopEvenifLogon.Checked, "desktop_denyaccess", optDesktopDenyAccess.IsChecked, "desktop_readonly", optDesktopReadOnly.IsChecked,
                "lock_documents", chkLockDocuments.Checked, "lock_documents_on_logon", chkLockDocumentsEvenifLogon.Checked, "documents_denyaccess", optDocumentsDenyAccess.IsChecked, "documents_readonly", optDocumentsReadOnly.IsChecked,
                "lock_pictures", chkLockPictures.Checked, "lock_pictures_on_logon", chkLockPicturesEvenifLogon.Checked, "pictures_denyaccess", optPicturesDenyAccess.IsChecked, "pictures_readonly", optPicturesReadOnly.IsChecked);

            // The saved values are read back before ApplyAllPolicies runs, so the policies follow
            // what was stored.
            ReadDataToCloudControl(true);
            ApplyAllPolicies();

            // The buttons are disabled last, because the reload may pass through the row change
            // handlers that turn them on.
            cmdEDApply.Enabled = false;
            cmdEDCancel.Enabled = false;
        }

        /// <summary>
        /// The saved values come back; each row's controls follow through its change handler.
        /// </summary>
        private void cmdEDCancel_Click(object sender, EventArgs e)
        {
            ReadDataToCloudControl(false);

            // This has to follow the reload, which runs CloudControl_Changed for each row and
            // enables both buttons again.
            cmdEDApply.Enabled = false;
            cmdEDCancel.Enabled = false;
        }

        #endregion

        #region --> Option page

        private void chkUsingIdleTime_CheckedChanged(object sender, EventArgs e)
        {
            // The dependent control is switched even before load, so it matches the loaded check
            // state. Only the Apply and Cancel state waits for bFormLoaded.
            refCommon.EnableDisableControlOfCheckBoxPlusOneControl(chkUsingIdleTime, intIdleTime);
            Option_Changed(sender, e);
        }

        private void chkUsingHotKey_CheckedChanged(object sender, EventArgs e)
        {
            // The modifier boxes and key list follow chkUsingHotKey in the same way before the
            // change is recorded.
            refCommon.EnableDisableControlOfHotKey(chkUsingHotKey, chkCtrl, chkAlt, chkShift, cboHotKey);
            Option_Changed(sender, e);
        }

        private void Option_Changed(object sender, EventArgs e)
        {
            if (!bFormLoaded) return;

            cmdOptionApply.Enabled = true;
            cmdOptionCancel.Enabled = true;
        }

        private void cmdOptionApply_Click(object sender, EventArgs e)
        {
            // The idle value is cast to Int32, so any fraction is dropped. tmrIdleTime_Tick
            // multiplies mainOption.iIdleTime by 60000 ms. The hotkey is stored as the combo's
            // index, not its text.
            SaveData("tb_option", "autorun", chkAutoRun.Checked, "usingidletime", chkUsingIdleTime.Checked, "idletime", (Int32)intIdleTime.Value,
                "usinghotkey", chkUsingHotKey.Checked, "ctrl", chkCtrl.Checked, "alt", chkAlt.Checked, "shift", chkShift.Checked, "hotkey", cboHotKey.SelectedIndex);

            // This also redoes the Run entry and the idle timer.
            ReadDataToOptionControl(true);

            cmdOptionApply.Enabled = false;
            cmdOptionCancel.Enabled = false;
        }

        private void cmdOptionCancel_Click(object sender, EventArgs e)
        {
            // The reload restores the stored options and passes through Option_Changed, which is
            // why both buttons are disabled after it.
            ReadDataToOptionControl(false);

            cmdOptionApply.Enabled = false;
            cmdOptionCancel.Enabled = false;
        }

        /// <summary>
        /// Writes the columns, given as name and value pairs, into the table's one row.
        /// </summary>
        private void SaveData(string szTable, params object[] columnsAndValues)
        {
            // The update has no WHERE clause, so it counts on the table holding a single row.
            using (SQLiteCommand cmd = new SQLiteCommand(clsSQLite.clsSQLite.sql_conn))
            {
                string szSet = "";
                // Arguments alternate between name and value, so an odd count makes
                // columnsAndValues[i + 1] throw IndexOutOfRangeException. For example,
                // ("tb_option", "autorun", true, "idletime", 5) builds "update tb_option set
                // autorun = @autorun, idletime = @idletime" with @autorun = 1 and @idletime = 5.
                for (int i = 0; i < columnsAndValues.Length; i += 2)
                {
                    szSet += (i > 0 ? ", " : "") + columnsAndValues[i] + " = @" + columnsAndValues[i];
                    object value = columnsAndValues[i + 1];
                    // SQLite has no boolean type, so bools are stored as 1 or 0; other values go
                    // in unchanged.
                    cmd.Parameters.AddWithValue("@" + columnsAndValues[i], value is bool ? ((bool)value ? 1 : 0) : value);
                }
                cmd.CommandText = "update " + szTable + " set " + szSet;
                cmd.ExecuteNonQuery();
            }
        }

        #endregion

        #region --> Idle time, hotkey, Exit, password and license

        /// <summary>
        /// In master mode, with no menu dialog open, the set idle minutes without input log off
        /// to guest mode as LogOff does.
        /// </summary>
        private void tmrIdleTime_Tick(object sender, EventArgs e)
        {
            // Outside master mode, or while a menu dialog waits, the timer does nothing.
            if (!clsGlobal.clsGlobal.g_IsMaster || bIsMenuWaiting) return;

            LASTINPUTINFO lastInput = new LASTINPUTINFO();
            // GetLastInputInfo requires cbSize to hold the structure's size before the call.
            lastInput.cbSize = (uint)Marshal.SizeOf(lastInput);
            if (!GetLastInputInfo(ref lastInput)) return;

            // Both values are millisecond tick counts that wrap about every 49.7 days, and the
            // unsigned subtraction still gives the right gap across a wrap. With iIdleTime = 5 the
            // limit is 300000 ms, so input 120000 ms ago returns early.
            if ((uint)Environment.TickCount - lastInput.dwTime < (uint)mainOption.iIdleTime * 60000) return;

            RestoreWindow(false);
            ChangeLogOnStatus(ApplyPolicyType.GuestMode);
        }

        /// <summary>
        /// The hotkey that RestoreWindow registers brings the window back as View Screen does.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Any hotkey registered to this window lands here. The message is handled and is not
            // passed to the base class.
            if (m.Msg == WM_HOTKEY)
            {
                mnuViewConsole_Click(this, EventArgs.Empty);
                return;
            }
            base.WndProc(ref m);
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdLogOff_Click(object sender, EventArgs e)
        {
            mnuLogOff_Click(sender, e);
        }

        private void cmdChangePassword_Click(object sender, EventArgs e)
        {
            string szMessage;

            // The current password is checked first, so a wrong one is reported even when the new
            // entries are also invalid.
            if (!frmLogon.IsStoredPassword(txtCurPassword.Text))
            {
                szMessage = clsLang.clsLang.msg_password_wrong;
            }
            else if (txtPassword.Text.Length == 0)
            {
                szMessage = clsLang.clsLang.msg_password_empty;
            }
            else if (txtPassword.Text != txtPasswordConfirm.Text)
            {
                szMessage = clsLang.clsLang.msg_password_mismatch;
            }
            else
            {
                // The boxes are cleared only after a successful save. A failed attempt leaves the
                // typed text for correction.
                frmLogon.SavePassword(txtPassword.Text);
                szMessage = clsLang.clsLang.msg_password_changed;
                txtCurPassword.Clear();
                txtPassword.Clear();
                txtPasswordConfirm.Clear();
            }

            // One message box reports whichever of the four outcomes was reached.
            refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
        }

        private void cmdLicense_Click(object sender, EventArgs e)
        {
            // Only one panel is visible at a time, and cmdToHomeLicense_Click reverses this swap.
            panMain.Visible = false;
            panLicense.Visible = true;
        }

        /// <summary>
        /// The license panel's Home and Cancel buttons.
        /// </summary>
        private void cmdToHomeLicense_Click(object sender, EventArgs e)
        {
            panLicense.Visible = false;
            panMain.Visible = true;
        }

        #endregion
    }
}
