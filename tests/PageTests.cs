/*
 * xUnit tests that work frmHideCloudMain page by page, as a user would. Each test finds controls
 * by name and type through C, sets them, and presses Apply, Cancel or page buttons with
 * PerformClick. It then checks control states, the rules read back through H.Rules, the Run value
 * in the registry, or static flags in clsGlobal. Several tests close the window and open it again
 * to prove that applied values are read back from storage, not just left on the controls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FolderProtect;
using Microsoft.Win32;
using Telerik.WinControls.UI;
using Xunit;

namespace HideCloud.Tests
{
    public class PageTests
    {
        /// <summary>
        /// Forwards to H.Get with the form, so each lookup names only the control's type and name.
        /// </summary>
        static T C<T>(frmHideCloudMain form, string name) { return H.Get<T>(form, name); }

        /// <summary>
        /// Opens the window on the page, as a click on its tab does.
        /// </summary>
        static frmHideCloudMain OpenAt(string page)
        {
            frmHideCloudMain form = H.Open(true);
            C<RadPageView>(form, "mainPage").SelectedTab = C<RadPageViewPage>(form, page);
            return form;
        }

        static bool HasDesktopRule(frmHideCloudMain form)
        {
            // A desktop lock is recognized by its path (the desktop folder plus "\*") and its
            // operation; the group is not checked, so a rule matches in either mode.
            return H.Rules(form).Any(r => r.Paths == clsGlobal.clsGlobal.g_DesktopFolder + @"\*" && r.Operation == clsItls.clsItls.G_OperationOpenLock);
        }

        [Fact]
        public void CloudPage_ALockTickedAndApplied_IsLockedAndSurvivesARestart()
        {
            H.FreshProfile();
            frmHideCloudMain form = OpenAt("mainPage_Cloud");
            // Before the lock box is ticked, its options are disabled; ticking it enables them and
            // marks the page changed, which also enables Cancel.
            Assert.False(C<RadRadioButton>(form, "optDesktopDenyAccess").Enabled);

            C<RadCheckBox>(form, "chkLockDesktop").Checked = true;
            Assert.True(C<RadRadioButton>(form, "optDesktopDenyAccess").Enabled);
            Assert.True(C<RadButton>(form, "cmdEDCancel").Enabled);
            C<RadRadioButton>(form, "optDesktopDenyAccess").IsChecked = true;
            C<RadButton>(form, "cmdEDApply").PerformClick();

            Assert.True(HasDesktopRule(form));
            // Once the values are saved, Apply disables itself until the next change.
            Assert.False(C<RadButton>(form, "cmdEDApply").Enabled);
            H.Close(form);

            // The second window must restore the box, the radio choice and the rule from what
            // Apply saved.
            form = H.Open(true);
            Assert.True(C<RadCheckBox>(form, "chkLockDesktop").Checked);
            Assert.True(C<RadRadioButton>(form, "optDesktopDenyAccess").IsChecked);
            Assert.True(HasDesktopRule(form));
            H.Close(form);
        }

        [Fact]
        public void CloudPage_CancelAfterAChange_ShowsTheSavedValuesAgain()
        {
            H.FreshProfile();
            frmHideCloudMain form = OpenAt("mainPage_Cloud");

            C<RadCheckBox>(form, "chkLockDropBox").Checked = true;
            // Cancel puts back the saved values: the box unticks, its dependent option is disabled
            // again, and both buttons disable because nothing differs from storage.
            C<RadButton>(form, "cmdEDCancel").PerformClick();

            Assert.False(C<RadCheckBox>(form, "chkLockDropBox").Checked);
            Assert.False(C<RadCheckBox>(form, "chkLockDropBoxEvenifLogon").Enabled);
            Assert.False(C<RadButton>(form, "cmdEDApply").Enabled);
            Assert.False(C<RadButton>(form, "cmdEDCancel").Enabled);
            H.Close(form);
        }

        static object RunEntry()
        {
            // Reads the value named after the product under the current user's Run key; it gives
            // null when the key or the value is missing, and the using block closes the key.
            using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                return key == null ? null : key.GetValue(clsGlobal.clsGlobal.g_ProductName);
        }

        [Fact]
        public void OptionPage_AppliedOptionsTakeEffectAndSurviveARestart_CancelRestores()
        {
            H.FreshProfile();
            frmHideCloudMain form = OpenAt("mainPage_Option");

            C<RadCheckBox>(form, "chkAutoRun").Checked = true;
            C<RadCheckBox>(form, "chkUsingHotKey").Checked = true;
            Assert.True(C<RadCheckBox>(form, "chkCtrl").Enabled);
            C<RadCheckBox>(form, "chkCtrl").Checked = true;
            // The reopened window is expected to show "H" for this index (checked further down).
            C<RadDropDownList>(form, "cboHotKey").SelectedIndex = 7;
            C<RadButton>(form, "cmdOptionApply").PerformClick();
            // Applying autorun writes a Run value whose command ends with the startup process
            // name.
            Assert.EndsWith(clsGlobal.clsGlobal.g_StartupProcessName, (string)RunEntry());

            C<RadCheckBox>(form, "chkUsingHotKey").Checked = false;
            // Cancel restores the last applied value (ticked), not the default of the fresh
            // profile.
            C<RadButton>(form, "cmdOptionCancel").PerformClick();
            Assert.True(C<RadCheckBox>(form, "chkUsingHotKey").Checked);
            Assert.False(C<RadButton>(form, "cmdOptionCancel").Enabled);
            H.Close(form);

            form = OpenAt("mainPage_Option");
            Assert.True(C<RadCheckBox>(form, "chkCtrl").Checked);
            Assert.Equal("H", C<RadDropDownList>(form, "cboHotKey").Text);
            C<RadCheckBox>(form, "chkAutoRun").Checked = false;
            C<RadButton>(form, "cmdOptionApply").PerformClick();
            // Unticking autorun and applying removes the Run value itself, so RunEntry gives null.
            Assert.Null(RunEntry());
            H.Close(form);
        }

        [Fact]
        public void IdleMinute_InMasterMode_LogsOffToGuestMode()
        {
            H.FreshProfile();
            frmHideCloudMain form = OpenAt("mainPage_Option");
            C<RadCheckBox>(form, "chkUsingIdleTime").Checked = true;
            // A limit of one minute; the test then waits until g_IsMaster turns false.
            C<RadSpinEditor>(form, "intIdleTime").Value = 1;
            C<RadButton>(form, "cmdOptionApply").PerformClick();

            // The stand-in reports the last input at its load: at most a minute ago.
            H.Pump(() => !clsGlobal.clsGlobal.g_IsMaster, 90);
            // Guest mode leaves the window with an empty title and no taskbar button.
            Assert.Equal("", form.Text);
            Assert.False(form.ShowInTaskbar);
            H.Close(form);
        }

        [Fact]
        public void Hotkey_TakesThePlaceOfTheTrayIcon_AndBringsTheWindowBackAfterThePassword()
        {
            H.FreshProfile();
            H.SetPassword("secret");
            // Hotkey and Ctrl are turned on directly in the saved options, so the window loads
            // with them.
            H.Sql("update tb_option set usinghotkey = 1, ctrl = 1");
            frmHideCloudMain form = H.Open(true);

            H.Get<Button>(form, "TraybarButton").PerformClick();
            Assert.False(form.Visible);
            // With the hotkey on, the tray icon stays hidden after the window is hidden, so the
            // hotkey is the only way back.
            Assert.False(H.Get<NotifyIcon>(form, "MyNotify").Visible);

            H.Logon("secret");
            // 0x0312 is WM_HOTKEY; both parameters are zero, so no particular hotkey id or key is
            // needed to bring the window back.
            Message hotkey = Message.Create(form.Handle, 0x0312, IntPtr.Zero, IntPtr.Zero);
            H.Call(form, "WndProc", hotkey);
            Assert.True(form.Visible);
            H.Close(form);
        }

        [Fact]
        public void CloseBox_AsksFirst_ExitPageCloseFinalizes_ExitPageLogOffGoesGuest()
        {
            H.FreshProfile();
            frmHideCloudMain form = OpenAt("mainPage_Exit");

            H.AnswerMessage(DialogResult.Yes);
            C<RadButton>(form, "cmdLogOff").PerformClick();
            Assert.False(clsGlobal.clsGlobal.g_IsMaster);
            H.Call(form, "RestoreWindow", true);

            H.AnswerMessage(DialogResult.No);
            // Answering No to the close box's question keeps the window open, and the driver
            // handle stays open too.
            form.Close();
            Assert.False(form.IsDisposed);
            Assert.True(form.G_AFP_Handle > 0);

            H.AnswerMessage(DialogResult.Yes);
            // The Exit page's Close, answered Yes, disposes the form and leaves G_AFP_Handle at 0.
            C<RadButton>(form, "cmdClose").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal(0, form.G_AFP_Handle);
        }

        [Fact]
        public void ChangePassword_ChecksTheCurrentAndTheConfirmation_ThenTheDialogTakesTheNewOne()
        {
            H.FreshProfile();
            H.SetPassword("old");
            frmHideCloudMain form = OpenAt("mainPage_ChangePassword");
            H.AnswerMessage(DialogResult.OK, 4);

            foreach (var entry in new[] { new[] { "wrong", "new", "new" }, new[] { "old", "", "" }, new[] { "old", "new", "other" }, new[] { "old", "new", "new" } })
            {
                C<RadTextBox>(form, "txtCurPassword").Text = entry[0];
                C<RadTextBox>(form, "txtPassword").Text = entry[1];
                C<RadTextBox>(form, "txtPasswordConfirm").Text = entry[2];
                C<RadButton>(form, "cmdChangePassword").PerformClick();
                // Only the last entry stores "new": a wrong current password, an empty new one and
                // a mismatched confirmation are each refused. The order matters, because "old"
                // must still be stored while the failures are checked; for example,
                // {"old","new","other"} gives false.
                Assert.Equal(entry[1] == "new" && entry[2] == "new" && entry[0] == "old", frmLogon.IsStoredPassword("new"));
            }
            // After the change, the old password no longer matches.
            Assert.False(frmLogon.IsStoredPassword("old"));
            H.Close(form);
        }

        [Fact]
        public void PurchasePage_RegisterLicenseKeyOpensThePanel_HomeAndCancelReturn()
        {
            H.FreshProfile();
            frmHideCloudMain form = OpenAt("mainPage_Purchase");

            // Each back button is tried after reopening the licence panel, so the panels swap both
            // ways twice.
            foreach (string back in new[] { "cmdToHomeLicense", "cmdLicenseCancel" })
            {
                C<RadButton>(form, "cmdLicense").PerformClick();
                Assert.True(C<Panel>(form, "panLicense").Visible);
                Assert.False(C<Panel>(form, "panMain").Visible);
                C<RadButton>(form, back).PerformClick();
                Assert.True(C<Panel>(form, "panMain").Visible);
                Assert.False(C<Panel>(form, "panLicense").Visible);
            }
            H.Close(form);
        }
    }
}
