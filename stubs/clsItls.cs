// Stand-in for the folder-protection driver and its control library ("ltis dll"): the rules
// live in a table here, and SaveToRegistry writes them to HKCU\Software\ltis\FolderProtect
// (value "Policies", one line per rule: group|enabled|operation|paths|exceptions|users|processes).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace clsItls
{
    public class clsItls
    {
        public const UInt32 G_OperationOpenLock = 0x01;
        public const UInt32 G_OperationReadOnly = 0x02;
        public const UInt32 G_OperationHide = 0x04;
        public const UInt32 G_OperationDenyFolderRenameDelete = 0x08;

        public static string L_Master = "_Master";
        public static string L_Guest = "_Guest";

        public static string g_AFP_Password = "AFP-HideCloud";
        public static string g_ATE_Password = "ATE-HideCloud";
        public static string g_AFP_ExcludeProcess = "HideCloud.exe*";

        public class Policy
        {
            public string Group;
            public bool Enabled = true;
            public UInt32 Operation;
            public string Paths;
            public string FileExc;
            public string Users;
            public string Processes;
        }

        public readonly List<Policy> Policies = new List<Policy>();
        readonly HashSet<int> openHandles = new HashSet<int>();

        public int InitializeDriver() { openHandles.Add(1); return 1; }

        public int InitializeDriver_Encrypt() { openHandles.Add(2); return 2; }

        public bool ChangeDriverPassword(int handle, string password) { return openHandles.Contains(handle) && password.Length > 0; }

        public bool ChangeDriverPassword_Encrypt(int handle, string password) { return ChangeDriverPassword(handle, password); }

        public void TerminateDriver(int handle) { openHandles.Remove(handle); }

        /// <summary>
        /// szGroupAndPaths is the group id, then the paths, joined by "|". Returns the number of
        /// paths, or -1 when the handle is not open or no path is given.
        /// </summary>
        public int AddPolicy(int handle, UInt32 operation, string szGroupAndPaths, string szFileExc, string szUsers, string szProcesses, int priority, bool isEnable)
        {
            int split = szGroupAndPaths.IndexOf('|');
            if (!openHandles.Contains(handle) || split < 0) return -1;
            string paths = szGroupAndPaths.Substring(split + 1);
            if (paths.Trim('|').Length == 0) return -1;
            Policies.Add(new Policy { Group = szGroupAndPaths.Substring(0, split), Enabled = isEnable, Operation = operation, Paths = paths, FileExc = szFileExc, Users = szUsers, Processes = szProcesses });
            return paths.Split('|').Length;
        }

        /// <summary>
        /// Removes every rule whose group starts with the given division.
        /// </summary>
        public void ReleasePolicy(int handle, string szDivision)
        {
            if (openHandles.Contains(handle)) Policies.RemoveAll(p => p.Group.StartsWith(szDivision, StringComparison.Ordinal));
        }

        public void EnableDisablePolicy(int handle, string szGroup, bool isEnable)
        {
            if (!openHandles.Contains(handle)) return;
            foreach (Policy p in Policies.Where(p => p.Group == szGroup)) p.Enabled = isEnable;
        }

        public void SaveToRegistry(int handle)
        {
            if (!openHandles.Contains(handle)) return;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\ltis\FolderProtect"))
            {
                key.SetValue("Policies", Policies.Select(p => string.Join("|", p.Group, p.Enabled ? 1 : 0, p.Operation, p.Paths, p.FileExc, p.Users, p.Processes)).ToArray(), RegistryValueKind.MultiString);
            }
        }
    }
}
