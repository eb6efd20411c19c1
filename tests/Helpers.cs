using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FolderProtect;
using Microsoft.Win32;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HideCloud.Tests
{
    /// <summary>
    /// Reaches the window's private parts, runs the program, answers its dialogs and lays out a
    /// fresh profile (the test command gives the run its own HOME).
    /// </summary>
    static class H
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, All).GetValue(o); }

        public static void Set(object o, string name, object value) { o.GetType().GetField(name, All).SetValue(o, value); }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo method = o.GetType().GetMethods(All).Single(m => m.Name == name && m.GetParameters().Length == args.Length);
            var types = method.GetParameters().Select(p => p.ParameterType).ToArray();
            try { return method.Invoke(o, args.Select((a, i) => types[i].IsEnum ? Enum.ToObject(types[i], a) : a).ToArray()); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static clsItls.clsItls.Policy[] Rules(frmHideCloudMain form) { return Get<clsItls.clsItls>(form, "refItls").Policies.ToArray(); }

        /// <summary>
        /// A new profile: no database, no client settings, no password.
        /// </summary>
        public static void FreshProfile()
        {
            if (clsSQLite.clsSQLite.sql_conn != null) { clsSQLite.clsSQLite.sql_conn.Close(); clsSQLite.clsSQLite.sql_conn = null; }
            SQLiteConnection.ClearAllPools();
            string local = clsGlobal.clsGlobal.g_AppData_LocalFolder;
            foreach (string dir in new[] { clsGlobal.clsGlobal.g_DataFolder, local + "/Google", local + "/DropBox", local + "/Box Sync", clsGlobal.clsGlobal.g_AppData_RoamingLowFolder, clsGlobal.clsGlobal.g_UserProfileFolder + "/Box" })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Registry.CurrentUser.DeleteSubKeyTree("Software", false);
            Registry.CurrentUser.DeleteSubKeyTree("Environment", false);
            clsGlobal.clsGlobal.g_IsMaster = true;
            Assert.True(new clsSQLite.clsSQLite().IsConnectionDB(true));
        }

        public static void Sql(string sql, params object[] values)
        {
            using (var cmd = new SQLiteCommand(sql, clsSQLite.clsSQLite.sql_conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Makes the window as the program does and shows it, which loads it.
        /// </summary>
        public static frmHideCloudMain Open(bool isMaster)
        {
            clsGlobal.clsGlobal.g_IsMaster = isMaster;
            var form = new frmHideCloudMain();
            form.Show();
            Pump(() => Get<bool>(form, "bFormLoaded"));
            return form;
        }

        /// <summary>
        /// Closes the window the way the uninstaller asks it to, and waits for that.
        /// </summary>
        public static void Close(Form form)
        {
            if (form.IsDisposed) return;
            ((IMyHideCloudCloseInterface)form).CloseByRequest();
            Pump(() => form.IsDisposed);
        }

        public static void Pump(Func<bool> until, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Each time a new form of the named type opens (a modal one runs its own loop on this
        /// thread), up to the given number, hands it to the action.
        /// </summary>
        public static void Answer(string typeName, Action<Form> act, int times = 1)
        {
            var timer = new Timer { Interval = 50 };
            var done = new System.Collections.Generic.List<Form>();
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == typeName && !done.Contains(x));
                if (f == null) return;
                done.Add(f);
                if (done.Count == times) timer.Dispose();
                act(f);
            };
            timer.Start();
        }

        public static void AnswerMessage(DialogResult result, int times = 1)
        {
            Answer("MessageBoxForm", f => f.DialogResult = result, times);
        }

        /// <summary>
        /// Types the password into the open password dialog and presses its OK button.
        /// </summary>
        public static void Logon(string password)
        {
            Answer("frmLogon", f => { Get<TextBox>(f, "txtPassword").Text = password; ((IButtonControl)f.AcceptButton).PerformClick(); });
        }

        public static void SetPassword(string password) { frmLogon.SavePassword(password); }

        static readonly string[] Locations = { "googledrive", "googlefs", "dropbox", "onedrive", "box", "amazon", "desktop", "documents", "pictures" };

        /// <summary>
        /// Saves every lock on, with deny access or read-only, for guests or even if logon.
        /// </summary>
        public static void SaveAllLocks(bool isDenyAccess, bool isEvenifLogon)
        {
            Sql("update tb_cloudcontrol set " + string.Join(", ", Locations.Select(n => string.Format("lock_{0} = 1, lock_{0}_on_logon = @p0, {0}_denyaccess = @p1, {0}_readonly = @p2", n))),
                isEvenifLogon ? 1 : 0, isDenyAccess ? 1 : 0, isDenyAccess ? 0 : 1);
        }

        static void ClientDatabase(string file, string sql)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var conn = new SQLiteConnection("Data Source=" + file))
            using (var cmd = new SQLiteCommand(sql, conn.OpenAndReturn())) cmd.ExecuteNonQuery();
        }

        public static void GoogleDriveRoot(string path)
        {
            ClientDatabase(clsGlobal.clsGlobal.g_AppData_LocalFolder + "/Google/Drive/user_default/sync_config.db",
                "create table if not exists data (entry_key text, data_value text); delete from data; insert into data values ('local_sync_root_path', '" + path + "')");
        }

        /// <summary>
        /// The settings of each cloud client, where its Path_ lookup reads them.
        /// </summary>
        public static void MakeClients()
        {
            string local = clsGlobal.clsGlobal.g_AppData_LocalFolder;
            GoogleDriveRoot(@"\\?\D:\GDrive\");
            Registry.CurrentUser.CreateSubKey(@"Software\Google\DriveFS\Share").SetValue("MountPoint", "G:");
            Directory.CreateDirectory(local + "/DropBox");
            File.WriteAllText(local + "/DropBox/Info.json", @"{""personal"": {""path"": ""C:\\Users\\me\\Dropbox""}, ""business"": {""root_path"": ""C:\\Users\\me\\Dropbox (Work)\\""}}");
            Registry.CurrentUser.CreateSubKey("Environment").SetValue("OneDriveConsumer", @"C:\Users\me\OneDrive\");
            ClientDatabase(local + "/Box Sync/item_status.db",
                @"create table item_status_configuration (name text, value text); insert into item_status_configuration values ('sync_root_sys_path', 'C:\Users\me\Box Sync')");
            string amazon = clsGlobal.clsGlobal.g_AppData_RoamingLowFolder + "/Amazon Cloud Drive";
            Directory.CreateDirectory(amazon);
            File.WriteAllText(amazon + "/amzn1.account.ABC-settings.json", @"{""SyncPath"": ""C:\\Users\\me\\Amazon Drive""}");
        }
    }
}
