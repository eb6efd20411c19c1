/*
 * Runs frmHideCloudMain through its tray workflow by clicking its buttons and menu items, then
 * checks window visibility, the notify icon, the global master flag, rule enablement, disposal and
 * the intro PDF. Each fact starts with H.FreshProfile and the password "secret", so no test relies
 * on another's leftovers. Every dialog answer is set up before the click that raises the dialog.
 * The language test changes a static language code and a file on disk, and restores both in a
 * finally block.
 */
using System.Linq;
using System.Windows.Forms;
using FolderProtect;
using Xunit;

namespace HideCloud.Tests
{
    public class TrayTests
    {
        /// <summary>
        /// Runs a menu command by its control name through PerformClick.
        /// </summary>
        static void Click(frmHideCloudMain form, string menu) { H.Get<MenuItem>(form, menu).PerformClick(); }

        [Fact]
        public void MoveToTray_ThenViewScreen_AsksThePasswordAndShowsTheWindow()
        {
            H.FreshProfile();
            H.SetPassword("secret");
            frmHideCloudMain form = H.Open(true);

            H.Get<Button>(form, "TraybarButton").PerformClick();
            Assert.False(form.Visible);
            Assert.True(H.Get<NotifyIcon>(form, "MyNotify").Visible);

            // The first view attempt has the logon form simply closed, with no password, so the
            // window must stay hidden.
            H.Answer("frmLogon", f => f.Close());
            Click(form, "mnuViewConsole");
            Assert.False(form.Visible);

            // Only after the stored password is given does the same command show the window and
            // hide the tray icon.
            H.Logon("secret");
            Click(form, "mnuViewConsole");
            Assert.True(form.Visible);
            Assert.False(H.Get<NotifyIcon>(form, "MyNotify").Visible);
            H.Close(form);
        }

        [Fact]
        public void LogOff_ConfirmsToGuestMode_AndThePasswordLogsBackOn()
        {
            H.FreshProfile();
            H.SetPassword("secret");
            H.SaveAllLocks(true, false);
            frmHideCloudMain form = H.Open(true);

            // Yes confirms the log-off, which moves to guest mode: master flag cleared, window
            // hidden and every rule enabled.
            H.AnswerMessage(DialogResult.Yes);
            Click(form, "mnuLogOff");
            Assert.False(clsGlobal.clsGlobal.g_IsMaster);
            Assert.False(form.Visible);
            Assert.All(H.Rules(form), r => Assert.True(r.Enabled));

            // Logging on again reverses each of these: master restored, window visible, rules
            // disabled.
            H.Logon("secret");
            Click(form, "mnuLogOff");
            Assert.True(clsGlobal.clsGlobal.g_IsMaster);
            Assert.True(form.Visible);
            Assert.All(H.Rules(form), r => Assert.False(r.Enabled));
            H.Close(form);
        }

        [Fact]
        public void Exit_AsksThePasswordAndTheQuitQuestion_ThenFinalizes()
        {
            H.FreshProfile();
            H.SetPassword("secret");
            frmHideCloudMain form = H.Open(true);
            H.Get<Button>(form, "TraybarButton").PerformClick();

            H.Logon("secret");
            // Answering No to the quit question must leave the form alive, even after a correct
            // password.
            H.AnswerMessage(DialogResult.No);
            Click(form, "mnuExit");
            Assert.False(form.IsDisposed);

            H.Logon("secret");
            // Yes finalizes: the form is disposed, both handles are reset to 0 and the icon is
            // hidden.
            H.AnswerMessage(DialogResult.Yes);
            Click(form, "mnuExit");
            Assert.True(form.IsDisposed);
            Assert.Equal(0, form.G_AFP_Handle);
            Assert.Equal(0, form.G_ATE_Handle);
            Assert.False(H.Get<NotifyIcon>(form, "MyNotify").Visible);
        }

        [Fact]
        public void Logon_RefusesAnEmptyOrWrongPassword_AndTakesTheStoredOne()
        {
            H.FreshProfile();
            H.SetPassword("secret");
            var results = new System.Collections.Generic.List<DialogResult>();
            // The count of two matches the two refused entries below.
            H.AnswerMessage(DialogResult.OK, 2);
            H.Answer("frmLogon", f =>
            {
                // Entries are tried in order; the empty and wrong ones leave DialogResult at None,
                // and only "secret" sets OK and ends the dialog.
                foreach (string entry in new[] { "", "wrong", "secret" })
                {
                    H.Get<TextBox>(f, "txtPassword").Text = entry;
                    ((IButtonControl)f.AcceptButton).PerformClick();
                    results.Add(f.DialogResult);
                }
            });

            Assert.Equal(DialogResult.OK, new frmLogon("").ShowDialog());
            Assert.Equal(new[] { DialogResult.None, DialogResult.None, DialogResult.OK }, results.ToArray());
        }

        [Fact]
        public void IntroPage_LoadsThePdfOfTheLanguage_WithEnglishAsFallback()
        {
            H.FreshProfile();
            string ko = Application.StartupPath + "/Language/HCIntro_ko.pdf";
            // Copying the English PDF under the Korean name makes a "ko" file exist for the first
            // check.
            System.IO.File.Copy(Application.StartupPath + "/Language/HCIntro_en.pdf", ko, true);
            frmHideCloudMain form = H.Open(true);
            var viewer = H.Get<Control>(form, "pdfIntro");
            try
            {
                clsLang.clsLang.g_LanguageCode = "ko";
                H.Call(form, "InitializeLanguage");
                Assert.EndsWith("HCIntro_ko.pdf", viewer.Text);

                // No "fr" file exists, so the English PDF must be chosen.
                clsLang.clsLang.g_LanguageCode = "fr";
                H.Call(form, "InitializeLanguage");
                Assert.EndsWith("HCIntro_en.pdf", viewer.Text);
            }
            finally
            {
                // Restores the shared language code and removes the copied file, so later tests
                // are unaffected.
                clsLang.clsLang.g_LanguageCode = "en";
                System.IO.File.Delete(ko);
                H.Close(form);
            }
        }
    }
}
