namespace FolderProtect
{
    partial class frmHideCloudMain
    {
        /// <summary>
        /// Creates the controls of the window, each on its page, and wires their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MyNotify = new System.Windows.Forms.NotifyIcon(this.components);
            this.tmrIdleTime = new System.Windows.Forms.Timer(this.components);
            this.tmrCheckRegisterUntilSuccess = new System.Windows.Forms.Timer(this.components);
            this.tmrVersionUp = new System.Windows.Forms.Timer(this.components);
            this.tmrCheckCloudFolder = new System.Windows.Forms.Timer(this.components);
            this.tmrCloseMain = new System.Windows.Forms.Timer(this.components);
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.panMain = new System.Windows.Forms.Panel();
            this.mainPage = new Telerik.WinControls.UI.RadPageView();
            this.mainPage_Intro = new Telerik.WinControls.UI.RadPageViewPage();
            this.mainPage_Cloud = new Telerik.WinControls.UI.RadPageViewPage();
            this.mainPage_ChangePassword = new Telerik.WinControls.UI.RadPageViewPage();
            this.mainPage_Option = new Telerik.WinControls.UI.RadPageViewPage();
            this.mainPage_Purchase = new Telerik.WinControls.UI.RadPageViewPage();
            this.mainPage_Exit = new Telerik.WinControls.UI.RadPageViewPage();
            this.pdfIntro = new Telerik.WinControls.UI.RadPdfViewer();
            this.linkMainPage = new Telerik.WinControls.UI.RadLabel();
            this.panBackGround03 = new System.Windows.Forms.Panel();
            this.cmdEDApply = new Telerik.WinControls.UI.RadButton();
            this.cmdEDCancel = new Telerik.WinControls.UI.RadButton();
            this.lblStorageDevice = new Telerik.WinControls.UI.RadLabel();
            this.lblDeviceLock = new Telerik.WinControls.UI.RadLabel();
            this.lblDeviceLockAdmin = new Telerik.WinControls.UI.RadLabel();
            this.lblDeviceDenyAccess = new Telerik.WinControls.UI.RadLabel();
            this.lblDeviceReadOnly = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblCloud_GoogleDrive = new Telerik.WinControls.UI.RadLabel();
            this.lblInstall_GoogleDrive = new Telerik.WinControls.UI.RadLabel();
            this.chkLockGoogleDrive = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLockGoogleDriveEvenifLogon = new Telerik.WinControls.UI.RadCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.optGoogleDriveDenyAccess = new Telerik.WinControls.UI.RadRadioButton();
            this.optGoogleDriveReadOnly = new Telerik.WinControls.UI.RadRadioButton();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblCloud_GoogleFS = new Telerik.WinControls.UI.RadLabel();
            this.lblInstall_GoogleFS = new Telerik.WinControls.UI.RadLabel();
            this.chkLockGoogleFS = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLockGoogleFSEvenifLogon = new Telerik.WinControls.UI.RadCheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.optGoogleFSDenyAccess = new Telerik.WinControls.UI.RadRadioButton();
            this.optGoogleFSReadOnly = new Telerik.WinControls.UI.RadRadioButton();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblCloud_DropBox = new Telerik.WinControls.UI.RadLabel();
            this.lblInstall_DropBox = new Telerik.WinControls.UI.RadLabel();
            this.chkLockDropBox = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLockDropBoxEvenifLogon = new Telerik.WinControls.UI.RadCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.optDropBoxDenyAccess = new Telerik.WinControls.UI.RadRadioButton();
            this.optDropBoxReadOnly = new Telerik.WinControls.UI.RadRadioButton();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblCloud_OneDrive = new Telerik.WinControls.UI.RadLabel();
            this.lblInstall_OneDrive = new Telerik.WinControls.UI.RadLabel();
            this.chkLockOneDrive = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLockOneDriveEvenifLogon = new Telerik.WinControls.UI.RadCheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.optOneDriveDenyAccess = new Telerik.WinControls.UI.RadRadioButton();
            this.optOneDriveReadOnly = new Telerik.WinControls.UI.RadRadioButton();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.lblCloud_Box = new Telerik.WinControls.UI.RadLabel();
            this.lblInstall_Box = new Telerik.WinControls.UI.RadLabel();
            this.chkLockBox = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLockBoxEvenifLogon = new Telerik.WinControls.UI.RadCheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.optBoxDenyAccess = new Telerik.WinControls.UI.RadRadioButton();
            this.optBoxReadOnly = new Telerik.WinControls.UI.RadRadioButton();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.lblCloud_Amazon = new Telerik.WinControls.UI.RadLabel();
            this.lblInstall_Amazon = new Telerik.WinControls.UI.RadLabel();
            this.chkLockAmazon = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLockAmazonEvenifLogon = new Telerik.WinControls.UI.RadCheckBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.optAmazonDenyAccess = new Telerik.WinControls.UI.RadRadioButton();
            this.optAmazonReadOnly = new Telerik.WinControls.UI.RadRadioButton();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.lblLocalPC = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.lblDesktop = new Telerik.WinControls.UI.RadLabel();
            this.chkLockDesktop = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLockDesktopEvenifLogon = new Telerik.WinControls.UI.RadCheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.optDesktopDenyAccess = new Telerik.WinControls.UI.RadRadioButton();
            this.optDesktopReadOnly = new Telerik.WinControls.UI.RadRadioButton();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.lblDocuments = new Telerik.WinControls.UI.RadLabel();
            this.chkLockDocuments = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLockDocumentsEvenifLogon = new Telerik.WinControls.UI.RadCheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.optDocumentsDenyAccess = new Telerik.WinControls.UI.RadRadioButton();
            this.optDocumentsReadOnly = new Telerik.WinControls.UI.RadRadioButton();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.lblPictures = new Telerik.WinControls.UI.RadLabel();
            this.chkLockPictures = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLockPicturesEvenifLogon = new Telerik.WinControls.UI.RadCheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.optPicturesDenyAccess = new Telerik.WinControls.UI.RadRadioButton();
            this.optPicturesReadOnly = new Telerik.WinControls.UI.RadRadioButton();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.grpEMail = new Telerik.WinControls.UI.RadGroupBox();
            this.lblChangeEMail = new Telerik.WinControls.UI.RadLabel();
            this.lblUpdateEMail = new Telerik.WinControls.UI.RadLabel();
            this.txtUpdateEMail = new Telerik.WinControls.UI.RadTextBox();
            this.cmdUpdateEMail = new Telerik.WinControls.UI.RadButton();
            this.grpPassword = new Telerik.WinControls.UI.RadGroupBox();
            this.lblChangePassword = new Telerik.WinControls.UI.RadLabel();
            this.lblCurPassword = new Telerik.WinControls.UI.RadLabel();
            this.txtCurPassword = new Telerik.WinControls.UI.RadTextBox();
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.lblConfirmPassword = new Telerik.WinControls.UI.RadLabel();
            this.txtPasswordConfirm = new Telerik.WinControls.UI.RadTextBox();
            this.chkSavePassword = new Telerik.WinControls.UI.RadCheckBox();
            this.cmdChangePassword = new Telerik.WinControls.UI.RadButton();
            this.panBackGround06 = new System.Windows.Forms.Panel();
            this.cmdOptionApply = new Telerik.WinControls.UI.RadButton();
            this.cmdOptionCancel = new Telerik.WinControls.UI.RadButton();
            this.chkAutoRun = new Telerik.WinControls.UI.RadCheckBox();
            this.lblAutoRun = new Telerik.WinControls.UI.RadLabel();
            this.chkUsingIdleTime = new Telerik.WinControls.UI.RadCheckBox();
            this.lblUsingIdleTime = new Telerik.WinControls.UI.RadLabel();
            this.intIdleTime = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblMinutes = new Telerik.WinControls.UI.RadLabel();
            this.chkUsingHotKey = new Telerik.WinControls.UI.RadCheckBox();
            this.lblUsingHotKey = new Telerik.WinControls.UI.RadLabel();
            this.chkCtrl = new Telerik.WinControls.UI.RadCheckBox();
            this.chkAlt = new Telerik.WinControls.UI.RadCheckBox();
            this.chkShift = new Telerik.WinControls.UI.RadCheckBox();
            this.cboHotKey = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.cboLanguage = new Telerik.WinControls.UI.RadDropDownList();
            this.lblSerialNo_c = new Telerik.WinControls.UI.RadLabel();
            this.txtSerialNo = new Telerik.WinControls.UI.RadTextBox();
            this.lblProductType_c = new Telerik.WinControls.UI.RadLabel();
            this.lblProductType = new Telerik.WinControls.UI.RadLabel();
            this.lblExpireDate_c = new Telerik.WinControls.UI.RadLabel();
            this.lblExpireDate = new Telerik.WinControls.UI.RadLabel();
            this.lblPurchase = new Telerik.WinControls.UI.RadLabel();
            this.cmdPurchase = new Telerik.WinControls.UI.RadButton();
            this.cmdLicense = new Telerik.WinControls.UI.RadButton();
            this.lblQuitApplication = new Telerik.WinControls.UI.RadLabel();
            this.cmdClose = new Telerik.WinControls.UI.RadButton();
            this.lblLogOff = new Telerik.WinControls.UI.RadLabel();
            this.cmdLogOff = new Telerik.WinControls.UI.RadButton();
            this.panLicense = new System.Windows.Forms.Panel();
            this.panLicense_Bottom = new System.Windows.Forms.Panel();
            this.panLicense_Current = new System.Windows.Forms.Panel();
            this.panLicense_Info = new System.Windows.Forms.Panel();
            this.panLicense_Middle_3 = new System.Windows.Forms.Panel();
            this.panLicense_Action = new System.Windows.Forms.Panel();
            this.panLicense_Middle_2 = new System.Windows.Forms.Panel();
            this.panLicense_Middle = new System.Windows.Forms.Panel();
            this.panLicense_Title = new System.Windows.Forms.Panel();
            this.cmdToHomeLicense = new Telerik.WinControls.UI.RadButton();
            this.lblLicMessage = new Telerik.WinControls.UI.RadLabel();
            this.lblLicSerialNo_c = new Telerik.WinControls.UI.RadLabel();
            this.txtLicSerialNo = new Telerik.WinControls.UI.RadTextBox();
            this.lblLicLicensekey_c = new Telerik.WinControls.UI.RadLabel();
            this.txtLicenseKey = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.linkGetLicenseKey = new Telerik.WinControls.UI.RadLabel();
            this.cmdLicenseOK = new Telerik.WinControls.UI.RadButton();
            this.cmdLicenseCancel = new Telerik.WinControls.UI.RadButton();
            this.lblLicenseKeyInformation = new Telerik.WinControls.UI.RadLabel();
            this.lblProductInformation = new Telerik.WinControls.UI.RadLabel();
            this.lblLicProductType_c = new Telerik.WinControls.UI.RadLabel();
            this.lblLicProductType = new Telerik.WinControls.UI.RadLabel();
            this.lblLicPurchaseDate_c = new Telerik.WinControls.UI.RadLabel();
            this.lblLicPurchaseDate = new Telerik.WinControls.UI.RadLabel();
            this.lblLicLinkDate_c = new Telerik.WinControls.UI.RadLabel();
            this.lblLicLinkDate = new Telerik.WinControls.UI.RadLabel();
            this.lblLicPurchaseCount_c = new Telerik.WinControls.UI.RadLabel();
            this.lblLicPurchaseCount = new Telerik.WinControls.UI.RadLabel();
            this.lblLicExpireDate_c = new Telerik.WinControls.UI.RadLabel();
            this.lblLicExpireDate = new Telerik.WinControls.UI.RadLabel();
            this.lblLicenseKeyInformation_2 = new Telerik.WinControls.UI.RadLabel();
            this.lblLicLicensekey_c2 = new Telerik.WinControls.UI.RadLabel();
            this.txtLatestLicenseKey = new Telerik.WinControls.UI.RadTextBox();
            this.SuspendLayout();
            // 
            // timers
            // 
            this.tmrIdleTime.Interval = 1000;
            this.tmrCheckCloudFolder.Interval = 10000;
            this.tmrCloseMain.Enabled = true;
            this.tmrCloseMain.Interval = 500;
            this.MyNotify.Icon = this.Icon;
            // 
            // panMain
            // 
            this.panMain.Controls.Add(this.mainPage);
            this.panMain.Name = "panMain";
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // mainPage
            // 
            this.mainPage.Controls.Add(this.mainPage_Intro);
            this.mainPage.Controls.Add(this.mainPage_Cloud);
            this.mainPage.Controls.Add(this.mainPage_ChangePassword);
            this.mainPage.Controls.Add(this.mainPage_Option);
            this.mainPage.Controls.Add(this.mainPage_Purchase);
            this.mainPage.Controls.Add(this.mainPage_Exit);
            this.mainPage.Name = "mainPage";
            this.mainPage.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // mainPage_Intro
            // 
            this.mainPage_Intro.Controls.Add(this.pdfIntro);
            this.mainPage_Intro.Controls.Add(this.linkMainPage);
            this.mainPage_Intro.Name = "mainPage_Intro";
            // 
            // mainPage_Cloud
            // 
            this.mainPage_Cloud.Controls.Add(this.panBackGround03);
            this.mainPage_Cloud.Controls.Add(this.lblStorageDevice);
            this.mainPage_Cloud.Controls.Add(this.lblDeviceLock);
            this.mainPage_Cloud.Controls.Add(this.lblDeviceLockAdmin);
            this.mainPage_Cloud.Controls.Add(this.lblDeviceDenyAccess);
            this.mainPage_Cloud.Controls.Add(this.lblDeviceReadOnly);
            this.mainPage_Cloud.Controls.Add(this.pictureBox10);
            this.mainPage_Cloud.Controls.Add(this.pictureBox1);
            this.mainPage_Cloud.Controls.Add(this.lblCloud_GoogleDrive);
            this.mainPage_Cloud.Controls.Add(this.lblInstall_GoogleDrive);
            this.mainPage_Cloud.Controls.Add(this.chkLockGoogleDrive);
            this.mainPage_Cloud.Controls.Add(this.chkLockGoogleDriveEvenifLogon);
            this.mainPage_Cloud.Controls.Add(this.panel1);
            this.mainPage_Cloud.Controls.Add(this.pictureBox11);
            this.mainPage_Cloud.Controls.Add(this.pictureBox2);
            this.mainPage_Cloud.Controls.Add(this.lblCloud_GoogleFS);
            this.mainPage_Cloud.Controls.Add(this.lblInstall_GoogleFS);
            this.mainPage_Cloud.Controls.Add(this.chkLockGoogleFS);
            this.mainPage_Cloud.Controls.Add(this.chkLockGoogleFSEvenifLogon);
            this.mainPage_Cloud.Controls.Add(this.panel5);
            this.mainPage_Cloud.Controls.Add(this.pictureBox12);
            this.mainPage_Cloud.Controls.Add(this.pictureBox3);
            this.mainPage_Cloud.Controls.Add(this.lblCloud_DropBox);
            this.mainPage_Cloud.Controls.Add(this.lblInstall_DropBox);
            this.mainPage_Cloud.Controls.Add(this.chkLockDropBox);
            this.mainPage_Cloud.Controls.Add(this.chkLockDropBoxEvenifLogon);
            this.mainPage_Cloud.Controls.Add(this.panel2);
            this.mainPage_Cloud.Controls.Add(this.pictureBox13);
            this.mainPage_Cloud.Controls.Add(this.pictureBox4);
            this.mainPage_Cloud.Controls.Add(this.lblCloud_OneDrive);
            this.mainPage_Cloud.Controls.Add(this.lblInstall_OneDrive);
            this.mainPage_Cloud.Controls.Add(this.chkLockOneDrive);
            this.mainPage_Cloud.Controls.Add(this.chkLockOneDriveEvenifLogon);
            this.mainPage_Cloud.Controls.Add(this.panel3);
            this.mainPage_Cloud.Controls.Add(this.pictureBox14);
            this.mainPage_Cloud.Controls.Add(this.pictureBox5);
            this.mainPage_Cloud.Controls.Add(this.lblCloud_Box);
            this.mainPage_Cloud.Controls.Add(this.lblInstall_Box);
            this.mainPage_Cloud.Controls.Add(this.chkLockBox);
            this.mainPage_Cloud.Controls.Add(this.chkLockBoxEvenifLogon);
            this.mainPage_Cloud.Controls.Add(this.panel4);
            this.mainPage_Cloud.Controls.Add(this.pictureBox15);
            this.mainPage_Cloud.Controls.Add(this.pictureBox6);
            this.mainPage_Cloud.Controls.Add(this.lblCloud_Amazon);
            this.mainPage_Cloud.Controls.Add(this.lblInstall_Amazon);
            this.mainPage_Cloud.Controls.Add(this.chkLockAmazon);
            this.mainPage_Cloud.Controls.Add(this.chkLockAmazonEvenifLogon);
            this.mainPage_Cloud.Controls.Add(this.panel9);
            this.mainPage_Cloud.Controls.Add(this.pictureBox16);
            this.mainPage_Cloud.Controls.Add(this.lblLocalPC);
            this.mainPage_Cloud.Controls.Add(this.pictureBox7);
            this.mainPage_Cloud.Controls.Add(this.lblDesktop);
            this.mainPage_Cloud.Controls.Add(this.chkLockDesktop);
            this.mainPage_Cloud.Controls.Add(this.chkLockDesktopEvenifLogon);
            this.mainPage_Cloud.Controls.Add(this.panel6);
            this.mainPage_Cloud.Controls.Add(this.pictureBox17);
            this.mainPage_Cloud.Controls.Add(this.pictureBox8);
            this.mainPage_Cloud.Controls.Add(this.lblDocuments);
            this.mainPage_Cloud.Controls.Add(this.chkLockDocuments);
            this.mainPage_Cloud.Controls.Add(this.chkLockDocumentsEvenifLogon);
            this.mainPage_Cloud.Controls.Add(this.panel7);
            this.mainPage_Cloud.Controls.Add(this.pictureBox18);
            this.mainPage_Cloud.Controls.Add(this.pictureBox9);
            this.mainPage_Cloud.Controls.Add(this.lblPictures);
            this.mainPage_Cloud.Controls.Add(this.chkLockPictures);
            this.mainPage_Cloud.Controls.Add(this.chkLockPicturesEvenifLogon);
            this.mainPage_Cloud.Controls.Add(this.panel8);
            this.mainPage_Cloud.Controls.Add(this.pictureBox19);
            this.mainPage_Cloud.Name = "mainPage_Cloud";
            // 
            // mainPage_ChangePassword
            // 
            this.mainPage_ChangePassword.Controls.Add(this.grpEMail);
            this.mainPage_ChangePassword.Controls.Add(this.grpPassword);
            this.mainPage_ChangePassword.Name = "mainPage_ChangePassword";
            // 
            // mainPage_Option
            // 
            this.mainPage_Option.Controls.Add(this.panBackGround06);
            this.mainPage_Option.Controls.Add(this.chkAutoRun);
            this.mainPage_Option.Controls.Add(this.lblAutoRun);
            this.mainPage_Option.Controls.Add(this.chkUsingIdleTime);
            this.mainPage_Option.Controls.Add(this.lblUsingIdleTime);
            this.mainPage_Option.Controls.Add(this.intIdleTime);
            this.mainPage_Option.Controls.Add(this.lblMinutes);
            this.mainPage_Option.Controls.Add(this.chkUsingHotKey);
            this.mainPage_Option.Controls.Add(this.lblUsingHotKey);
            this.mainPage_Option.Controls.Add(this.chkCtrl);
            this.mainPage_Option.Controls.Add(this.chkAlt);
            this.mainPage_Option.Controls.Add(this.chkShift);
            this.mainPage_Option.Controls.Add(this.cboHotKey);
            this.mainPage_Option.Controls.Add(this.radLabel1);
            this.mainPage_Option.Controls.Add(this.cboLanguage);
            this.mainPage_Option.Name = "mainPage_Option";
            // 
            // mainPage_Purchase
            // 
            this.mainPage_Purchase.Controls.Add(this.lblSerialNo_c);
            this.mainPage_Purchase.Controls.Add(this.txtSerialNo);
            this.mainPage_Purchase.Controls.Add(this.lblProductType_c);
            this.mainPage_Purchase.Controls.Add(this.lblProductType);
            this.mainPage_Purchase.Controls.Add(this.lblExpireDate_c);
            this.mainPage_Purchase.Controls.Add(this.lblExpireDate);
            this.mainPage_Purchase.Controls.Add(this.lblPurchase);
            this.mainPage_Purchase.Controls.Add(this.cmdPurchase);
            this.mainPage_Purchase.Controls.Add(this.cmdLicense);
            this.mainPage_Purchase.Name = "mainPage_Purchase";
            // 
            // mainPage_Exit
            // 
            this.mainPage_Exit.Controls.Add(this.lblQuitApplication);
            this.mainPage_Exit.Controls.Add(this.cmdClose);
            this.mainPage_Exit.Controls.Add(this.lblLogOff);
            this.mainPage_Exit.Controls.Add(this.cmdLogOff);
            this.mainPage_Exit.Name = "mainPage_Exit";
            // 
            // pdfIntro
            // 
            this.pdfIntro.Name = "pdfIntro";
            this.pdfIntro.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // linkMainPage
            // 
            this.linkMainPage.Name = "linkMainPage";
            this.linkMainPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // panBackGround03
            // 
            this.panBackGround03.Controls.Add(this.cmdEDApply);
            this.panBackGround03.Controls.Add(this.cmdEDCancel);
            this.panBackGround03.Location = new System.Drawing.Point(0, 0);
            this.panBackGround03.Size = new System.Drawing.Size(900, 40);
            this.panBackGround03.Name = "panBackGround03";
            // 
            // cmdEDApply
            // 
            this.cmdEDApply.Location = new System.Drawing.Point(10, 5);
            this.cmdEDApply.Size = new System.Drawing.Size(100, 30);
            this.cmdEDApply.Name = "cmdEDApply";
            // 
            // cmdEDCancel
            // 
            this.cmdEDCancel.Location = new System.Drawing.Point(120, 5);
            this.cmdEDCancel.Size = new System.Drawing.Size(100, 30);
            this.cmdEDCancel.Name = "cmdEDCancel";
            // 
            // lblStorageDevice
            // 
            this.lblStorageDevice.Location = new System.Drawing.Point(60, 52);
            this.lblStorageDevice.Name = "lblStorageDevice";
            this.lblStorageDevice.Text = "Cloud Drive";
            // 
            // lblDeviceLock
            // 
            this.lblDeviceLock.Location = new System.Drawing.Point(360, 52);
            this.lblDeviceLock.Name = "lblDeviceLock";
            // 
            // lblDeviceLockAdmin
            // 
            this.lblDeviceLockAdmin.Location = new System.Drawing.Point(460, 52);
            this.lblDeviceLockAdmin.Name = "lblDeviceLockAdmin";
            // 
            // lblDeviceDenyAccess
            // 
            this.lblDeviceDenyAccess.Location = new System.Drawing.Point(610, 52);
            this.lblDeviceDenyAccess.Name = "lblDeviceDenyAccess";
            // 
            // lblDeviceReadOnly
            // 
            this.lblDeviceReadOnly.Location = new System.Drawing.Point(730, 52);
            this.lblDeviceReadOnly.Name = "lblDeviceReadOnly";
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new System.Drawing.Point(20, 76);
            this.pictureBox10.Size = new System.Drawing.Size(840, 1);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.BackColor = System.Drawing.Color.LightGray;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(20, 80);
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.Name = "pictureBox1";
            // 
            // lblCloud_GoogleDrive
            // 
            this.lblCloud_GoogleDrive.Location = new System.Drawing.Point(55, 83);
            this.lblCloud_GoogleDrive.Name = "lblCloud_GoogleDrive";
            this.lblCloud_GoogleDrive.Text = "Google Drive Backup and Sync";
            // 
            // lblInstall_GoogleDrive
            // 
            this.lblInstall_GoogleDrive.Location = new System.Drawing.Point(250, 83);
            this.lblInstall_GoogleDrive.Name = "lblInstall_GoogleDrive";
            // 
            // chkLockGoogleDrive
            // 
            this.chkLockGoogleDrive.Location = new System.Drawing.Point(370, 83);
            this.chkLockGoogleDrive.AutoSize = false;
            this.chkLockGoogleDrive.Size = new System.Drawing.Size(20, 20);
            this.chkLockGoogleDrive.Name = "chkLockGoogleDrive";
            // 
            // chkLockGoogleDriveEvenifLogon
            // 
            this.chkLockGoogleDriveEvenifLogon.Location = new System.Drawing.Point(490, 83);
            this.chkLockGoogleDriveEvenifLogon.AutoSize = false;
            this.chkLockGoogleDriveEvenifLogon.Size = new System.Drawing.Size(20, 20);
            this.chkLockGoogleDriveEvenifLogon.Name = "chkLockGoogleDriveEvenifLogon";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.optGoogleDriveDenyAccess);
            this.panel1.Controls.Add(this.optGoogleDriveReadOnly);
            this.panel1.Location = new System.Drawing.Point(600, 80);
            this.panel1.Size = new System.Drawing.Size(240, 28);
            this.panel1.Name = "panel1";
            // 
            // optGoogleDriveDenyAccess
            // 
            this.optGoogleDriveDenyAccess.Location = new System.Drawing.Point(20, 4);
            this.optGoogleDriveDenyAccess.Size = new System.Drawing.Size(20, 20);
            this.optGoogleDriveDenyAccess.Name = "optGoogleDriveDenyAccess";
            // 
            // optGoogleDriveReadOnly
            // 
            this.optGoogleDriveReadOnly.Location = new System.Drawing.Point(140, 4);
            this.optGoogleDriveReadOnly.Size = new System.Drawing.Size(20, 20);
            this.optGoogleDriveReadOnly.Name = "optGoogleDriveReadOnly";
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new System.Drawing.Point(20, 111);
            this.pictureBox11.Size = new System.Drawing.Size(840, 1);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.BackColor = System.Drawing.Color.LightGray;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(20, 116);
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.Name = "pictureBox2";
            // 
            // lblCloud_GoogleFS
            // 
            this.lblCloud_GoogleFS.Location = new System.Drawing.Point(55, 119);
            this.lblCloud_GoogleFS.Name = "lblCloud_GoogleFS";
            this.lblCloud_GoogleFS.Text = "Google Drive File Stream";
            // 
            // lblInstall_GoogleFS
            // 
            this.lblInstall_GoogleFS.Location = new System.Drawing.Point(250, 119);
            this.lblInstall_GoogleFS.Name = "lblInstall_GoogleFS";
            // 
            // chkLockGoogleFS
            // 
            this.chkLockGoogleFS.Location = new System.Drawing.Point(370, 119);
            this.chkLockGoogleFS.AutoSize = false;
            this.chkLockGoogleFS.Size = new System.Drawing.Size(20, 20);
            this.chkLockGoogleFS.Name = "chkLockGoogleFS";
            // 
            // chkLockGoogleFSEvenifLogon
            // 
            this.chkLockGoogleFSEvenifLogon.Location = new System.Drawing.Point(490, 119);
            this.chkLockGoogleFSEvenifLogon.AutoSize = false;
            this.chkLockGoogleFSEvenifLogon.Size = new System.Drawing.Size(20, 20);
            this.chkLockGoogleFSEvenifLogon.Name = "chkLockGoogleFSEvenifLogon";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.optGoogleFSDenyAccess);
            this.panel5.Controls.Add(this.optGoogleFSReadOnly);
            this.panel5.Location = new System.Drawing.Point(600, 116);
            this.panel5.Size = new System.Drawing.Size(240, 28);
            this.panel5.Name = "panel5";
            // 
            // optGoogleFSDenyAccess
            // 
            this.optGoogleFSDenyAccess.Location = new System.Drawing.Point(20, 4);
            this.optGoogleFSDenyAccess.Size = new System.Drawing.Size(20, 20);
            this.optGoogleFSDenyAccess.Name = "optGoogleFSDenyAccess";
            // 
            // optGoogleFSReadOnly
            // 
            this.optGoogleFSReadOnly.Location = new System.Drawing.Point(140, 4);
            this.optGoogleFSReadOnly.Size = new System.Drawing.Size(20, 20);
            this.optGoogleFSReadOnly.Name = "optGoogleFSReadOnly";
            // 
            // pictureBox12
            // 
            this.pictureBox12.Location = new System.Drawing.Point(20, 147);
            this.pictureBox12.Size = new System.Drawing.Size(840, 1);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.BackColor = System.Drawing.Color.LightGray;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(20, 152);
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.Name = "pictureBox3";
            // 
            // lblCloud_DropBox
            // 
            this.lblCloud_DropBox.Location = new System.Drawing.Point(55, 155);
            this.lblCloud_DropBox.Name = "lblCloud_DropBox";
            this.lblCloud_DropBox.Text = "Dropbox";
            // 
            // lblInstall_DropBox
            // 
            this.lblInstall_DropBox.Location = new System.Drawing.Point(250, 155);
            this.lblInstall_DropBox.Name = "lblInstall_DropBox";
            // 
            // chkLockDropBox
            // 
            this.chkLockDropBox.Location = new System.Drawing.Point(370, 155);
            this.chkLockDropBox.AutoSize = false;
            this.chkLockDropBox.Size = new System.Drawing.Size(20, 20);
            this.chkLockDropBox.Name = "chkLockDropBox";
            // 
            // chkLockDropBoxEvenifLogon
            // 
            this.chkLockDropBoxEvenifLogon.Location = new System.Drawing.Point(490, 155);
            this.chkLockDropBoxEvenifLogon.AutoSize = false;
            this.chkLockDropBoxEvenifLogon.Size = new System.Drawing.Size(20, 20);
            this.chkLockDropBoxEvenifLogon.Name = "chkLockDropBoxEvenifLogon";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.optDropBoxDenyAccess);
            this.panel2.Controls.Add(this.optDropBoxReadOnly);
            this.panel2.Location = new System.Drawing.Point(600, 152);
            this.panel2.Size = new System.Drawing.Size(240, 28);
            this.panel2.Name = "panel2";
            // 
            // optDropBoxDenyAccess
            // 
            this.optDropBoxDenyAccess.Location = new System.Drawing.Point(20, 4);
            this.optDropBoxDenyAccess.Size = new System.Drawing.Size(20, 20);
            this.optDropBoxDenyAccess.Name = "optDropBoxDenyAccess";
            // 
            // optDropBoxReadOnly
            // 
            this.optDropBoxReadOnly.Location = new System.Drawing.Point(140, 4);
            this.optDropBoxReadOnly.Size = new System.Drawing.Size(20, 20);
            this.optDropBoxReadOnly.Name = "optDropBoxReadOnly";
            // 
            // pictureBox13
            // 
            this.pictureBox13.Location = new System.Drawing.Point(20, 183);
            this.pictureBox13.Size = new System.Drawing.Size(840, 1);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.BackColor = System.Drawing.Color.LightGray;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(20, 188);
            this.pictureBox4.Size = new System.Drawing.Size(24, 24);
            this.pictureBox4.Name = "pictureBox4";
            // 
            // lblCloud_OneDrive
            // 
            this.lblCloud_OneDrive.Location = new System.Drawing.Point(55, 191);
            this.lblCloud_OneDrive.Name = "lblCloud_OneDrive";
            this.lblCloud_OneDrive.Text = "OneDrive";
            // 
            // lblInstall_OneDrive
            // 
            this.lblInstall_OneDrive.Location = new System.Drawing.Point(250, 191);
            this.lblInstall_OneDrive.Name = "lblInstall_OneDrive";
            // 
            // chkLockOneDrive
            // 
            this.chkLockOneDrive.Location = new System.Drawing.Point(370, 191);
            this.chkLockOneDrive.AutoSize = false;
            this.chkLockOneDrive.Size = new System.Drawing.Size(20, 20);
            this.chkLockOneDrive.Name = "chkLockOneDrive";
            // 
            // chkLockOneDriveEvenifLogon
            // 
            this.chkLockOneDriveEvenifLogon.Location = new System.Drawing.Point(490, 191);
            this.chkLockOneDriveEvenifLogon.AutoSize = false;
            this.chkLockOneDriveEvenifLogon.Size = new System.Drawing.Size(20, 20);
            this.chkLockOneDriveEvenifLogon.Name = "chkLockOneDriveEvenifLogon";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.optOneDriveDenyAccess);
            this.panel3.Controls.Add(this.optOneDriveReadOnly);
            this.panel3.Location = new System.Drawing.Point(600, 188);
            this.panel3.Size = new System.Drawing.Size(240, 28);
            this.panel3.Name = "panel3";
            // 
            // optOneDriveDenyAccess
            // 
            this.optOneDriveDenyAccess.Location = new System.Drawing.Point(20, 4);
            this.optOneDriveDenyAccess.Size = new System.Drawing.Size(20, 20);
            this.optOneDriveDenyAccess.Name = "optOneDriveDenyAccess";
            // 
            // optOneDriveReadOnly
            // 
            this.optOneDriveReadOnly.Location = new System.Drawing.Point(140, 4);
            this.optOneDriveReadOnly.Size = new System.Drawing.Size(20, 20);
            this.optOneDriveReadOnly.Name = "optOneDriveReadOnly";
            // 
            // pictureBox14
            // 
            this.pictureBox14.Location = new System.Drawing.Point(20, 219);
            this.pictureBox14.Size = new System.Drawing.Size(840, 1);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.BackColor = System.Drawing.Color.LightGray;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(20, 224);
            this.pictureBox5.Size = new System.Drawing.Size(24, 24);
            this.pictureBox5.Name = "pictureBox5";
            // 
            // lblCloud_Box
            // 
            this.lblCloud_Box.Location = new System.Drawing.Point(55, 227);
            this.lblCloud_Box.Name = "lblCloud_Box";
            this.lblCloud_Box.Text = "Box";
            // 
            // lblInstall_Box
            // 
            this.lblInstall_Box.Location = new System.Drawing.Point(250, 227);
            this.lblInstall_Box.Name = "lblInstall_Box";
            // 
            // chkLockBox
            // 
            this.chkLockBox.Location = new System.Drawing.Point(370, 227);
            this.chkLockBox.AutoSize = false;
            this.chkLockBox.Size = new System.Drawing.Size(20, 20);
            this.chkLockBox.Name = "chkLockBox";
            // 
            // chkLockBoxEvenifLogon
            // 
            this.chkLockBoxEvenifLogon.Location = new System.Drawing.Point(490, 227);
            this.chkLockBoxEvenifLogon.AutoSize = false;
            this.chkLockBoxEvenifLogon.Size = new System.Drawing.Size(20, 20);
            this.chkLockBoxEvenifLogon.Name = "chkLockBoxEvenifLogon";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.optBoxDenyAccess);
            this.panel4.Controls.Add(this.optBoxReadOnly);
            this.panel4.Location = new System.Drawing.Point(600, 224);
            this.panel4.Size = new System.Drawing.Size(240, 28);
            this.panel4.Name = "panel4";
            // 
            // optBoxDenyAccess
            // 
            this.optBoxDenyAccess.Location = new System.Drawing.Point(20, 4);
            this.optBoxDenyAccess.Size = new System.Drawing.Size(20, 20);
            this.optBoxDenyAccess.Name = "optBoxDenyAccess";
            // 
            // optBoxReadOnly
            // 
            this.optBoxReadOnly.Location = new System.Drawing.Point(140, 4);
            this.optBoxReadOnly.Size = new System.Drawing.Size(20, 20);
            this.optBoxReadOnly.Name = "optBoxReadOnly";
            // 
            // pictureBox15
            // 
            this.pictureBox15.Location = new System.Drawing.Point(20, 255);
            this.pictureBox15.Size = new System.Drawing.Size(840, 1);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.BackColor = System.Drawing.Color.LightGray;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(20, 260);
            this.pictureBox6.Size = new System.Drawing.Size(24, 24);
            this.pictureBox6.Name = "pictureBox6";
            // 
            // lblCloud_Amazon
            // 
            this.lblCloud_Amazon.Location = new System.Drawing.Point(55, 263);
            this.lblCloud_Amazon.Name = "lblCloud_Amazon";
            this.lblCloud_Amazon.Text = "Amazon Drive";
            // 
            // lblInstall_Amazon
            // 
            this.lblInstall_Amazon.Location = new System.Drawing.Point(250, 263);
            this.lblInstall_Amazon.Name = "lblInstall_Amazon";
            // 
            // chkLockAmazon
            // 
            this.chkLockAmazon.Location = new System.Drawing.Point(370, 263);
            this.chkLockAmazon.AutoSize = false;
            this.chkLockAmazon.Size = new System.Drawing.Size(20, 20);
            this.chkLockAmazon.Name = "chkLockAmazon";
            // 
            // chkLockAmazonEvenifLogon
            // 
            this.chkLockAmazonEvenifLogon.Location = new System.Drawing.Point(490, 263);
            this.chkLockAmazonEvenifLogon.AutoSize = false;
            this.chkLockAmazonEvenifLogon.Size = new System.Drawing.Size(20, 20);
            this.chkLockAmazonEvenifLogon.Name = "chkLockAmazonEvenifLogon";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.optAmazonDenyAccess);
            this.panel9.Controls.Add(this.optAmazonReadOnly);
            this.panel9.Location = new System.Drawing.Point(600, 260);
            this.panel9.Size = new System.Drawing.Size(240, 28);
            this.panel9.Name = "panel9";
            // 
            // optAmazonDenyAccess
            // 
            this.optAmazonDenyAccess.Location = new System.Drawing.Point(20, 4);
            this.optAmazonDenyAccess.Size = new System.Drawing.Size(20, 20);
            this.optAmazonDenyAccess.Name = "optAmazonDenyAccess";
            // 
            // optAmazonReadOnly
            // 
            this.optAmazonReadOnly.Location = new System.Drawing.Point(140, 4);
            this.optAmazonReadOnly.Size = new System.Drawing.Size(20, 20);
            this.optAmazonReadOnly.Name = "optAmazonReadOnly";
            // 
            // pictureBox16
            // 
            this.pictureBox16.Location = new System.Drawing.Point(20, 291);
            this.pictureBox16.Size = new System.Drawing.Size(840, 1);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.BackColor = System.Drawing.Color.LightGray;
            // 
            // lblLocalPC
            // 
            this.lblLocalPC.Location = new System.Drawing.Point(20, 306);
            this.lblLocalPC.Name = "lblLocalPC";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(20, 334);
            this.pictureBox7.Size = new System.Drawing.Size(24, 24);
            this.pictureBox7.Name = "pictureBox7";
            // 
            // lblDesktop
            // 
            this.lblDesktop.Location = new System.Drawing.Point(55, 337);
            this.lblDesktop.Name = "lblDesktop";
            // 
            // chkLockDesktop
            // 
            this.chkLockDesktop.Location = new System.Drawing.Point(370, 337);
            this.chkLockDesktop.AutoSize = false;
            this.chkLockDesktop.Size = new System.Drawing.Size(20, 20);
            this.chkLockDesktop.Name = "chkLockDesktop";
            // 
            // chkLockDesktopEvenifLogon
            // 
            this.chkLockDesktopEvenifLogon.Location = new System.Drawing.Point(490, 337);
            this.chkLockDesktopEvenifLogon.AutoSize = false;
            this.chkLockDesktopEvenifLogon.Size = new System.Drawing.Size(20, 20);
            this.chkLockDesktopEvenifLogon.Name = "chkLockDesktopEvenifLogon";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.optDesktopDenyAccess);
            this.panel6.Controls.Add(this.optDesktopReadOnly);
            this.panel6.Location = new System.Drawing.Point(600, 334);
            this.panel6.Size = new System.Drawing.Size(240, 28);
            this.panel6.Name = "panel6";
            // 
            // optDesktopDenyAccess
            // 
            this.optDesktopDenyAccess.Location = new System.Drawing.Point(20, 4);
            this.optDesktopDenyAccess.Size = new System.Drawing.Size(20, 20);
            this.optDesktopDenyAccess.Name = "optDesktopDenyAccess";
            // 
            // optDesktopReadOnly
            // 
            this.optDesktopReadOnly.Location = new System.Drawing.Point(140, 4);
            this.optDesktopReadOnly.Size = new System.Drawing.Size(20, 20);
            this.optDesktopReadOnly.Name = "optDesktopReadOnly";
            // 
            // pictureBox17
            // 
            this.pictureBox17.Location = new System.Drawing.Point(20, 365);
            this.pictureBox17.Size = new System.Drawing.Size(840, 1);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.BackColor = System.Drawing.Color.LightGray;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(20, 370);
            this.pictureBox8.Size = new System.Drawing.Size(24, 24);
            this.pictureBox8.Name = "pictureBox8";
            // 
            // lblDocuments
            // 
            this.lblDocuments.Location = new System.Drawing.Point(55, 373);
            this.lblDocuments.Name = "lblDocuments";
            // 
            // chkLockDocuments
            // 
            this.chkLockDocuments.Location = new System.Drawing.Point(370, 373);
            this.chkLockDocuments.AutoSize = false;
            this.chkLockDocuments.Size = new System.Drawing.Size(20, 20);
            this.chkLockDocuments.Name = "chkLockDocuments";
            // 
            // chkLockDocumentsEvenifLogon
            // 
            this.chkLockDocumentsEvenifLogon.Location = new System.Drawing.Point(490, 373);
            this.chkLockDocumentsEvenifLogon.AutoSize = false;
            this.chkLockDocumentsEvenifLogon.Size = new System.Drawing.Size(20, 20);
            this.chkLockDocumentsEvenifLogon.Name = "chkLockDocumentsEvenifLogon";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.optDocumentsDenyAccess);
            this.panel7.Controls.Add(this.optDocumentsReadOnly);
            this.panel7.Location = new System.Drawing.Point(600, 370);
            this.panel7.Size = new System.Drawing.Size(240, 28);
            this.panel7.Name = "panel7";
            // 
            // optDocumentsDenyAccess
            // 
            this.optDocumentsDenyAccess.Location = new System.Drawing.Point(20, 4);
            this.optDocumentsDenyAccess.Size = new System.Drawing.Size(20, 20);
            this.optDocumentsDenyAccess.Name = "optDocumentsDenyAccess";
            // 
            // optDocumentsReadOnly
            // 
            this.optDocumentsReadOnly.Location = new System.Drawing.Point(140, 4);
            this.optDocumentsReadOnly.Size = new System.Drawing.Size(20, 20);
            this.optDocumentsReadOnly.Name = "optDocumentsReadOnly";
            // 
            // pictureBox18
            // 
            this.pictureBox18.Location = new System.Drawing.Point(20, 401);
            this.pictureBox18.Size = new System.Drawing.Size(840, 1);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.BackColor = System.Drawing.Color.LightGray;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(20, 406);
            this.pictureBox9.Size = new System.Drawing.Size(24, 24);
            this.pictureBox9.Name = "pictureBox9";
            // 
            // lblPictures
            // 
            this.lblPictures.Location = new System.Drawing.Point(55, 409);
            this.lblPictures.Name = "lblPictures";
            // 
            // chkLockPictures
            // 
            this.chkLockPictures.Location = new System.Drawing.Point(370, 409);
            this.chkLockPictures.AutoSize = false;
            this.chkLockPictures.Size = new System.Drawing.Size(20, 20);
            this.chkLockPictures.Name = "chkLockPictures";
            // 
            // chkLockPicturesEvenifLogon
            // 
            this.chkLockPicturesEvenifLogon.Location = new System.Drawing.Point(490, 409);
            this.chkLockPicturesEvenifLogon.AutoSize = false;
            this.chkLockPicturesEvenifLogon.Size = new System.Drawing.Size(20, 20);
            this.chkLockPicturesEvenifLogon.Name = "chkLockPicturesEvenifLogon";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.optPicturesDenyAccess);
            this.panel8.Controls.Add(this.optPicturesReadOnly);
            this.panel8.Location = new System.Drawing.Point(600, 406);
            this.panel8.Size = new System.Drawing.Size(240, 28);
            this.panel8.Name = "panel8";
            // 
            // optPicturesDenyAccess
            // 
            this.optPicturesDenyAccess.Location = new System.Drawing.Point(20, 4);
            this.optPicturesDenyAccess.Size = new System.Drawing.Size(20, 20);
            this.optPicturesDenyAccess.Name = "optPicturesDenyAccess";
            // 
            // optPicturesReadOnly
            // 
            this.optPicturesReadOnly.Location = new System.Drawing.Point(140, 4);
            this.optPicturesReadOnly.Size = new System.Drawing.Size(20, 20);
            this.optPicturesReadOnly.Name = "optPicturesReadOnly";
            // 
            // pictureBox19
            // 
            this.pictureBox19.Location = new System.Drawing.Point(20, 437);
            this.pictureBox19.Size = new System.Drawing.Size(840, 1);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.BackColor = System.Drawing.Color.LightGray;
            // 
            // grpEMail
            // 
            this.grpEMail.Controls.Add(this.lblChangeEMail);
            this.grpEMail.Controls.Add(this.lblUpdateEMail);
            this.grpEMail.Controls.Add(this.txtUpdateEMail);
            this.grpEMail.Controls.Add(this.cmdUpdateEMail);
            this.grpEMail.Location = new System.Drawing.Point(20, 20);
            this.grpEMail.Size = new System.Drawing.Size(700, 110);
            this.grpEMail.Name = "grpEMail";
            // 
            // lblChangeEMail
            // 
            this.lblChangeEMail.Location = new System.Drawing.Point(15, 25);
            this.lblChangeEMail.Name = "lblChangeEMail";
            // 
            // lblUpdateEMail
            // 
            this.lblUpdateEMail.Location = new System.Drawing.Point(15, 65);
            this.lblUpdateEMail.Name = "lblUpdateEMail";
            // 
            // txtUpdateEMail
            // 
            this.txtUpdateEMail.Location = new System.Drawing.Point(180, 62);
            this.txtUpdateEMail.Size = new System.Drawing.Size(260, 24);
            this.txtUpdateEMail.Name = "txtUpdateEMail";
            // 
            // cmdUpdateEMail
            // 
            this.cmdUpdateEMail.Location = new System.Drawing.Point(460, 58);
            this.cmdUpdateEMail.Size = new System.Drawing.Size(180, 30);
            this.cmdUpdateEMail.Name = "cmdUpdateEMail";
            // 
            // grpPassword
            // 
            this.grpPassword.Controls.Add(this.lblChangePassword);
            this.grpPassword.Controls.Add(this.lblCurPassword);
            this.grpPassword.Controls.Add(this.txtCurPassword);
            this.grpPassword.Controls.Add(this.lblPassword);
            this.grpPassword.Controls.Add(this.txtPassword);
            this.grpPassword.Controls.Add(this.lblConfirmPassword);
            this.grpPassword.Controls.Add(this.txtPasswordConfirm);
            this.grpPassword.Controls.Add(this.chkSavePassword);
            this.grpPassword.Controls.Add(this.cmdChangePassword);
            this.grpPassword.Location = new System.Drawing.Point(20, 150);
            this.grpPassword.Size = new System.Drawing.Size(700, 260);
            this.grpPassword.Name = "grpPassword";
            // 
            // lblChangePassword
            // 
            this.lblChangePassword.Location = new System.Drawing.Point(15, 25);
            this.lblChangePassword.Name = "lblChangePassword";
            // 
            // lblCurPassword
            // 
            this.lblCurPassword.Location = new System.Drawing.Point(15, 65);
            this.lblCurPassword.Name = "lblCurPassword";
            // 
            // txtCurPassword
            // 
            this.txtCurPassword.Location = new System.Drawing.Point(180, 62);
            this.txtCurPassword.Size = new System.Drawing.Size(260, 24);
            this.txtCurPassword.Name = "txtCurPassword";
            this.txtCurPassword.PasswordChar = '*';
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(15, 100);
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(180, 97);
            this.txtPassword.Size = new System.Drawing.Size(260, 24);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.Location = new System.Drawing.Point(15, 135);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            // 
            // txtPasswordConfirm
            // 
            this.txtPasswordConfirm.Location = new System.Drawing.Point(180, 132);
            this.txtPasswordConfirm.Size = new System.Drawing.Size(260, 24);
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            this.txtPasswordConfirm.PasswordChar = '*';
            // 
            // chkSavePassword
            // 
            this.chkSavePassword.Location = new System.Drawing.Point(180, 170);
            this.chkSavePassword.AutoSize = false;
            this.chkSavePassword.Size = new System.Drawing.Size(260, 24);
            this.chkSavePassword.Name = "chkSavePassword";
            // 
            // cmdChangePassword
            // 
            this.cmdChangePassword.Location = new System.Drawing.Point(180, 205);
            this.cmdChangePassword.Size = new System.Drawing.Size(200, 34);
            this.cmdChangePassword.Name = "cmdChangePassword";
            // 
            // panBackGround06
            // 
            this.panBackGround06.Controls.Add(this.cmdOptionApply);
            this.panBackGround06.Controls.Add(this.cmdOptionCancel);
            this.panBackGround06.Location = new System.Drawing.Point(0, 0);
            this.panBackGround06.Size = new System.Drawing.Size(900, 40);
            this.panBackGround06.Name = "panBackGround06";
            // 
            // cmdOptionApply
            // 
            this.cmdOptionApply.Location = new System.Drawing.Point(10, 5);
            this.cmdOptionApply.Size = new System.Drawing.Size(100, 30);
            this.cmdOptionApply.Name = "cmdOptionApply";
            // 
            // cmdOptionCancel
            // 
            this.cmdOptionCancel.Location = new System.Drawing.Point(120, 5);
            this.cmdOptionCancel.Size = new System.Drawing.Size(100, 30);
            this.cmdOptionCancel.Name = "cmdOptionCancel";
            // 
            // chkAutoRun
            // 
            this.chkAutoRun.Location = new System.Drawing.Point(30, 60);
            this.chkAutoRun.AutoSize = false;
            this.chkAutoRun.Size = new System.Drawing.Size(600, 24);
            this.chkAutoRun.Name = "chkAutoRun";
            // 
            // lblAutoRun
            // 
            this.lblAutoRun.Location = new System.Drawing.Point(50, 88);
            this.lblAutoRun.Name = "lblAutoRun";
            // 
            // chkUsingIdleTime
            // 
            this.chkUsingIdleTime.Location = new System.Drawing.Point(30, 130);
            this.chkUsingIdleTime.AutoSize = false;
            this.chkUsingIdleTime.Size = new System.Drawing.Size(600, 24);
            this.chkUsingIdleTime.Name = "chkUsingIdleTime";
            // 
            // lblUsingIdleTime
            // 
            this.lblUsingIdleTime.Location = new System.Drawing.Point(50, 162);
            this.lblUsingIdleTime.Name = "lblUsingIdleTime";
            // 
            // intIdleTime
            // 
            this.intIdleTime.Location = new System.Drawing.Point(150, 159);
            this.intIdleTime.Size = new System.Drawing.Size(70, 24);
            this.intIdleTime.Name = "intIdleTime";
            this.intIdleTime.Minimum = 1;
            this.intIdleTime.Maximum = 1440;
            // 
            // lblMinutes
            // 
            this.lblMinutes.Location = new System.Drawing.Point(230, 162);
            this.lblMinutes.Name = "lblMinutes";
            // 
            // chkUsingHotKey
            // 
            this.chkUsingHotKey.Location = new System.Drawing.Point(30, 210);
            this.chkUsingHotKey.AutoSize = false;
            this.chkUsingHotKey.Size = new System.Drawing.Size(600, 24);
            this.chkUsingHotKey.Name = "chkUsingHotKey";
            // 
            // lblUsingHotKey
            // 
            this.lblUsingHotKey.Location = new System.Drawing.Point(50, 238);
            this.lblUsingHotKey.Name = "lblUsingHotKey";
            // 
            // chkCtrl
            // 
            this.chkCtrl.Location = new System.Drawing.Point(50, 270);
            this.chkCtrl.AutoSize = false;
            this.chkCtrl.Size = new System.Drawing.Size(70, 24);
            this.chkCtrl.Name = "chkCtrl";
            // 
            // chkAlt
            // 
            this.chkAlt.Location = new System.Drawing.Point(130, 270);
            this.chkAlt.AutoSize = false;
            this.chkAlt.Size = new System.Drawing.Size(70, 24);
            this.chkAlt.Name = "chkAlt";
            // 
            // chkShift
            // 
            this.chkShift.Location = new System.Drawing.Point(210, 270);
            this.chkShift.AutoSize = false;
            this.chkShift.Size = new System.Drawing.Size(70, 24);
            this.chkShift.Name = "chkShift";
            // 
            // cboHotKey
            // 
            this.cboHotKey.Location = new System.Drawing.Point(300, 270);
            this.cboHotKey.Size = new System.Drawing.Size(60, 24);
            this.cboHotKey.Name = "cboHotKey";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(30, 330);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Text = "Language";
            // 
            // cboLanguage
            // 
            this.cboLanguage.Location = new System.Drawing.Point(150, 327);
            this.cboLanguage.Size = new System.Drawing.Size(200, 24);
            this.cboLanguage.Name = "cboLanguage";
            // 
            // lblSerialNo_c
            // 
            this.lblSerialNo_c.Location = new System.Drawing.Point(30, 30);
            this.lblSerialNo_c.Name = "lblSerialNo_c";
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.Location = new System.Drawing.Point(180, 28);
            this.txtSerialNo.Size = new System.Drawing.Size(300, 24);
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.ReadOnly = true;
            // 
            // lblProductType_c
            // 
            this.lblProductType_c.Location = new System.Drawing.Point(30, 65);
            this.lblProductType_c.Name = "lblProductType_c";
            // 
            // lblProductType
            // 
            this.lblProductType.Location = new System.Drawing.Point(180, 65);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Text = "";
            // 
            // lblExpireDate_c
            // 
            this.lblExpireDate_c.Location = new System.Drawing.Point(30, 100);
            this.lblExpireDate_c.Name = "lblExpireDate_c";
            // 
            // lblExpireDate
            // 
            this.lblExpireDate.Location = new System.Drawing.Point(180, 100);
            this.lblExpireDate.Name = "lblExpireDate";
            this.lblExpireDate.Text = "";
            // 
            // lblPurchase
            // 
            this.lblPurchase.Location = new System.Drawing.Point(30, 150);
            this.lblPurchase.Name = "lblPurchase";
            // 
            // cmdPurchase
            // 
            this.cmdPurchase.Location = new System.Drawing.Point(30, 185);
            this.cmdPurchase.Size = new System.Drawing.Size(200, 34);
            this.cmdPurchase.Name = "cmdPurchase";
            // 
            // cmdLicense
            // 
            this.cmdLicense.Location = new System.Drawing.Point(250, 185);
            this.cmdLicense.Size = new System.Drawing.Size(200, 34);
            this.cmdLicense.Name = "cmdLicense";
            // 
            // lblQuitApplication
            // 
            this.lblQuitApplication.Location = new System.Drawing.Point(30, 30);
            this.lblQuitApplication.Name = "lblQuitApplication";
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(30, 60);
            this.cmdClose.Size = new System.Drawing.Size(160, 34);
            this.cmdClose.Name = "cmdClose";
            // 
            // lblLogOff
            // 
            this.lblLogOff.Location = new System.Drawing.Point(30, 130);
            this.lblLogOff.Name = "lblLogOff";
            // 
            // cmdLogOff
            // 
            this.cmdLogOff.Location = new System.Drawing.Point(30, 160);
            this.cmdLogOff.Size = new System.Drawing.Size(160, 34);
            this.cmdLogOff.Name = "cmdLogOff";
            // 
            // panLicense
            // 
            this.panLicense.Controls.Add(this.panLicense_Bottom);
            this.panLicense.Controls.Add(this.panLicense_Current);
            this.panLicense.Controls.Add(this.panLicense_Info);
            this.panLicense.Controls.Add(this.panLicense_Middle_3);
            this.panLicense.Controls.Add(this.panLicense_Action);
            this.panLicense.Controls.Add(this.panLicense_Middle_2);
            this.panLicense.Controls.Add(this.panLicense_Middle);
            this.panLicense.Controls.Add(this.panLicense_Title);
            this.panLicense.Name = "panLicense";
            this.panLicense.Visible = false;
            // 
            // panLicense_Bottom
            // 
            this.panLicense_Bottom.Location = new System.Drawing.Point(0, 0);
            this.panLicense_Bottom.Size = new System.Drawing.Size(900, 40);
            this.panLicense_Bottom.Name = "panLicense_Bottom";
            // 
            // panLicense_Current
            // 
            this.panLicense_Current.Controls.Add(this.lblProductInformation);
            this.panLicense_Current.Controls.Add(this.lblLicProductType_c);
            this.panLicense_Current.Controls.Add(this.lblLicProductType);
            this.panLicense_Current.Controls.Add(this.lblLicPurchaseDate_c);
            this.panLicense_Current.Controls.Add(this.lblLicPurchaseDate);
            this.panLicense_Current.Controls.Add(this.lblLicLinkDate_c);
            this.panLicense_Current.Controls.Add(this.lblLicLinkDate);
            this.panLicense_Current.Controls.Add(this.lblLicPurchaseCount_c);
            this.panLicense_Current.Controls.Add(this.lblLicPurchaseCount);
            this.panLicense_Current.Controls.Add(this.lblLicExpireDate_c);
            this.panLicense_Current.Controls.Add(this.lblLicExpireDate);
            this.panLicense_Current.Controls.Add(this.lblLicenseKeyInformation_2);
            this.panLicense_Current.Controls.Add(this.lblLicLicensekey_c2);
            this.panLicense_Current.Controls.Add(this.txtLatestLicenseKey);
            this.panLicense_Current.Location = new System.Drawing.Point(0, 0);
            this.panLicense_Current.Size = new System.Drawing.Size(900, 220);
            this.panLicense_Current.Name = "panLicense_Current";
            // 
            // panLicense_Info
            // 
            this.panLicense_Info.Controls.Add(this.lblLicenseKeyInformation);
            this.panLicense_Info.Location = new System.Drawing.Point(0, 0);
            this.panLicense_Info.Size = new System.Drawing.Size(900, 40);
            this.panLicense_Info.Name = "panLicense_Info";
            // 
            // panLicense_Middle_3
            // 
            this.panLicense_Middle_3.Location = new System.Drawing.Point(0, 0);
            this.panLicense_Middle_3.Size = new System.Drawing.Size(900, 10);
            this.panLicense_Middle_3.Name = "panLicense_Middle_3";
            // 
            // panLicense_Action
            // 
            this.panLicense_Action.Controls.Add(this.cmdLicenseOK);
            this.panLicense_Action.Controls.Add(this.cmdLicenseCancel);
            this.panLicense_Action.Location = new System.Drawing.Point(0, 0);
            this.panLicense_Action.Size = new System.Drawing.Size(900, 50);
            this.panLicense_Action.Name = "panLicense_Action";
            // 
            // panLicense_Middle_2
            // 
            this.panLicense_Middle_2.Controls.Add(this.lblLicLicensekey_c);
            this.panLicense_Middle_2.Controls.Add(this.txtLicenseKey);
            this.panLicense_Middle_2.Controls.Add(this.linkGetLicenseKey);
            this.panLicense_Middle_2.Location = new System.Drawing.Point(0, 0);
            this.panLicense_Middle_2.Size = new System.Drawing.Size(900, 70);
            this.panLicense_Middle_2.Name = "panLicense_Middle_2";
            // 
            // panLicense_Middle
            // 
            this.panLicense_Middle.Controls.Add(this.lblLicSerialNo_c);
            this.panLicense_Middle.Controls.Add(this.txtLicSerialNo);
            this.panLicense_Middle.Location = new System.Drawing.Point(0, 0);
            this.panLicense_Middle.Size = new System.Drawing.Size(900, 40);
            this.panLicense_Middle.Name = "panLicense_Middle";
            // 
            // panLicense_Title
            // 
            this.panLicense_Title.Controls.Add(this.cmdToHomeLicense);
            this.panLicense_Title.Controls.Add(this.lblLicMessage);
            this.panLicense_Title.Location = new System.Drawing.Point(0, 0);
            this.panLicense_Title.Size = new System.Drawing.Size(900, 50);
            this.panLicense_Title.Name = "panLicense_Title";
            // 
            // cmdToHomeLicense
            // 
            this.cmdToHomeLicense.Location = new System.Drawing.Point(10, 10);
            this.cmdToHomeLicense.Size = new System.Drawing.Size(80, 30);
            this.cmdToHomeLicense.Name = "cmdToHomeLicense";
            this.cmdToHomeLicense.Text = "Home";
            // 
            // lblLicMessage
            // 
            this.lblLicMessage.Location = new System.Drawing.Point(100, 15);
            this.lblLicMessage.Name = "lblLicMessage";
            // 
            // lblLicSerialNo_c
            // 
            this.lblLicSerialNo_c.Location = new System.Drawing.Point(20, 10);
            this.lblLicSerialNo_c.Name = "lblLicSerialNo_c";
            // 
            // txtLicSerialNo
            // 
            this.txtLicSerialNo.Location = new System.Drawing.Point(180, 8);
            this.txtLicSerialNo.Size = new System.Drawing.Size(300, 24);
            this.txtLicSerialNo.Name = "txtLicSerialNo";
            this.txtLicSerialNo.ReadOnly = true;
            // 
            // lblLicLicensekey_c
            // 
            this.lblLicLicensekey_c.Location = new System.Drawing.Point(20, 10);
            this.lblLicLicensekey_c.Name = "lblLicLicensekey_c";
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Location = new System.Drawing.Point(180, 8);
            this.txtLicenseKey.Size = new System.Drawing.Size(300, 24);
            this.txtLicenseKey.Name = "txtLicenseKey";
            // 
            // linkGetLicenseKey
            // 
            this.linkGetLicenseKey.Location = new System.Drawing.Point(180, 40);
            this.linkGetLicenseKey.Name = "linkGetLicenseKey";
            // 
            // cmdLicenseOK
            // 
            this.cmdLicenseOK.Location = new System.Drawing.Point(180, 10);
            this.cmdLicenseOK.Size = new System.Drawing.Size(120, 30);
            this.cmdLicenseOK.Name = "cmdLicenseOK";
            // 
            // cmdLicenseCancel
            // 
            this.cmdLicenseCancel.Location = new System.Drawing.Point(310, 10);
            this.cmdLicenseCancel.Size = new System.Drawing.Size(120, 30);
            this.cmdLicenseCancel.Name = "cmdLicenseCancel";
            // 
            // lblLicenseKeyInformation
            // 
            this.lblLicenseKeyInformation.Location = new System.Drawing.Point(20, 10);
            this.lblLicenseKeyInformation.Name = "lblLicenseKeyInformation";
            // 
            // lblProductInformation
            // 
            this.lblProductInformation.Location = new System.Drawing.Point(20, 5);
            this.lblProductInformation.Name = "lblProductInformation";
            // 
            // lblLicProductType_c
            // 
            this.lblLicProductType_c.Location = new System.Drawing.Point(20, 35);
            this.lblLicProductType_c.Name = "lblLicProductType_c";
            // 
            // lblLicProductType
            // 
            this.lblLicProductType.Location = new System.Drawing.Point(180, 35);
            this.lblLicProductType.Name = "lblLicProductType";
            this.lblLicProductType.Text = "";
            // 
            // lblLicPurchaseDate_c
            // 
            this.lblLicPurchaseDate_c.Location = new System.Drawing.Point(20, 60);
            this.lblLicPurchaseDate_c.Name = "lblLicPurchaseDate_c";
            // 
            // lblLicPurchaseDate
            // 
            this.lblLicPurchaseDate.Location = new System.Drawing.Point(180, 60);
            this.lblLicPurchaseDate.Name = "lblLicPurchaseDate";
            this.lblLicPurchaseDate.Text = "";
            // 
            // lblLicLinkDate_c
            // 
            this.lblLicLinkDate_c.Location = new System.Drawing.Point(20, 85);
            this.lblLicLinkDate_c.Name = "lblLicLinkDate_c";
            // 
            // lblLicLinkDate
            // 
            this.lblLicLinkDate.Location = new System.Drawing.Point(180, 85);
            this.lblLicLinkDate.Name = "lblLicLinkDate";
            this.lblLicLinkDate.Text = "";
            // 
            // lblLicPurchaseCount_c
            // 
            this.lblLicPurchaseCount_c.Location = new System.Drawing.Point(20, 110);
            this.lblLicPurchaseCount_c.Name = "lblLicPurchaseCount_c";
            // 
            // lblLicPurchaseCount
            // 
            this.lblLicPurchaseCount.Location = new System.Drawing.Point(180, 110);
            this.lblLicPurchaseCount.Name = "lblLicPurchaseCount";
            this.lblLicPurchaseCount.Text = "";
            // 
            // lblLicExpireDate_c
            // 
            this.lblLicExpireDate_c.Location = new System.Drawing.Point(20, 135);
            this.lblLicExpireDate_c.Name = "lblLicExpireDate_c";
            // 
            // lblLicExpireDate
            // 
            this.lblLicExpireDate.Location = new System.Drawing.Point(180, 135);
            this.lblLicExpireDate.Name = "lblLicExpireDate";
            this.lblLicExpireDate.Text = "";
            // 
            // lblLicenseKeyInformation_2
            // 
            this.lblLicenseKeyInformation_2.Location = new System.Drawing.Point(20, 165);
            this.lblLicenseKeyInformation_2.Name = "lblLicenseKeyInformation_2";
            // 
            // lblLicLicensekey_c2
            // 
            this.lblLicLicensekey_c2.Location = new System.Drawing.Point(20, 190);
            this.lblLicLicensekey_c2.Name = "lblLicLicensekey_c2";
            // 
            // txtLatestLicenseKey
            // 
            this.txtLatestLicenseKey.Location = new System.Drawing.Point(180, 188);
            this.txtLatestLicenseKey.Size = new System.Drawing.Size(300, 24);
            this.txtLatestLicenseKey.Name = "txtLatestLicenseKey";
            this.txtLatestLicenseKey.ReadOnly = true;
            // 
            // frmHideCloudMain
            // 
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.panLicense);
            this.Name = "frmHideCloudMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmHideCloudMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHideCloudMain_FormClosing);
            this.tmrCheckCloudFolder.Tick += new System.EventHandler(this.tmrCheckCloudFolder_Tick);
            this.tmrCloseMain.Tick += new System.EventHandler(this.tmrCloseMain_Tick);
            this.chkLockGoogleDrive.CheckedChanged += new System.EventHandler(this.chkLockGoogleDrive_CheckedChanged);
            this.chkLockGoogleDriveEvenifLogon.CheckedChanged += new System.EventHandler(this.chkLockGoogleDrive_CheckedChanged);
            this.optGoogleDriveDenyAccess.CheckedChanged += new System.EventHandler(this.chkLockGoogleDrive_CheckedChanged);
            this.optGoogleDriveReadOnly.CheckedChanged += new System.EventHandler(this.chkLockGoogleDrive_CheckedChanged);
            this.chkLockGoogleFS.CheckedChanged += new System.EventHandler(this.chkLockGoogleDrive_CheckedChanged);
            this.chkLockGoogleFSEvenifLogon.CheckedChanged += new System.EventHandler(this.chkLockGoogleDrive_CheckedChanged);
            this.optGoogleFSDenyAccess.CheckedChanged += new System.EventHandler(this.chkLockGoogleDrive_CheckedChanged);
            this.optGoogleFSReadOnly.CheckedChanged += new System.EventHandler(this.chkLockGoogleDrive_CheckedChanged);
            this.chkLockDropBox.CheckedChanged += new System.EventHandler(this.chkLockDropBox_CheckedChanged);
            this.chkLockDropBoxEvenifLogon.CheckedChanged += new System.EventHandler(this.chkLockDropBox_CheckedChanged);
            this.optDropBoxDenyAccess.CheckedChanged += new System.EventHandler(this.chkLockDropBox_CheckedChanged);
            this.optDropBoxReadOnly.CheckedChanged += new System.EventHandler(this.chkLockDropBox_CheckedChanged);
            this.chkLockOneDrive.CheckedChanged += new System.EventHandler(this.chkLockOneDrive_CheckedChanged);
            this.chkLockOneDriveEvenifLogon.CheckedChanged += new System.EventHandler(this.chkLockOneDrive_CheckedChanged);
            this.optOneDriveDenyAccess.CheckedChanged += new System.EventHandler(this.chkLockOneDrive_CheckedChanged);
            this.optOneDriveReadOnly.CheckedChanged += new System.EventHandler(this.chkLockOneDrive_CheckedChanged);
            this.chkLockBox.CheckedChanged += new System.EventHandler(this.chkLockBox_CheckedChanged);
            this.chkLockBoxEvenifLogon.CheckedChanged += new System.EventHandler(this.chkLockBox_CheckedChanged);
            this.optBoxDenyAccess.CheckedChanged += new System.EventHandler(this.chkLockBox_CheckedChanged);
            this.optBoxReadOnly.CheckedChanged += new System.EventHandler(this.chkLockBox_CheckedChanged);
            this.chkLockAmazon.CheckedChanged += new System.EventHandler(this.chkLockAmazon_CheckedChanged);
            this.chkLockAmazonEvenifLogon.CheckedChanged += new System.EventHandler(this.chkLockAmazon_CheckedChanged);
            this.optAmazonDenyAccess.CheckedChanged += new System.EventHandler(this.chkLockAmazon_CheckedChanged);
            this.optAmazonReadOnly.CheckedChanged += new System.EventHandler(this.chkLockAmazon_CheckedChanged);
            this.chkLockDesktop.CheckedChanged += new System.EventHandler(this.chkLockDesktop_CheckedChanged);
            this.chkLockDesktopEvenifLogon.CheckedChanged += new System.EventHandler(this.chkLockDesktop_CheckedChanged);
            this.optDesktopDenyAccess.CheckedChanged += new System.EventHandler(this.chkLockDesktop_CheckedChanged);
            this.optDesktopReadOnly.CheckedChanged += new System.EventHandler(this.chkLockDesktop_CheckedChanged);
            this.chkLockDocuments.CheckedChanged += new System.EventHandler(this.chkLockDocuments_CheckedChanged);
            this.chkLockDocumentsEvenifLogon.CheckedChanged += new System.EventHandler(this.chkLockDocuments_CheckedChanged);
            this.optDocumentsDenyAccess.CheckedChanged += new System.EventHandler(this.chkLockDocuments_CheckedChanged);
            this.optDocumentsReadOnly.CheckedChanged += new System.EventHandler(this.chkLockDocuments_CheckedChanged);
            this.chkLockPictures.CheckedChanged += new System.EventHandler(this.chkLockPictures_CheckedChanged);
            this.chkLockPicturesEvenifLogon.CheckedChanged += new System.EventHandler(this.chkLockPictures_CheckedChanged);
            this.optPicturesDenyAccess.CheckedChanged += new System.EventHandler(this.chkLockPictures_CheckedChanged);
            this.optPicturesReadOnly.CheckedChanged += new System.EventHandler(this.chkLockPictures_CheckedChanged);
            this.chkUsingIdleTime.CheckedChanged += new System.EventHandler(this.chkUsingIdleTime_CheckedChanged);
            this.chkUsingHotKey.CheckedChanged += new System.EventHandler(this.chkUsingHotKey_CheckedChanged);
            this.chkAutoRun.CheckedChanged += new System.EventHandler(this.Option_Changed);
            this.chkCtrl.CheckedChanged += new System.EventHandler(this.Option_Changed);
            this.chkAlt.CheckedChanged += new System.EventHandler(this.Option_Changed);
            this.chkShift.CheckedChanged += new System.EventHandler(this.Option_Changed);
            this.intIdleTime.ValueChanged += new System.EventHandler(this.Option_Changed);
            this.cboHotKey.SelectedIndexChanged += new System.EventHandler(this.Option_Changed);
            this.tmrIdleTime.Tick += new System.EventHandler(this.tmrIdleTime_Tick);
            this.cmdEDApply.Click += new System.EventHandler(this.cmdEDApply_Click);
            this.cmdEDCancel.Click += new System.EventHandler(this.cmdEDCancel_Click);
            this.cmdOptionApply.Click += new System.EventHandler(this.cmdOptionApply_Click);
            this.cmdOptionCancel.Click += new System.EventHandler(this.cmdOptionCancel_Click);
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            this.cmdLogOff.Click += new System.EventHandler(this.cmdLogOff_Click);
            this.cmdChangePassword.Click += new System.EventHandler(this.cmdChangePassword_Click);
            this.cmdLicense.Click += new System.EventHandler(this.cmdLicense_Click);
            this.cmdToHomeLicense.Click += new System.EventHandler(this.cmdToHomeLicense_Click);
            this.cmdLicenseCancel.Click += new System.EventHandler(this.cmdToHomeLicense_Click);
            this.ResumeLayout(false);
        }
    }
}
