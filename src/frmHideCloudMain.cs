/*
 * Defines the main settings window, a Telerik form that also implements
 * IMyHideCloudCloseInterface, for locking cloud-sync folders and local folders such as Desktop,
 * Documents and Pictures. The constructor first starts a second thread that may show a splash form
 * on its own message loop. It then runs the setup helpers in a fixed order: designer controls,
 * step setup, language text, cloud-client detection followed by the text that depends on it,
 * license text, toolbar frame and images. Each provider's previous folder paths and install flags
 * are kept in instance fields. Native declarations cover idle-input lookup, window and process
 * lookup, cross-process memory and SendMessage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Drawing;
using Telerik.WinControls.UI;
using Microsoft.VisualBasic;
using WaitForms;

namespace FolderProtect
{
    public partial class frmHideCloudMain : Telerik.WinControls.UI.RadForm, IMyHideCloudCloseInterface
    {
        /// <summary>
        /// Fills the LASTINPUTINFO passed by ref with the tick count of the last keyboard or mouse
        /// input. Win32 requires the struct's size field to be set before the call.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// Allocates memory inside another process. A pointer into this process means nothing to a
        /// window owned by another process, so a buffer there is needed. The read, write and free
        /// declarations below work on the same remote block.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, ExactSpelling = true)]
        static extern IntPtr VirtualAllocEx(IntPtr hProcess, IntPtr lpAddress, IntPtr dwSize, AllocationTypes flAllocationType, MemoryProtectionTypes flProtect);

        /// <summary>
        /// Gives the id of the process that owns a window. OpenProcess needs that id to get a
        /// handle to the process.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowThreadProcessId(IntPtr hwnd, out int lpdwProcessId);

        /// <summary>
        /// The returned handle stays open until it is passed to CloseHandle.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern IntPtr OpenProcess(ProcessAccess dwDesiredAccess, [MarshalAs(UnmanagedType.Bool)] bool bInheritHandle, int dwProcessId);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool CloseHandle(IntPtr hHandle);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        /// <summary>
        /// Copies bytes from the remote process into a local buffer. The sizes are IntPtr so they
        /// match SIZE_T on both 32-bit and 64-bit builds.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, IntPtr lpBuffer, IntPtr nSize, out int lpNumberOfBytesRead);

        /// <summary>
        /// Takes TBBUTTONINFO by ref, so the struct is marshalled straight into the remote buffer
        /// without a separate copy step.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool WriteProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, ref TBBUTTONINFO lpBuffer, IntPtr nSize, out int lpNumberOfBytesWritten);

        /// <summary>
        /// Releases a block obtained from VirtualAllocEx. If it is skipped, the block stays
        /// allocated in the other process.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool VirtualFreeEx(IntPtr hProcess, IntPtr lpAddress, IntPtr dwSize, MemoryFreeTypes dwFreeType);

        /// <summary>
        /// The three SendMessage overloads differ only in their parameter types. C# picks one from
        /// the argument types, so passing an int instead of an IntPtr for wParam selects a
        /// different declaration.
        /// </summary>
        [DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto) ] 
        private static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam); 

        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)] 
        private static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, int wParam, IntPtr lParam);

        /// <summary>
        /// This overload reads the LRESULT as a bool, so any nonzero result comes back as true.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SendMessage(IntPtr hwnd, UInt32 wMsg, int wParam, int lParam);

        /// <summary>
        /// These helper objects are created once per form instance, by field initializers that run
        /// before the constructor body.
        /// </summary>
        clsComFile.main refComFile = new clsComFile.main();
        clsCommon.main refCommon = new clsCommon.main();
        clsItls.clsItls refItls = new clsItls.clsItls();
        comRegistry.main refRegistry = new comRegistry.main();
        clsComTelerik.clsComTelerik refComTelerik = new clsComTelerik.clsComTelerik();
        clsWEB.clsWEB refWEB = new clsWEB.clsWEB();
        clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
        clsLog.main refLog = new clsLog.main();

        MainOptionType mainOption;
        CloudControlType cloudControl;

        /// <summary>
        /// The tray menu items get fixed English captions when they are created.
        /// </summary>
        System.Windows.Forms.MenuItem mnuExit = new System.Windows.Forms.MenuItem("Exit");
        System.Windows.Forms.MenuItem mnuLogOff = new System.Windows.Forms.MenuItem("LogOff");
        System.Windows.Forms.MenuItem mnuViewConsole = new System.Windows.Forms.MenuItem("View Screen");

        public int G_AFP_Handle = 0;
        public int G_ATE_Handle = 0;

        public const string gc_Pass = "Pass";
        public const string gc_IV = "12345678";

        string szIntroPDFFile = "";
        /// <summary>
        /// Built once at construction from the product name at that moment. A product name "X"
        /// gives "[X]".
        /// </summary>
        private string L_Division = "[" + clsGlobal.clsGlobal.g_ProductName + "]";
        private string L_szAppliedPolicy = "";
        private string L_szCurrentPolicy = "";


        private clsPipeServer.main refPipeServer;
        /// <summary>
        /// Each cloud provider keeps a pair of previous main-folder and target-folder paths, and
        /// every pair starts as an empty string.
        /// </summary>
        string L_PrevPathOfBoxSync_MainFolder = "";
        string L_PrevPathOfBoxSync_TargetFolder = "";

        string L_PrevPathOfBoxDrive_MainFolder = "";
        string L_PrevPathOfBoxDrive_TargetFolder = "";

        string L_PrevPathOfGoogleDrive_MainFolder = "";
        string L_PrevPathOfGoogleDrive_TargetFolder = "";

        string L_PrevPathOfOneDrive_MainFolder = "";
        string L_PrevPathOfOneDrive_TargetFolder = "";

        string L_PrevPathOfDropBox_MainFolder = "";
        string L_PrevPathOfDropBox_TargetFolder = "";

        string L_PrevPathOfAmazon_MainFolder = "";
        string L_PrevPathOfAmazon_TargetFolder = "";


        /// <summary>
        /// A pipe-separated list of executable name patterns for the cloud clients' processes.
        /// Splitting on '|' yields entries such as "OneDrive.exe*", and some entries also carry a
        /// '*' inside the name, such as "GoogleUpdate*.exe*".
        /// </summary>
        string L_AFP_ExcludeProcess_Cloud = "googledrivesync.exe*|nativeproxy.exe*|GoogleDriveFS.exe*|crashpad_handler.exe*|GoogleCrashHandler.exe*|switchblade_host.exe*|GoogleUpdate*.exe*|Dropbox.exe*|QtWebEngineProcess.exe*|DbxSvc.exe*|DropboxCrashHandler.exe*|DropboxUpdate*.exe*|DropboxUpdateBroker.exe*|DropboxUpdateOnDemand.exe*|DropboxClient_*.exe*|DropboxUninstaller.exe*|BoxSync.exe*|BoxSyncMonitor.exe*|ServerRegistrationManager.exe*|SyncRestarter.exe*|SyncUpdaterService.exe*|Box.exe*|BoxUI.exe*|streem.exe*|InstallerHelper.exe*|Box.Desktop.UpdateService.exe*|SkyDrive.exe*|OneDrive.exe*|OneDriveStandaloneUpdater.exe*|OneDriveUpdaterService.exe*|FileSyncConfig.exe*|FileCoAuth.exe*|OneDriveSetup.exe*|AmazonPhotos.exe*|AWS.CloudWatch.exe*|AWS.DomainJoin.exe*|amazon-ssm-agent.exe*|ssm-cli.exe*|ssm-document-worker.exe*";

        /// <summary>
        /// A single button element created with the form.
        /// </summary>
        private RadButtonElement TraybarButton = new RadButtonElement();

        #region Create Systray Icon
        /// <summary>
        /// These byte values match the Win32 toolbar button state bits and are combined with
        /// bitwise OR. For example, ENABLED | HIDDEN gives 0x04 | 0x08 = 0x0C.
        /// </summary>
        private byte TBSTATE_CHECKED = 0x01;
        private byte TBSTATE_ENABLED = 0x04;
        private byte TBSTATE_HIDDEN = 0x08;
        private byte TBSTATE_INDETERMINATE = 0x10;

        /// <summary>
        /// Starts empty and holds one SetTrayInfo entry per tray record added.
        /// </summary>
        private List<SetTrayInfo> gSetTrayInfoLists = new List<SetTrayInfo>();
        #endregion

        /// <summary>
        /// Like the other bool fields below, it starts as false.
        /// </summary>
        bool bFormLoaded;
        bool bIsIgnore;

        /// <summary>
        /// Stays null until a context menu is assigned.
        /// </summary>
        System.Windows.Forms.ContextMenu contextMenu1;
        bool bIsMenuWaiting = false;
        bool bDisabledCloseMenu = false;
        bool bCloseByUninstall = false;
        bool bErrorForceStopByDriver = false;

        /// <summary>
        /// Starts at 0.
        /// </summary>
        int dwVersionCount = 0;

        /// <summary>
        /// Null until a shadow form is assigned.
        /// </summary>
        System.Windows.Forms.Form ShadowTransForm = null;

        /// <summary>
        /// One install flag per cloud client, all false at construction. The constructor calls
        /// IsInstalledCloudDrive before it sets the installed-state text.
        /// </summary>
        bool L_bInstallGoogleDrive;
        bool L_bInstallGoogleFS;
        bool L_bInstallDropBox;
        bool L_bInstallOneDrive;
        bool L_bInstallBox;
        bool L_bInstallAmazon;

        bool bAlreadyDisplayLogonWindow;
        int dwRetryCount;

        /// <summary>
        /// Runs the setup steps in sequence on the UI thread, while the splash (if shown) runs on
        /// its own thread.
        /// </summary>
        public frmHideCloudMain()
        {
            // A non-master instance is minimized, untitled and hidden before any controls are
            // built.
            if (!clsGlobal.clsGlobal.g_IsMaster)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                this.Text = "";
                this.Hide();
            }

            // The splash thread starts before InitializeComponent so the splash can appear while
            // the rest of setup runs. Threads are foreground by default, so this one keeps the
            // process alive until the splash form closes.
            Thread td = new Thread(() => {
                ShowSplash();
            });

            td.Start();

            // InitializeComponent comes first, so the designer controls exist before the later
            // setup calls run.
            InitializeComponent();
            InitializeStep();
            InitializeLanguage();


            // Detection of the installed cloud clients runs just before the language step whose
            // name refers to installed clouds.
            IsInstalledCloudDrive();
            InitializeLanguage_CloudInstalled();

            InitializeLanguage_License();
            SetToolbarFrame();
            SetImageToControls();

            // Turns the cloud-folder timer off at the end of construction, whatever the designer
            // set. It stays off until something enables it.
            tmrCheckCloudFolder.Enabled = false;
        }

        /// <summary>
        /// Runs on the thread started in the constructor.
        /// </summary>
        void ShowSplash()
        {
            // Pauses for 10 ms before deciding whether to show the splash.
            Thread.Sleep(10);

            // Only the master instance shows a splash. Otherwise the thread ends at once.
            if (clsGlobal.clsGlobal.g_IsMaster)
            {
                // The splash form is kept in a global so other code can reach it. Because it is
                // created on this thread, code on other threads must close it through Invoke.
                clsGlobal.clsGlobal.SplashForm = new frmSplash();
                // Application.Run blocks this thread with its own message loop until the splash
                // form closes.
                Application.Run(clsGlobal.clsGlobal.SplashForm);
            }
        }

        #region Controls
        /// <summary>
        /// Designer-created controls. The System.Windows.Forms timers here raise Tick on the UI
        /// thread.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private NotifyIcon MyNotify;
        private System.Windows.Forms.Timer tmrIdleTime;
        private System.Windows.Forms.Timer tmrCheckRegisterUntilSuccess;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private RadPageView mainPage;
        private RadPageViewPage mainPage_Cloud;
        private RadPageViewPage mainPage_Option;
        private RadPageViewPage mainPage_Exit;
        private RadButton cmdEDApply;
        private RadDropDownList cboHotKey;
        private RadCheckBox chkShift;
        private RadCheckBox chkAlt;
        private RadCheckBox chkCtrl;
        private RadCheckBox chkUsingHotKey;
        private RadSpinEditor intIdleTime;
        private RadCheckBox chkUsingIdleTime;
        private RadCheckBox chkAutoRun;
        private RadButton cmdOptionApply;
        private RadDropDownList cboLanguage;
        private RadButton cmdOptionCancel;
        private RadButton cmdClose;
        private RadButton cmdLogOff;
        private RadButton cmdEDCancel;
        private RadCheckBox chkLockDropBoxEvenifLogon;
        private Panel panel2;
        private RadRadioButton optDropBoxDenyAccess;
        private RadRadioButton optDropBoxReadOnly;
        private Panel panel1;
        private RadRadioButton optGoogleDriveDenyAccess;
        private RadRadioButton optGoogleDriveReadOnly;
        private RadCheckBox chkLockGoogleDriveEvenifLogon;
        private RadCheckBox chkLockDropBox;
        private RadCheckBox chkLockGoogleDrive;
        private RadPageViewPage mainPage_ChangePassword;
        private RadCheckBox chkSavePassword;
        private RadTextBox txtCurPassword;
        private RadTextBox txtPasswordConfirm;
        private RadTextBox txtPassword;
        private RadButton cmdChangePassword;
        private Panel panMain;
        private RadButton cmdUpdateEMail;
        private RadTextBox txtUpdateEMail;
        private RadGroupBox grpEMail;
        private RadGroupBox grpPassword;
        private Panel panBackGround03;
        private Panel panBackGround06;
        private RadLabel lblAutoRun;
        private RadLabel radLabel1;
        private RadLabel lblUsingHotKey;
        private RadLabel lblMinutes;
        private RadLabel lblUsingIdleTime;
        private RadLabel lblDeviceReadOnly;
        private RadLabel lblDeviceDenyAccess;
        private RadLabel lblDeviceLockAdmin;
        private RadLabel lblDeviceLock;
        private RadLabel lblCloud_DropBox;
        private RadLabel lblCloud_GoogleDrive;
        private RadLabel lblUpdateEMail;
        private RadLabel lblChangeEMail;
        private RadLabel lblConfirmPassword;
        private RadLabel lblPassword;
        private RadLabel lblCurPassword;
        private RadLabel lblChangePassword;
        private RadLabel lblLogOff;
        private RadLabel lblQuitApplication;
        private System.Windows.Forms.Timer tmrVersionUp;
        private RadPageViewPage mainPage_Purchase;
        private RadLabel lblProductType;
        private RadLabel lblProductType_c;
        private RadLabel lblExpireDate;
        private RadLabel lblExpireDate_c;
        private RadLabel lblSerialNo_c;
        private RadButton cmdPurchase;
        private RadLabel lblPurchase;
        private RadPageViewPage mainPage_Intro;
        /// <summary>
        /// Viewer on the intro page. szIntroPDFFile, which starts empty, is the field in this form
        /// named for that PDF.
        /// </summary>
        private RadPdfViewer pdfIntro;
        private RadLabel lblStorageDevice;
        private System.Windows.Forms.Timer tmrCloseMain;
        private RadLabel linkMainPage;
        private RadButton cmdLicense;
        private Panel panLicense;
        private Panel panLicense_Bottom;
        private RadButton cmdLicenseCancel;
        private Panel panLicense_Action;
        private RadButton cmdLicenseOK;
        /// <summary>
        /// Masked edit box for entering a license key on the license panel.
        /// </summary>
        private RadMaskedEditBox txtLicenseKey;
        private RadLabel lblLicLicensekey_c;
        private Panel panLicense_Middle;
        private Panel panLicense_Title;
        private RadButton cmdToHomeLicense;
        private RadLabel lblLicMessage;
        private RadLabel lblLicSerialNo_c;
        private RadLabel lblLicLinkDate;
        private RadLabel lblLicLinkDate_c;
        private RadLabel lblLicPurchaseCount;
        private RadLabel lblLicPurchaseCount_c;
        private RadLabel lblLicPurchaseDate;
        private RadLabel lblLicPurchaseDate_c;
        private RadLabel lblLicProductType;
        private RadLabel lblLicProductType_c;
        private RadLabel lblLicExpireDate;
        private RadLabel lblLicExpireDate_c;
        private RadLabel linkGetLicenseKey;
        private Panel panLicense_Current;
        private RadLabel lblProductInformation;
        private Panel panLicense_Middle_2;
        private RadLabel lblLicenseKeyInformation;
        private RadTextBox txtLicSerialNo;
        private RadTextBox txtSerialNo;
        private RadLabel lblLicenseKeyInformation_2;
        private RadTextBox txtLatestLicenseKey;
        private RadLabel lblLicLicensekey_c2;
        private Panel panLicense_Middle_3;
        private Panel panLicense_Info;
        private Panel panel4;
        private RadRadioButton optBoxDenyAccess;
        private RadRadioButton optBoxReadOnly;
        private Panel panel3;
        private RadRadioButton optOneDriveDenyAccess;
        private RadRadioButton optOneDriveReadOnly;
        private RadCheckBox chkLockOneDriveEvenifLogon;
        private RadCheckBox chkLockBoxEvenifLogon;
        private RadCheckBox chkLockBox;
        private RadCheckBox chkLockOneDrive;
        private RadLabel lblCloud_Box;
        private RadLabel lblCloud_OneDrive;
        private PictureBox pictureBox1;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox5;
        private PictureBox pictureBox10;
        private PictureBox pictureBox9;
        private PictureBox pictureBox8;
        private PictureBox pictureBox7;
        private PictureBox pictureBox6;
        private RadLabel lblCloud_GoogleFS;
        private RadCheckBox chkLockGoogleFS;
        private RadCheckBox chkLockGoogleFSEvenifLogon;
        private Panel panel5;
        private RadRadioButton optGoogleFSDenyAccess;
        private RadRadioButton optGoogleFSReadOnly;
        private PictureBox pictureBox12;
        private PictureBox pictureBox11;
        private RadLabel lblDocuments;
        private RadLabel lblDesktop;
        private Panel panel8;
        private RadRadioButton optPicturesDenyAccess;
        private RadRadioButton optPicturesReadOnly;
        private RadCheckBox chkLockPictures;
        private RadCheckBox chkLockPicturesEvenifLogon;
        private Panel panel7;
        private RadRadioButton optDocumentsDenyAccess;
        private RadRadioButton optDocumentsReadOnly;
        private RadCheckBox chkLockDocuments;
        private RadCheckBox chkLockDocumentsEvenifLogon;
        private Panel panel6;
        private RadRadioButton optDesktopDenyAccess;
        private RadRadioButton optDesktopReadOnly;
        private RadCheckBox chkLockDesktop;
        private RadCheckBox chkLockDesktopEvenifLogon;
        private PictureBox pictureBox13;
        private RadLabel lblPictures;
        /// <summary>
        /// The constructor disables this timer after the designer setup has run.
        /// </summary>
        private System.Windows.Forms.Timer tmrCheckCloudFolder;
        private RadLabel lblInstall_GoogleFS;
        private RadLabel lblInstall_GoogleDrive;
        private RadLabel lblInstall_OneDrive;
        private RadLabel lblInstall_Box;
        private RadLabel lblInstall_DropBox;
        private PictureBox pictureBox16;
        private PictureBox pictureBox15;
        private PictureBox pictureBox14;
        private RadLabel lblLocalPC;
        private PictureBox pictureBox19;
        private PictureBox pictureBox18;
        private PictureBox pictureBox17;
        private Panel panel9;
        private RadRadioButton optAmazonDenyAccess;
        private RadRadioButton optAmazonReadOnly;
        private RadCheckBox chkLockAmazon;
        private RadCheckBox chkLockAmazonEvenifLogon;
        private RadLabel lblInstall_Amazon;
        private RadLabel lblCloud_Amazon;
        #endregion
    }
}
