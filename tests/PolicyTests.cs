/*
 * Tests of the locking rules that frmHideCloudMain builds into its clsItls policy list. Private
 * methods and the timer handler are called directly through H.Call with the form's own argument
 * order. Has looks for a rule by group, operation and one path among its "|"-separated Paths.
 * Group names carry the "[HideCloud]" prefix before the guest or master label, and the tests check
 * which group, operation and path each saved lock turns into.
 */
using System.IO;
using System.Linq;
using FolderProtect;
using Telerik.WinControls.UI;
using Xunit;
using Itls = clsItls.clsItls;

namespace HideCloud.Tests
{
    public class PolicyTests
    {
        /// <summary>
        /// Built the same way the form names its rule groups: the prefix followed by the clsItls
        /// label.
        /// </summary>
        static readonly string Guest = "[HideCloud]" + Itls.L_Guest, Master = "[HideCloud]" + Itls.L_Master;

        static bool Has(Itls.Policy[] rules, string group, uint operation, string path)
        {
            // Paths may join several paths with "|", so a path must equal one element, not just
            // appear inside one: "D:\Work" does not match "D:\Work\*".
            return rules.Any(r => r.Group == group && r.Operation == operation && r.Paths.Split('|').Contains(path));
        }

        [Fact]
        public void SavedLocks_PutEveryLocationsRulesIntoTheDriver_WithTheGuestGroupOnlyInGuestMode()
        {
            H.FreshProfile();
            H.SaveAllLocks(true, false);
            H.MakeClients();
            frmHideCloudMain form = H.Open(true);

            var rules = H.Rules(form);
            string profile = clsGlobal.clsGlobal.g_UserProfileFolder;
            // Each location's contents are locked as the folder plus "\*"; the target is passed as
            // the assertion message, so a failure names the missing path.
            foreach (string target in new[] { @"D:\GDrive\*", @"G:\*", @"C:\Users\me\Dropbox\*", @"C:\Users\me\Dropbox (Work)\*", @"C:\Users\me\OneDrive\*",
                @"C:\Users\me\Box Sync\*", profile + @"\Box\*", @"C:\Users\me\Amazon Drive\*",
                clsGlobal.clsGlobal.g_DesktopFolder + @"\*", clsGlobal.clsGlobal.g_MyDocumentFolder + @"\*", clsGlobal.clsGlobal.g_PicturesFolder + @"\*" })
                Assert.True(Has(rules, Guest, Itls.G_OperationOpenLock, target), target);
            // The folder itself gets a hide rule, and its parent C:\Users\me gets a rule that
            // denies renaming or deleting it.
            Assert.True(Has(rules, Guest, Itls.G_OperationHide, @"C:\Users\me\Dropbox (Work)"));
            Assert.True(Has(rules, Guest, Itls.G_OperationDenyFolderRenameDelete, @"C:\Users\me"));
            // Right after opening, every rule is in the list but disabled; after ChangeLogOnStatus
            // with 2, all of them are enabled.
            Assert.All(rules, r => Assert.False(r.Enabled));
            foreach (string cloud in new[] { "GoogleDrive", "GoogleFS", "DropBox", "OneDrive", "Box", "Amazon" })
                Assert.Equal("Installed", H.Get<RadLabel>(form, "lblInstall_" + cloud).Text);

            H.Call(form, "ChangeLogOnStatus", 2);
            Assert.All(H.Rules(form), r => Assert.True(r.Enabled));
            H.Close(form);
        }

