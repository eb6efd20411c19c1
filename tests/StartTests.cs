/*
 * Tests that start the program as the system would. Program.Main runs through the assembly's entry
 * point on a thread of its own, and the test waits until the main window reports it has loaded. It
 * then checks the master or autorun start and closes the window with CloseByRequest on the
 * window's own thread, so that Main returns and the thread can be joined. The last test closes the
 * window through the pipe message instead.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FolderProtect;
using Telerik.WinControls.UI;
using Xunit;

namespace HideCloud.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Runs Program.Main on its own thread, as the system starts the program, until the
        /// window has loaded.
        /// </summary>
        static frmHideCloudMain Start(Thread[] thread, params string[] args)
        {
            H.FreshProfile();
            // The array hands the thread back to the caller for the later Join; args is wrapped in
            // an object[] because Main takes a single string[] parameter.
            thread[0] = new Thread(() => typeof(frmHideCloudMain).Assembly.EntryPoint.Invoke(null, new object[] { args }));
            thread[0].Start();
            frmHideCloudMain form = null;
            // The form is found through Application.OpenForms, and the test also waits for
            // bFormLoaded, so the window's loading has finished before any checks.
            H.Pump(() => (form = Application.OpenForms.OfType<frmHideCloudMain>().FirstOrDefault()) != null && H.Get<bool>(form, "bFormLoaded"));
            return form;
        }

        [Fact]
        public void MasterStart_ShowsTheWindowWithItsPages_AndClosesTheSplash()
        {
            var thread = new Thread[1];
            frmHideCloudMain form = Start(thread);

            Assert.True(clsGlobal.clsGlobal.g_IsMaster);
            Assert.True(form.Visible);
            Assert.Null(clsGlobal.clsGlobal.SplashForm);
            // SplashForm is cleared at once, but the splash window may stay open a moment longer,
            // so the test waits for it to leave OpenForms.
            H.Pump(() => !Application.OpenForms.OfType<frmSplash>().Any());
            var pages = H.Get<RadPageView>(form, "mainPage").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
            Assert.Equal(new[] { "Introduction", "Cloud Drive", "Change E-mail and Password", "Option", "Purchase", "Exit" }, pages);
            Assert.Equal("Not installed", H.Get<RadLabel>(form, "lblInstall_DropBox").Text);
            Assert.False(H.Get<NotifyIcon>(form, "MyNotify").Visible);

            // Invoke runs CloseByRequest on the thread that owns the form; the cast through the
            // interface also reaches an explicit implementation.
            form.Invoke(new MethodInvoker(((IMyHideCloudCloseInterface)form).CloseByRequest));
            // Join returns false if Main has not returned within 20000 ms, which fails the test.
            Assert.True(thread[0].Join(20000));
        }

        [Fact]
        public void AutorunStart_RunsGuestModeHidden_WithTheTrayIcon()
        {
            var thread = new Thread[1];
            frmHideCloudMain form = Start(thread, clsGlobal.clsGlobal.g_AutoRunArgument);

            Assert.False(clsGlobal.clsGlobal.g_IsMaster);
            Assert.Null(clsGlobal.clsGlobal.SplashForm);
            // RestoreWindow(false) hid it: no title, no taskbar button.
            Assert.Equal("", form.Text);
            Assert.False(form.ShowInTaskbar);
            Assert.True(H.Get<NotifyIcon>(form, "MyNotify").Visible);

            form.Invoke(new MethodInvoker(((IMyHideCloudCloseInterface)form).CloseByRequest));
            Assert.True(thread[0].Join(20000));
        }

        [Fact]
        public void CloseRequestThroughThePipe_ClosesTheWindow()
        {
            H.FreshProfile();
            frmHideCloudMain form = H.Open(true);

            // SendMessage returning true means the request went through; the window then closes on
            // its own, so the test waits for IsDisposed.
            Assert.True(new clsPIPE.Main().SendMessage(clsGlobal.clsGlobal.g_PipeNameOfMainApp, clsPIPE.Main.gc_CloseMain));

            H.Pump(() => form.IsDisposed);
        }
    }
}
