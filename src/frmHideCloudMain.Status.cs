using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Telerik.WinControls.UI;

namespace FolderProtect
{
    public partial class frmHideCloudMain : Telerik.WinControls.UI.RadForm, IMyHideCloudCloseInterface
    {
        /// <summary>
        /// A client counts as installed when the settings that its Path_ lookup reads are there.
        /// </summary>
        private void IsInstalledCloudDrive()
        {
            string szLocal = clsGlobal.clsGlobal.g_AppData_LocalFolder;
            object szValue = null;

            L_bInstallGoogleDrive = File.Exists(szLocal + "\\Google\\Drive\\user_default\\sync_config.db");
            L_bInstallGoogleFS = refRegistry.MyRegistryGetValue(RegistryHive.CurrentUser, "Software\\Google\\DriveFS\\Share", "MountPoint", ref szValue, RegistryValueKind.String);
            L_bInstallDropBox = File.Exists(szLocal + "\\DropBox\\Info.json");
            L_bInstallOneDrive = refRegistry.MyRegistryGetValue(RegistryHive.CurrentUser, "Environment", "OneDriveConsumer", ref szValue, RegistryValueKind.String);
            try
            {
                L_bInstallOneDrive |= new clsGetKnownFolder.KnownFolders().GetPath(clsGetKnownFolder.KnownFolder.OneDrive).Length > 0;
            }
            catch (Exception) { }
            L_bInstallBox = File.Exists(szLocal + "\\Box Sync\\item_status.db") || Directory.Exists(clsGlobal.clsGlobal.g_UserProfileFolder + "\\Box");
            string szAmazon = clsGlobal.clsGlobal.g_AppData_RoamingLowFolder + "\\Amazon Cloud Drive";
            L_bInstallAmazon = Directory.Exists(szAmazon) && Directory.GetFiles(szAmazon, "amzn*.account.*-settings.json").Length > 0;
        }

        /// <summary>
        /// A row's "even if logon" box and its deny / read-only choice are enabled while its lock
        /// box is ticked. Both Google rows follow SetOptionControlStatus_LockGoogleDrive.
        /// </summary>
        private void SetOptionControlStatus(RadCheckBox chkLock, RadCheckBox chkEvenifLogon, RadRadioButton optDenyAccess, RadRadioButton optReadOnly)
        {
            chkEvenifLogon.Enabled = chkLock.Checked;
            optDenyAccess.Enabled = chkLock.Checked;
            optReadOnly.Enabled = chkLock.Checked;
        }

        private void SetOptionControlStatus_LockGoogleDrive()
        {
            SetOptionControlStatus(chkLockGoogleDrive, chkLockGoogleDriveEvenifLogon, optGoogleDriveDenyAccess, optGoogleDriveReadOnly);
            SetOptionControlStatus(chkLockGoogleFS, chkLockGoogleFSEvenifLogon, optGoogleFSDenyAccess, optGoogleFSReadOnly);
        }

        private void SetOptionControlStatus_LockDropBox()
        {
            SetOptionControlStatus(chkLockDropBox, chkLockDropBoxEvenifLogon, optDropBoxDenyAccess, optDropBoxReadOnly);
        }

        private void SetOptionControlStatus_LockOneDrive()
        {
            SetOptionControlStatus(chkLockOneDrive, chkLockOneDriveEvenifLogon, optOneDriveDenyAccess, optOneDriveReadOnly);
        }

        private void SetOptionControlStatus_LockBox()
        {
            SetOptionControlStatus(chkLockBox, chkLockBoxEvenifLogon, optBoxDenyAccess, optBoxReadOnly);
        }

        private void SetOptionControlStatus_LockAmazon()
        {
            SetOptionControlStatus(chkLockAmazon, chkLockAmazonEvenifLogon, optAmazonDenyAccess, optAmazonReadOnly);
        }

        private void SetOptionControlStatus_LockDesktop()
        {
            SetOptionControlStatus(chkLockDesktop, chkLockDesktopEvenifLogon, optDesktopDenyAccess, optDesktopReadOnly);
        }

        private void SetOptionControlStatus_LockDocuments()
        {
            SetOptionControlStatus(chkLockDocuments, chkLockDocumentsEvenifLogon, optDocumentsDenyAccess, optDocumentsReadOnly);
        }

        private void SetOptionControlStatus_LockPictures()
        {
            SetOptionControlStatus(chkLockPictures, chkLockPicturesEvenifLogon, optPicturesDenyAccess, optPicturesReadOnly);
        }

        private void SetIdleTimer(bool isUsingIdleTime, int iIdleMinutes)
        {
            tmrIdleTime.Enabled = isUsingIdleTime && iIdleMinutes > 0;
        }

        /// <summary>
        /// Hands the taskbar's notification toolbar and the toolbar of its overflow window to
        /// EnableForTrayIcons.
        /// </summary>
        private void SetVisibilityOfCloudTray()
        {
            IntPtr wndNotify = FindWindowEx(FindWindow("Shell_TrayWnd", null), IntPtr.Zero, "TrayNotifyWnd", null);
            EnableForTrayIcons(FindWindowEx(FindWindowEx(wndNotify, IntPtr.Zero, "SysPager", null), IntPtr.Zero, "ToolbarWindow32", null), false);
            EnableForTrayIcons(FindWindowEx(FindWindow("NotifyIconOverflowWindow", null), IntPtr.Zero, "ToolbarWindow32", null));
        }

        /// <summary>
        /// A client's tray icon is hidden while its lock is on with deny access and active in this
        /// mode: always in guest mode, and in master mode with "even if logon".
        /// </summary>
        private bool SetHideCloudTrayIcon(bool isMaster, bool isLock, bool isDenyAccess, bool isEvenifLogon)
        {
            return isLock && isDenyAccess && (!isMaster || isEvenifLogon);
        }

        /// <summary>
        /// Called on the pipe server's thread: tmrCloseMain closes the window on its own thread.
        /// </summary>
        public void CloseByRequest()
        {
            bCloseByUninstall = true;
        }

        /// <summary>
        /// Every close asks the quit question first, but a close asked for through the pipe
        /// (bCloseByUninstall); then FinalizeStep releases the drivers and the pipe.
        /// </summary>
        private void frmHideCloudMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bCloseByUninstall && !BeforeQuit())
            {
                e.Cancel = true;
                return;
            }

            FinalizeStep();
        }

        private void tmrCloseMain_Tick(object sender, EventArgs e)
        {
            if (!bCloseByUninstall) return;

            tmrCloseMain.Enabled = false;
            this.Close();
        }
    }
}