        [Fact]
        public void LockingPolicyActual_DenyHidesRootsAndShortcuts_ReadOnlyOnlyGuardsTheParents()
        {
            H.FreshProfile();
            frmHideCloudMain form = H.Open(true);

            // The roots and their "\*" patterns are both joined by "|", followed by the separator,
            // the shortcut and three flags; true, false, false gives the guest deny rules checked
            // below.
            H.Call(form, "LockingPolicy_Actual", @"C:\Users\me\Drive|D:\Work", @"C:\Users\me\Drive\*|D:\Work\*", "|", @"C:\Desk\Drive.lnk", true, false, false);
            var rules = H.Rules(form);
            Assert.True(Has(rules, Guest, Itls.G_OperationOpenLock, @"D:\Work\*"));
            Assert.True(Has(rules, Guest, Itls.G_OperationHide, @"D:\Work"));
            Assert.True(Has(rules, Guest, Itls.G_OperationDenyFolderRenameDelete, @"C:\Users\me"));
            // The parent of a folder at a drive root is the bare drive, "D:", with no backslash.
            Assert.True(Has(rules, Guest, Itls.G_OperationDenyFolderRenameDelete, "D:"));
            Assert.True(Has(rules, Guest, Itls.G_OperationHide, @"C:\Desk\Drive.lnk"));
            // Every rule exempts the program's and the cloud clients' processes, one "name.exe*" each.
            Assert.All(rules, r => Assert.StartsWith(clsItls.clsItls.g_AFP_ExcludeProcess + "|googledrivesync.exe*|", r.Processes));
            // Every process entry ends with ".exe*" and holds ".exe" only once, so no name comes
            // out doubled, as in "x.exe.exe*".
            Assert.All(rules[0].Processes.Split('|'), p => Assert.True(p.EndsWith(".exe*") && p.IndexOf(".exe") == p.Length - 5, p));

            // Read-only even if logon: the master group, nothing hidden.
            H.Get<Itls>(form, "refItls").Policies.Clear();
            H.Call(form, "LockingPolicy_Actual", @"C:\Users\me\Drive", @"C:\Users\me\Drive\*", "|", @"C:\Desk\Drive.lnk", false, true, true);
            rules = H.Rules(form);
            // Exactly two rules, read-only on the contents and no rename or delete on the parent:
            // neither the root nor the shortcut is hidden.
            Assert.Equal(2, rules.Length);
            Assert.True(Has(rules, Master, Itls.G_OperationReadOnly, @"C:\Users\me\Drive\*"));
            Assert.True(Has(rules, Master, Itls.G_OperationDenyFolderRenameDelete, @"C:\Users\me"));
            H.Close(form);
        }

        [Fact]
        public void PeriodicCheck_ReappliesWhenACloudFolderAppearsOrMoves_KeepingTheOldOne()
        {
            H.FreshProfile();
            H.Sql("update tb_cloudcontrol set lock_googledrive = 1, googledrive_denyaccess = 1, googledrive_readonly = 0");
            frmHideCloudMain form = H.Open(true);
            // The lock is saved but no rule exists yet, because no Google Drive folder has been
            // found.
            Assert.Empty(H.Rules(form));
            Assert.True(H.Get<System.Windows.Forms.Timer>(form, "tmrCheckCloudFolder").Enabled);
            // Looking for the client's database does not create it.
            Assert.False(File.Exists(clsGlobal.clsGlobal.g_AppData_LocalFolder + "/Google/Drive/user_default/sync_config.db"));

            H.GoogleDriveRoot(@"D:\Old\");
            // The tick handler is called directly instead of waiting for the timer's interval.
            H.Call(form, "tmrCheckCloudFolder_Tick", null, System.EventArgs.Empty);
            Assert.True(Has(H.Rules(form), Guest, Itls.G_OperationOpenLock, @"D:\Old\*"));
            Assert.True(H.Get<bool>(form, "L_bInstallGoogleDrive"));

            // The new root comes with a \\?\ prefix and no trailing backslash; the rules use it
            // stripped, as "E:\New\*", and the rule for the old root stays.
            H.GoogleDriveRoot(@"\\?\E:\New");
            H.Call(form, "tmrCheckCloudFolder_Tick", null, System.EventArgs.Empty);
            var rules = H.Rules(form);
            Assert.True(Has(rules, Guest, Itls.G_OperationOpenLock, @"D:\Old\*") && Has(rules, Guest, Itls.G_OperationOpenLock, @"E:\New\*"));
            Assert.True(Has(rules, Guest, Itls.G_OperationHide, @"E:\New"));
            H.Close(form);
        }

        [Fact]
        public void CloudTrayIcon_IsHiddenWhileItsDenyLockIsActiveInThisMode()
        {
            H.FreshProfile();
            frmHideCloudMain form = H.Open(true);
            // isMaster, lock, deny access, even if logon
            Assert.True((bool)H.Call(form, "SetHideCloudTrayIcon", false, true, true, false));
            Assert.False((bool)H.Call(form, "SetHideCloudTrayIcon", true, true, true, false));
            Assert.True((bool)H.Call(form, "SetHideCloudTrayIcon", true, true, true, true));
            Assert.False((bool)H.Call(form, "SetHideCloudTrayIcon", false, true, false, true));
            Assert.False((bool)H.Call(form, "SetHideCloudTrayIcon", false, false, true, true));
            H.Close(form);
        }
    }
}
