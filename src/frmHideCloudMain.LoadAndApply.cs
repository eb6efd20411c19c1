/*
 * Loads stored settings from two SQLite tables into the form's controls and, when asked, copies
 * them into the in-memory cloudControl and mainOption buffers that the rest of the form reads.
 * OnLoad and the tray menu handlers switch between master and guest mode; the menu handlers first
 * require a logon or confirmation dialog, then call ChangeLogOnStatus. ChangeLogOnStatus sets the
 * global mode flag, reapplies every locking policy and switches the guest policy on or off. A
 * timer rebuilds L_szCurrentPolicy from the buffered cloud flags on each tick and calls
 * ApplyCloudLockingPolicy whenever the result differs from L_szAppliedPolicy.
 * ApplyCloudLockingPolicy pauses that timer, rebuilds and saves the division's policies, and
 * stores the applied string before starting the timer again.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Resources;
using System.Linq;
using System.ServiceProcess;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using itls = clsItls;
using cls = clsCommon;
using lang = clsLang;
using global = clsGlobal;
using sqlite = clsSQLite;
using logfile = clsLog;

namespace FolderProtect
{
    public partial class frmHideCloudMain : RadForm, IMyHideCloudCloseInterface
    {
        #region --> Read & Write data

        /// <summary>
        /// Copies the lock, lock-on-logon, deny-access and read-only flags of nine locations from
        /// tb_cloudcontrol into checkboxes and option buttons. When isUpdateBuffer is true, each
        /// control's state is also copied into the matching cloudControl property right after that
        /// control is set. The timer tick and policy code read cloudControl, not the controls.
        /// </summary>
        private void ReadDataToCloudControl(bool isUpdateBuffer)
        {
            // When IsConnectionDB reports false, the method returns before touching any control or
            // buffer, so both keep whatever they held before.
            if (this.refSQLite.IsConnectionDB(true) == false) return;

            // These defaults stand when tb_cloudcontrol has no row. Each location then starts
            // unlocked, with deny-access off and read-only on, because every _ReadOnly default is
            // 1.
            int iLockGoogleDrive = 0;
            int iLockGoogleDrive_OnLogon = 0;
            int iGoogleDrive_DenyAccess = 0;
            int iGoogleDrive_ReadOnly = 1;

            int iLockGoogleFS = 0;
            int iLockGoogleFS_OnLogon = 0;
            int iGoogleFS_DenyAccess = 0;
            int iGoogleFS_ReadOnly = 1;

            int iLockDropBox = 0;
            int iLockDropBox_OnLogon = 0;
            int iDropBox_DenyAccess = 0;
            int iDropBox_ReadOnly = 1;

            int iLockOneDrive = 0;
            int iLockOneDrive_OnLogon = 0;
            int iOneDrive_DenyAccess = 0;
            int iOneDrive_ReadOnly = 1;

            int iLockBox = 0;
            int iLockBox_OnLogon = 0;
            int iBox_DenyAccess = 0;
            int iBox_ReadOnly = 1;

            int iLockAmazon = 0;
            int iLockAmazon_OnLogon = 0;
            int iAmazon_DenyAccess = 0;
            int iAmazon_ReadOnly = 1;

            int iLockDesktop = 0;
            int iLockDesktop_OnLogon = 0;
            int iDesktop_DenyAccess = 0;
            int iDesktop_ReadOnly = 1;

            int iLockDocuments = 0;
            int iLockDocuments_OnLogon = 0;
            int iDocuments_DenyAccess = 0;
            int iDocuments_ReadOnly = 1;

            int iLockPictures = 0;
            int iLockPictures_OnLogon = 0;
            int iPictures_DenyAccess = 0;
            int iPictures_ReadOnly = 1;

            // The query has no WHERE clause, so it returns every row of tb_cloudcontrol. Each
            // (Int32) unboxing cast below needs its column to come back as a boxed Int32; a NULL
            // or any other stored type throws at that cast.
            using (SQLiteDataReader RS = (new SQLiteCommand(
                   "select lock_googledrive, lock_googledrive_on_logon, googledrive_denyaccess, googledrive_readonly, " +
                   "  lock_googlefs, lock_googlefs_on_logon, googlefs_denyaccess, googlefs_readonly, " +
                   "  lock_dropbox, lock_dropbox_on_logon, dropbox_denyaccess, dropbox_readonly, " +
                   "  lock_onedrive, lock_onedrive_on_logon, onedrive_denyaccess, onedrive_readonly, " +
                   "  lock_box, lock_box_on_logon, box_denyaccess, box_readonly, " +
                   "  lock_amazon, lock_amazon_on_logon, amazon_denyaccess, amazon_readonly, " +
                   "  lock_desktop, lock_desktop_on_logon, desktop_denyaccess, desktop_readonly, " +
                   "  lock_documents, lock_documents_on_logon, documents_denyaccess, documents_readonly, " +
                   "  lock_pictures, lock_pictures_on_logon, pictures_denyaccess, pictures_readonly " +
                   " from tb_cloudcontrol "
                   , sqlite.clsSQLite.sql_conn)).ExecuteReader())
            {
                // With several rows, each row overwrites the values of the previous one, so the
                // last row read wins. With no row, the loop body never runs.
                while (RS.Read())
                {
                    iLockGoogleDrive = (Int32)RS["lock_googledrive"];
                    iLockGoogleDrive_OnLogon = (Int32)RS["lock_googledrive_on_logon"];
                    iGoogleDrive_DenyAccess = (Int32)RS["googledrive_denyaccess"];
                    iGoogleDrive_ReadOnly = (Int32)RS["googledrive_readonly"];

                    iLockGoogleFS = (Int32)RS["lock_googlefs"];
                    iLockGoogleFS_OnLogon = (Int32)RS["lock_googlefs_on_logon"];
                    iGoogleFS_DenyAccess = (Int32)RS["googlefs_denyaccess"];
                    iGoogleFS_ReadOnly = (Int32)RS["googlefs_readonly"];

                    iLockDropBox = (Int32)RS["lock_dropbox"];
                    iLockDropBox_OnLogon = (Int32)RS["lock_dropbox_on_logon"];
                    iDropBox_DenyAccess = (Int32)RS["dropbox_denyaccess"];
                    iDropBox_ReadOnly = (Int32)RS["dropbox_readonly"];

                    iLockOneDrive = (Int32)RS["lock_onedrive"];
                    iLockOneDrive_OnLogon = (Int32)RS["lock_onedrive_on_logon"];
                    iOneDrive_DenyAccess = (Int32)RS["onedrive_denyaccess"];
                    iOneDrive_ReadOnly = (Int32)RS["onedrive_readonly"];

                    iLockBox = (Int32)RS["lock_box"];
                    iLockBox_OnLogon = (Int32)RS["lock_box_on_logon"];
                    iBox_DenyAccess = (Int32)RS["box_denyaccess"];
                    iBox_ReadOnly = (Int32)RS["box_readonly"];

                    iLockAmazon = (Int32)RS["lock_amazon"];
                    iLockAmazon_OnLogon = (Int32)RS["lock_amazon_on_logon"];
                    iAmazon_DenyAccess = (Int32)RS["amazon_denyaccess"];
                    iAmazon_ReadOnly = (Int32)RS["amazon_readonly"];

                    iLockDesktop = (Int32)RS["lock_desktop"];
                    iLockDesktop_OnLogon = (Int32)RS["lock_desktop_on_logon"];
                    iDesktop_DenyAccess = (Int32)RS["desktop_denyaccess"];
                    iDesktop_ReadOnly = (Int32)RS["desktop_readonly"];

                    iLockDocuments = (Int32)RS["lock_documents"];
                    iLockDocuments_OnLogon = (Int32)RS["lock_documents_on_logon"];
                    iDocuments_DenyAccess = (Int32)RS["documents_denyaccess"];
                    iDocuments_ReadOnly = (Int32)RS["documents_readonly"];

                    iLockPictures = (Int32)RS["lock_pictures"];
                    iLockPictures_OnLogon = (Int32)RS["lock_pictures_on_logon"];
                    iPictures_DenyAccess = (Int32)RS["pictures_denyaccess"];
                    iPictures_ReadOnly = (Int32)RS["pictures_readonly"];

                }
                RS.Close();
            }

            // Only the value 1 counts as set. For example, 0, 2 or -1 all leave the checkbox
            // unchecked.
            if (iLockGoogleDrive == 1)
            {
                this.chkLockGoogleDrive.Checked = true;
            }
            else
            {
                this.chkLockGoogleDrive.Checked = false;
            }

            // When isUpdateBuffer is false, only the form shows the stored values; cloudControl
            // keeps its old values, so the timer keeps working from them.
            if (isUpdateBuffer)
            {
                this.cloudControl.LockGoogleDrive = this.chkLockGoogleDrive.Checked;
            }

            // The on-logon flag is read and buffered on its own, independent of whether the main
            // lock flag is set.
            if (iLockGoogleDrive_OnLogon == 1)
            {
                this.chkLockGoogleDriveEvenifLogon.Checked = true;
            }
            else
            {
                this.chkLockGoogleDriveEvenifLogon.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockGoogleDriveEvenifLogon = this.chkLockGoogleDriveEvenifLogon.Checked;
            }

            // Deny-access and read-only are mapped separately from their own columns, so the form
            // can show both set, or neither.
            if (iGoogleDrive_DenyAccess == 1)
            {
                this.optGoogleDriveDenyAccess.IsChecked = true;
            }
            else
            {
                this.optGoogleDriveDenyAccess.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                // The buffer takes the control's IsChecked value just after it was assigned,
                // rather than the raw integer.
                this.cloudControl.GoogleDriveDenyAccess = this.optGoogleDriveDenyAccess.IsChecked;
            }

            if (iGoogleDrive_ReadOnly == 1)
            {
                this.optGoogleDriveReadOnly.IsChecked = true;
            }
            else
            {
                this.optGoogleDriveReadOnly.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.GoogleDriveReadOnly = this.optGoogleDriveReadOnly.IsChecked;
            }

            // The same four-step mapping repeats for Google FS and each later location: set the
            // control from the integer, then optionally copy it to the buffer.
            if (iLockGoogleFS == 1)
            {
                this.chkLockGoogleFS.Checked = true;
            }
            else
            {
                this.chkLockGoogleFS.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockGoogleFS = this.chkLockGoogleFS.Checked;
            }

            if (iLockGoogleFS_OnLogon == 1)
            {
                this.chkLockGoogleFSEvenifLogon.Checked = true;
            }
            else
            {
                this.chkLockGoogleFSEvenifLogon.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockGoogleFSEvenifLogon = this.chkLockGoogleFSEvenifLogon.Checked;
            }

            if (iGoogleFS_DenyAccess == 1)
            {
                this.optGoogleFSDenyAccess.IsChecked = true;
            }
            else
            {
                this.optGoogleFSDenyAccess.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.GoogleFSDenyAccess = this.optGoogleFSDenyAccess.IsChecked;
            }

            if (iGoogleFS_ReadOnly == 1)
            {
                this.optGoogleFSReadOnly.IsChecked = true;
            }
            else
            {
                this.optGoogleFSReadOnly.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.GoogleFSReadOnly = this.optGoogleFSReadOnly.IsChecked;
            }

            // DropBox flags follow the same rule: 1 checks the control, any other value clears it.
            if (iLockDropBox == 1)
            {
                this.chkLockDropBox.Checked = true;
            }
            else
            {
                this.chkLockDropBox.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockDropBox = this.chkLockDropBox.Checked;
            }

            if (iLockDropBox_OnLogon == 1)
            {
                this.chkLockDropBoxEvenifLogon.Checked = true;
            }
            else
            {
                this.chkLockDropBoxEvenifLogon.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockDropBoxEvenifLogon = this.chkLockDropBoxEvenifLogon.Checked;
            }

            if (iDropBox_DenyAccess == 1)
            {
                this.optDropBoxDenyAccess.IsChecked = true;
            }
            else
            {
                this.optDropBoxDenyAccess.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.DropBoxDenyAccess = this.optDropBoxDenyAccess.IsChecked;
            }

            if (iDropBox_ReadOnly == 1)
            {
                this.optDropBoxReadOnly.IsChecked = true;
            }
            else
            {
                this.optDropBoxReadOnly.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.DropBoxReadOnly = this.optDropBoxReadOnly.IsChecked;
            }

            // OneDrive flags, mapped in the same way.
            if (iLockOneDrive == 1)
            {
                this.chkLockOneDrive.Checked = true;
            }
            else
            {
                this.chkLockOneDrive.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockOneDrive = this.chkLockOneDrive.Checked;
            }

            if (iLockOneDrive_OnLogon == 1)
            {
                this.chkLockOneDriveEvenifLogon.Checked = true;
            }
            else
            {
                this.chkLockOneDriveEvenifLogon.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockOneDriveEvenifLogon = this.chkLockOneDriveEvenifLogon.Checked;
            }

            if (iOneDrive_DenyAccess == 1)
            {
                this.optOneDriveDenyAccess.IsChecked = true;
            }
            else
            {
                this.optOneDriveDenyAccess.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.OneDriveDenyAccess = this.optOneDriveDenyAccess.IsChecked;
            }

            if (iOneDrive_ReadOnly == 1)
            {
                this.optOneDriveReadOnly.IsChecked = true;
            }
            else
            {
                this.optOneDriveReadOnly.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.OneDriveReadOnly = this.optOneDriveReadOnly.IsChecked;
            }

            // Box flags. The timer later turns these into two path checks, BoxSync and BoxDrive,
            // while the table has a single set of columns.
            if (iLockBox == 1)
            {
                this.chkLockBox.Checked = true;
            }
            else
            {
                this.chkLockBox.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockBox = this.chkLockBox.Checked;
            }

            if (iLockBox_OnLogon == 1)
            {
                this.chkLockBoxEvenifLogon.Checked = true;
            }
            else
            {
                this.chkLockBoxEvenifLogon.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockBoxEvenifLogon = this.chkLockBoxEvenifLogon.Checked;
            }

            if (iBox_DenyAccess == 1)
            {
                this.optBoxDenyAccess.IsChecked = true;
            }
            else
            {
                this.optBoxDenyAccess.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.BoxDenyAccess = this.optBoxDenyAccess.IsChecked;
            }

            if (iBox_ReadOnly == 1)
            {
                this.optBoxReadOnly.IsChecked = true;
            }
            else
            {
                this.optBoxReadOnly.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.BoxReadOnly = this.optBoxReadOnly.IsChecked;
            }

            // Amazon flags, mapped in the same way.
            if (iLockAmazon == 1)
            {
                this.chkLockAmazon.Checked = true;
            }
            else
            {
                this.chkLockAmazon.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockAmazon = this.chkLockAmazon.Checked;
            }

            if (iLockAmazon_OnLogon == 1)
            {
                this.chkLockAmazonEvenifLogon.Checked = true;
            }
            else
            {
                this.chkLockAmazonEvenifLogon.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockAmazonEvenifLogon = this.chkLockAmazonEvenifLogon.Checked;
            }

            if (iAmazon_DenyAccess == 1)
            {
                this.optAmazonDenyAccess.IsChecked = true;
            }
            else
            {
                this.optAmazonDenyAccess.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.AmazonDenyAccess = this.optAmazonDenyAccess.IsChecked;
            }

            if (iAmazon_ReadOnly == 1)
            {
                this.optAmazonReadOnly.IsChecked = true;
            }
            else
            {
                this.optAmazonReadOnly.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.AmazonReadOnly = this.optAmazonReadOnly.IsChecked;
            }

            // Desktop, Documents and Pictures are buffered like the cloud services, but the timer
            // tick below does not check them. They reach policy only through
            // ApplyCloudLockingPolicy.
            if (iLockDesktop == 1)
            {
                this.chkLockDesktop.Checked = true;
            }
            else
            {
                this.chkLockDesktop.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockDesktop = this.chkLockDesktop.Checked;
            }

            if (iLockDesktop_OnLogon == 1)
            {
                this.chkLockDesktopEvenifLogon.Checked = true;
            }
            else
            {
                this.chkLockDesktopEvenifLogon.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockDesktopEvenifLogon = this.chkLockDesktopEvenifLogon.Checked;
            }

            if (iDesktop_DenyAccess == 1)
            {
                this.optDesktopDenyAccess.IsChecked = true;
            }
            else
            {
                this.optDesktopDenyAccess.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.DesktopDenyAccess = this.optDesktopDenyAccess.IsChecked;
            }

            if (iDesktop_ReadOnly == 1)
            {
                this.optDesktopReadOnly.IsChecked = true;
            }
            else
            {
                this.optDesktopReadOnly.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.DesktopReadOnly = this.optDesktopReadOnly.IsChecked;
            }

            // Documents flags, mapped in the same way as Desktop.
            if (iLockDocuments == 1)
            {
                this.chkLockDocuments.Checked = true;
            }
            else
            {
                this.chkLockDocuments.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockDocuments = this.chkLockDocuments.Checked;
            }

            if (iLockDocuments_OnLogon == 1)
            {
                this.chkLockDocumentsEvenifLogon.Checked = true;
            }
            else
            {
                this.chkLockDocumentsEvenifLogon.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockDocumentsEvenifLogon = this.chkLockDocumentsEvenifLogon.Checked;
            }

            if (iDocuments_DenyAccess == 1)
            {
                this.optDocumentsDenyAccess.IsChecked = true;
            }
            else
            {
                this.optDocumentsDenyAccess.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.DocumentsDenyAccess = this.optDocumentsDenyAccess.IsChecked;
            }

            if (iDocuments_ReadOnly == 1)
            {
                this.optDocumentsReadOnly.IsChecked = true;
            }
            else
            {
                this.optDocumentsReadOnly.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.DocumentsReadOnly = this.optDocumentsReadOnly.IsChecked;
            }

            // Pictures flags, the last of the nine locations read from the single tb_cloudcontrol
            // row.
            if (iLockPictures == 1)
            {
                this.chkLockPictures.Checked = true;
            }
            else
            {
                this.chkLockPictures.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockPictures = this.chkLockPictures.Checked;
            }

            if (iLockPictures_OnLogon == 1)
            {
                this.chkLockPicturesEvenifLogon.Checked = true;
            }
            else
            {
                this.chkLockPicturesEvenifLogon.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.LockPicturesEvenifLogon = this.chkLockPicturesEvenifLogon.Checked;
            }

            if (iPictures_DenyAccess == 1)
            {
                this.optPicturesDenyAccess.IsChecked = true;
            }
            else
            {
                this.optPicturesDenyAccess.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.PicturesDenyAccess = this.optPicturesDenyAccess.IsChecked;
            }

            if (iPictures_ReadOnly == 1)
            {
                this.optPicturesReadOnly.IsChecked = true;
            }
            else
            {
                this.optPicturesReadOnly.IsChecked = false;
            }

            if (isUpdateBuffer)
            {
                this.cloudControl.PicturesReadOnly = this.optPicturesReadOnly.IsChecked;
            }
        }

        /// <summary>
        /// Copies the general options from tb_option into their controls: autorun, idle-time lock
        /// and hotkey. When isUpdateBuffer is true, it also copies them into mainOption and applies
        /// the autorun and idle-timer settings at once. The enabling of the dependent controls runs
        /// in both modes.
        /// </summary>
        private void ReadDataToOptionControl(bool isUpdateBuffer)
        {
            // Returns without changing the form or mainOption when the database connection check
            // fails.
            if (this.refSQLite.IsConnectionDB(true) == false) return;

            Int32 iAutoRun = 0;
            Int32 iUsingIdleTime = 0;
            Int32 iIdleTime = 0;
            Int32 iUsingHotKey = 0;
            Int32 iCtrl = 0;
            Int32 iAlt = 0;
            Int32 iShift = 0;
            // The default hotkey index is the distance from Keys.A to Keys.S, 83 - 65 = 18. It is
            // used as a combo index, not as a key code.
            Int32 iHotKey = Keys.S - Keys.A;

            // As with tb_cloudcontrol, every row is read and the last one wins. With no row, the
            // defaults above apply. Each cast needs an Int32 column value.
            using (SQLiteDataReader RS = (new SQLiteCommand(
                   "select autorun, usingidletime, idletime, " +
                   "  usinghotkey, ctrl, alt, shift, hotkey " +
                   " from tb_option "
                   , sqlite.clsSQLite.sql_conn)).ExecuteReader())
            {
                while (RS.Read())
                {
                    iAutoRun = (Int32)RS["autorun"];
                    iUsingIdleTime = (Int32)RS["usingidletime"];
                    iIdleTime = (Int32)RS["idletime"];
                    iUsingHotKey = (Int32)RS["usinghotkey"];
                    iCtrl = (Int32)RS["ctrl"];
                    iAlt = (Int32)RS["alt"];
                    iShift = (Int32)RS["shift"];
                    iHotKey = (Int32)RS["hotkey"];
                }
                RS.Close();
            }

            // Only 1 turns autorun on; any other stored value turns it off.
            if (iAutoRun == 1)
            {
                this.chkAutoRun.Checked = true;
            }
            else
            {
                this.chkAutoRun.Checked = false;
            }

            if (isUpdateBuffer)
            {
                this.mainOption.bAutoRun = this.chkAutoRun.Checked;
                // AutoRunInstall runs on every buffered load, whether autorun is on or off, so the
                // registration follows the stored value. The program path is built from the
                // startup folder plus g_StartupProcessName.
                this.refCommon.AutoRunInstall(this.mainOption.bAutoRun
                    , global.clsGlobal.g_ProductName
                    , Application.StartupPath + @"\" + global.clsGlobal.g_StartupProcessName);
            }

            if (iUsingIdleTime == 1)
            {
                this.chkUsingIdleTime.Checked = true;
            }
            else
            {
                this.chkUsingIdleTime.Checked = false;
            }

            // A stored idle time of zero or less, including the 0 default when the table is empty,
            // becomes 10. For example, 0 gives 10 and 15 stays 15.
            if (iIdleTime > 0)
            {
                this.intIdleTime.Value = iIdleTime;
            }
            else
            {
                this.intIdleTime.Value = 10;
            }

            if (isUpdateBuffer)
            {
                this.mainOption.bUsingIdleTime = this.chkUsingIdleTime.Checked;
                // The buffer reads the spin control rather than iIdleTime, so the fallback of 10
                // also reaches mainOption and SetIdleTimer.
                this.mainOption.iIdleTime = (Int32)this.intIdleTime.Value;

                SetIdleTimer(this.mainOption.bUsingIdleTime, this.mainOption.iIdleTime);
            }

            if (iUsingHotKey == 1)
            {
                this.chkUsingHotKey.Checked = true;
            }
            else
            {
                this.chkUsingHotKey.Checked = false;
            }

            // The Ctrl, Alt and Shift modifiers are stored as separate 0/1 columns. Each uses the
            // same rule: 1 means checked.
            if (iCtrl == 1)
            {
                this.chkCtrl.Checked = true;
            }
            else
            {
                this.chkCtrl.Checked = false;
            }

            if (iAlt == 1)
            {
                this.chkAlt.Checked = true;
            }
            else
            {
                this.chkAlt.Checked = false;
            }

            if (iShift == 1)
            {
                this.chkShift.Checked = true;
            }
            else
            {
                this.chkShift.Checked = false;
            }

            // The hotkey is stored as a combo index, so the saved value only keeps its meaning
            // while the combo's item list stays in the same order.
            this.cboHotKey.SelectedIndex = iHotKey;

            if (isUpdateBuffer)
            {
                // The hotkey fields are only buffered here; this method does not register the
                // hotkey.
                this.mainOption.bHotKey = this.chkUsingHotKey.Checked;
                this.mainOption.bHotKey_Ctrl = this.chkCtrl.Checked;
                this.mainOption.bHotKey_Alt = this.chkAlt.Checked;
                this.mainOption.bHotKey_Shift = this.chkShift.Checked;
                this.mainOption.HotKey_Index = this.cboHotKey.SelectedIndex;
            }

            // The enabled state of the dependent controls is set from the checkboxes on every
            // call, so after a display-only reload the form still matches what it shows.
            this.refCommon.EnableDisableControlOfHotKey(this.chkUsingHotKey
                , this.chkCtrl, this.chkAlt, this.chkShift, this.cboHotKey);

            this.refCommon.EnableDisableControlOfCheckBoxPlusOneControl(this.chkUsingIdleTime
                , this.intIdleTime);
        }

        #endregion

        #region --> Load & Save Form

        /// <summary>
        /// Sets master or guest mode from g_IsMaster before base.OnLoad raises the Load event, so
        /// any Load handler runs with policies already applied for that mode.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // log

            if (global.clsGlobal.g_IsMaster == false)
            {
                // In guest mode, the form applies guest policies, drops its taskbar button and
                // calls RestoreWindow(false).
                this.refLog.WriteLogFile("Exec Application with guest mode", logfile.main.LogType.Information);
                ChangeLogOnStatus(ApplyPolicyType.GuestMode);
                this.ShowInTaskbar = false;
                RestoreWindow(false);
            }
            else
            {
                // In master mode, the window is left as it is and only the policies and the guest
                // toggle are applied.
                this.refLog.WriteLogFile("Exec Application with master mode", logfile.main.LogType.Information);
                ChangeLogOnStatus(ApplyPolicyType.MasterMode);
            }

            base.OnLoad(e);
        }
        //==============================================================
        private void mnuExit_Click(object Sender, EventArgs e)
        {
            // bIsMenuWaiting stays true while the modal logon dialog is open. It is reset on both
            // the cancel path and after Close.
            this.bIsMenuWaiting = true;

            frmLogon frmLogon = new frmLogon(lang.clsLang.msg_exit);

            DialogResult dialogResult = frmLogon.ShowDialog();

            // Any result other than OK, such as the user cancelling the dialog, leaves the
            // application running.
            if (dialogResult != DialogResult.OK)
            {
                this.bIsMenuWaiting = false;
                return;
            }

            // Close is only reached after a successful logon dialog, so exiting requires the logon
            // check.
            this.Close();

            this.bIsMenuWaiting = false;
        }

        private void mnuLogOff_Click(object Sender, EventArgs e)
        {
            // This one menu item works both ways: in guest mode it logs on, and in master mode it
            // logs off.
            this.bIsMenuWaiting = true;

            if (global.clsGlobal.g_IsMaster == false)
            {
                // In guest mode, a successful logon dialog restores the window and switches to
                // master. If the dialog is not OK, nothing changes.
                frmLogon frmLogon = new frmLogon(lang.clsLang.msg_logon);

                DialogResult dialogResult = frmLogon.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    // The window is restored before ChangeLogOnStatus, which then reapplies every
                    // policy behind a wait form.
                    RestoreWindow(true);
                    ChangeLogOnStatus(ApplyPolicyType.MasterMode);
                }
            }
            else
            {
                string szMessage = lang.clsLang.msg_status_logoff;

                // In master mode, a Yes answer to the confirmation drops to guest mode. No
                // password is asked for this direction.
                DialogResult dialogResult = this.refCommon.ShowMyMessageBox(
                    this, szMessage, MessageBoxButtons.YesNo, cls.main.MessageType.Notify);

                if (dialogResult == DialogResult.Yes)
                {
                    // RestoreWindow gets false here, as in OnLoad's guest path, before the guest
                    // policies are applied.
                    RestoreWindow(false);
                    ChangeLogOnStatus(ApplyPolicyType.GuestMode);
                }
            }

            this.bIsMenuWaiting = false;
        }

        private void mnuViewConsole_Click(object Sender, EventArgs e)
        {
            // The console is shown only after a successful logon dialog, even in master mode.
            this.bIsMenuWaiting = true;

            frmLogon frmLogon = new frmLogon(lang.clsLang.msg_tray_viewconsole);

            DialogResult dialogResult = frmLogon.ShowDialog();

            // The flag is cleared as soon as the dialog closes, before the result is checked, so
            // both paths below see it as false.
            this.bIsMenuWaiting = false;

            if (dialogResult != DialogResult.OK)
            {
                return;
            }

            RestoreWindow(true);
        }

        /// <summary>
        /// Switches the program between master and guest mode and reapplies policies to match.
        /// ApplyPolicyType.None, and any other value, changes nothing.
        /// </summary>
        private void ChangeLogOnStatus(ApplyPolicyType dwStatus)
        {
            switch (dwStatus)
            {
                case ApplyPolicyType.MasterMode:
                    // g_IsMaster must be set before ApplyAllPolicies, because
                    // ApplyCloudLockingPolicy reads it to choose how to set the guest policy.
                    global.clsGlobal.g_IsMaster = true;

                    // After the full reapply, the guest policy is set again explicitly: false in
                    // master mode.
                    ApplyAllPolicies();

                    // ax-folderprotect
                    this.refItls.EnableDisablePolicy(this.G_AFP_Handle, this.L_Division + itls.clsItls.L_Guest, false);

                    this.refLog.WriteLogFile("Change to logon mode to Master", logfile.main.LogType.Information);

                    break;
                case ApplyPolicyType.GuestMode:
                    // Guest mode follows the same order: set the flag, reapply, then turn the
                    // guest policy on with true.
                    global.clsGlobal.g_IsMaster = false;

                    ApplyAllPolicies();

                    // ax-folderprotect
                    this.refItls.EnableDisablePolicy(this.G_AFP_Handle, this.L_Division + itls.clsItls.L_Guest, true);

                    this.refLog.WriteLogFile("Change to logon mode to Guest", logfile.main.LogType.Information);

                    break;
                default:
                // None and any unlisted value fall through to a no-op, leaving g_IsMaster and all
                // policies unchanged.
                case ApplyPolicyType.None:
                    break;
            }
        }

        //==============================================================

        private void frmHideCloudMain_Load(object sender, EventArgs e)
        {
            // The pipe server is started first, before the splash wait below.
            this.refPipeServer.PipeServerStart();

            // Apply and Cancel start disabled on every load.
            this.cmdEDApply.Enabled = false;
            this.cmdEDCancel.Enabled = false;

            // The splash runs on its own thread (ShowSplash): it is closed there once its window
            // exists.
            if (global.clsGlobal.g_IsMaster)
            {
                // Polls every 10 ms until the splash thread has created the form and its window
                // handle. Calling Invoke on a form without a handle would fail.
                while (global.clsGlobal.SplashForm == null || !global.clsGlobal.SplashForm.IsHandleCreated)
                    System.Threading.Thread.Sleep(10);
                // Invoke runs Close on the splash form's own thread and blocks until it returns.
                // Clearing SplashForm afterwards stops later code from reaching the closed form.
                global.clsGlobal.SplashForm.Invoke(new Action(global.clsGlobal.SplashForm.Close));
                global.clsGlobal.SplashForm = null;
            }

            // bFormLoaded is set last, after the splash is gone, so anything that checks it sees
            // the form as fully loaded.
            this.bFormLoaded = true;
        }

        #endregion

        #region --> Tray Event & TimerEvent

        /// <summary>
        /// Shows a wait form while every policy is rebuilt. ApplyCloudLockingPolicy runs
        /// synchronously on this thread, and the wait form is disposed when it returns.
        /// </summary>
        private void ApplyAllPolicies()
        {
            WaitForms.WaitForm frmWaitForm = new WaitForms.WaitForm();

            // The form itself is passed as owner.
            frmWaitForm.Show(this, null);

            ApplyCloudLockingPolicy();
            
            frmWaitForm.Dispose();
        }

        /// <summary>
        /// On each tick, rebuilds L_szCurrentPolicy from the buffered cloud flags and reapplies all
        /// policies if it no longer matches L_szAppliedPolicy. The tray visibility and
        /// installed-drive checks then run on every tick, whether or not anything changed.
        /// </summary>
        private void tmrCheckCloudFolder_Tick(object sender, EventArgs e)
        {
            // These two strings are scratch space for the Path_ helpers and are discarded when the
            // tick ends.
            string szMainFolder = "";
            string szTargetFolder = "";

            // Reset so that only the paths added during this tick are compared below.
            this.L_szCurrentPolicy = "";

            // A location is only checked when its lock is on and at least one of deny-access or
            // read-only is set. A lock with neither mode adds nothing.
            if (this.cloudControl.LockGoogleDrive)
            {
                if( this.cloudControl.GoogleDriveDenyAccess
                    || this.cloudControl.GoogleDriveReadOnly  )
                {
                    // Each Path_ call overwrites the two folder strings; what this tick keeps is
                    // the target list that each call adds to L_szCurrentPolicy.
                    Path_GoogleDrive(
                        ref szMainFolder, ref szTargetFolder);
                }
            }

            // Same rule for Google FS.
            if (this.cloudControl.LockGoogleFS)
            {
                if( this.cloudControl.GoogleFSDenyAccess
                    || this.cloudControl.GoogleFSReadOnly )
                {
                    Path_GoogleFS(
                        ref szMainFolder, ref szTargetFolder);
                }
            }

            // Same rule for DropBox.
            if (this.cloudControl.LockDropBox)
            {
                if( this.cloudControl.DropBoxDenyAccess
                    || this.cloudControl.DropBoxReadOnly )
                {
                    Path_DropBox(
                        ref szMainFolder, ref szTargetFolder);
                }
            }

            // Same rule for OneDrive.
            if (this.cloudControl.LockOneDrive)
            {
                if( this.cloudControl.OneDriveDenyAccess
                    || this.cloudControl.OneDriveReadOnly )
                {
                    Path_OneDrive(
                        ref szMainFolder, ref szTargetFolder);
                }
            }

            // Box has two client layouts, so both helpers run, in the same order as
            // LockingPolicy_BoxSync and LockingPolicy_BoxDrive.
            if (this.cloudControl.LockBox)
            {
                if( this.cloudControl.BoxDenyAccess
                    || this.cloudControl.BoxReadOnly )
                {
                    // BoxSync is checked first.
                    Path_BoxSync(
                        ref szMainFolder, ref szTargetFolder);

                    // BoxDrive follows with the same two strings.
                    Path_BoxDrive(
                        ref szMainFolder, ref szTargetFolder);
                }
            }

            // Amazon is the last location checked; Desktop, Documents and Pictures are not
            // rechecked here.
            if (this.cloudControl.LockAmazon)
            {
                if( this.cloudControl.AmazonDenyAccess
                    || this.cloudControl.AmazonReadOnly )
                {
                    // Amazon paths, checked in the same order as in ApplyCloudLockingPolicy.
                    Path_Amazon(
                        ref szMainFolder, ref szTargetFolder);
                }
            }
            
            // check difference between applied policy
            // if diffrent, re-apply cloud locking policy
            if (this.L_szCurrentPolicy != this.L_szAppliedPolicy)
            {
                // The comparison is plain string inequality, so any difference in content or in
                // the order of appended parts triggers a full reapply. The calls above follow the
                // same order as the cloud calls in ApplyCloudLockingPolicy.
                this.refLog.WriteLogFile("Cloud Policy is changed. so appliy policy again", logfile.main.LogType.Warning);
                // Both the old and new strings are logged as warnings for comparison.
                this.refLog.WriteLogFile(string.Format("Current applied Policy [{0}]", this.L_szAppliedPolicy), logfile.main.LogType.Warning);
                this.refLog.WriteLogFile(string.Format("Changed [{0}]", this.L_szCurrentPolicy), logfile.main.LogType.Warning);

                // This reapply resets L_szCurrentPolicy itself and ends by storing it as
                // L_szAppliedPolicy, so an unchanged setup compares equal on the next tick.
                ApplyCloudLockingPolicy();
            }
            
            // Runs on every tick, even when no reapply happened.
            SetVisibilityOfCloudTray();

            // Also runs on every tick, after the tray update.
            IsInstalledCloudDrive();
        }

        #endregion

        //==================================================================

        #region --> ApplyCloudLockingPolicy

        private void ApplyCloudLockingPolicy()
        {
            //++++++++++++++++++++++
            this.tmrCheckCloudFolder.Enabled = false;
            //++++++++++++++++++++++

            // get current policy
            this.L_szCurrentPolicy = "";

            //++++++++++++++++++++++
            this.refItls.ReleasePolicy(this.G_AFP_Handle, this.L_Division);
            //++++++++++++++++++++++

            LockingPolicy_GoogleDrive();

            // The LockingPolicy_ calls run with the check timer off, after the division's policies
            // were released and after L_szCurrentPolicy was cleared, so each rebuilds its part
            // from scratch. Google Drive comes first, then Google FS here.
            LockingPolicy_GoogleFS();

            // DropBox policy.
            LockingPolicy_DropBox();

            // OneDrive policy.
            LockingPolicy_OneDrive();

            // Box is handled by two calls, BoxSync then BoxDrive, matching the two Path_ checks in
            // the timer tick.
            LockingPolicy_BoxSync();

            // BoxDrive follows BoxSync.
            LockingPolicy_BoxDrive();

            // Amazon is the last cloud service, matching the end of the timer's check list.
            LockingPolicy_Amazon();

            // The local folders come after all cloud services and are applied on every rebuild,
            // whatever the timer checks.
            LockingPolicy_Desktop();

            // Documents policy.
            LockingPolicy_Documents();

            // Pictures is the last policy before the result is saved to the registry.
            LockingPolicy_Pictures();

            //++++++++++++++++++++++
            this.refItls.SaveToRegistry(this.G_AFP_Handle);
            //++++++++++++++++++++++

            // ax-folderprotect
            if (global.clsGlobal.g_IsMaster)
            {
                // In master mode, the guest policy is switched off (false) after every rebuild.
                this.refItls.EnableDisablePolicy(
                    this.G_AFP_Handle, this.L_Division + itls.clsItls.L_Guest, false);
            }
            else
            {
                // In guest mode, the guest policy is switched on (true) again, since the rebuild
                // above started from released policies.
                this.refItls.EnableDisablePolicy(
                    this.G_AFP_Handle, this.L_Division + itls.clsItls.L_Guest, true);
            }

            // tray
            SetVisibilityOfCloudTray();

            // refresh
            cls.main.SHChangeNotify(
                cls.main.HChangeNotifyEventID.SHCNE_ASSOCCHANGED
                , cls.main.HChangeNotifyFlags.SHCNF_FLUSH, IntPtr.Zero, IntPtr.Zero);

            // Recorded only after every LockingPolicy_ call has run, so the timer compares against
            // the full string built by this rebuild.
            this.L_szAppliedPolicy = this.L_szCurrentPolicy;

            //++++++++++++++++++++++
            this.tmrCheckCloudFolder.Enabled = true;
            //++++++++++++++++++++++
        }

        #endregion
    }
}
