/*
 * Builds, localizes, hides and tears down the main window of the cloud-folder protection app.
 * InitializeStep creates the pipe server, lays out the pages and the tray button, opens the two
 * driver handles and loads the saved cloud and option settings into the controls. The
 * InitializeLanguage methods put localized text on the controls, and
 * InitializeLanguage_CloudInstalled relies on the L_bInstall flags being set beforehand.
 * RestoreWindow switches between the visible window and a hidden state that is reached again
 * through the tray icon or a hotkey. BeforeQuit asks the user to confirm, and FinalizeStep stops
 * the timers, releases both driver handles and closes the local pipe server.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Drawing;
using clsCommon;
using FolderProtect.Properties;
using clsLang;
using System.IO;
using clsGlobal;
using clsItls;
using clsPIPE;
using clsPipeServer;
using clsLog;

namespace FolderProtect
{
    public partial class frmHideCloudMain : Telerik.WinControls.UI.RadForm, IMyHideCloudCloseInterface 
    {

        /// <summary>
        /// One-time setup of the form. The pipe server is created first, and each driver handle is
        /// stored in a field so that FinalizeStep can release it later. A failed driver step does
        /// not stop setup; it only raises bErrorForceStopByDriver and writes a log entry. The
        /// method ends by leaving both Apply/Cancel pairs disabled, so the pages start with no
        /// pending edits.
        /// </summary>
        private void InitializeStep()
        {
            // The form passes itself to the pipe server so the server can reach it through this
            // form's interfaces.
            refPipeServer = new clsPipeServer.main(this);

            // InitializeLanguage and RestoreWindow later overwrite this with a localized title
            // that includes the version number.
            this.Text = "Hide Cloud Drive";

            panMain.Dock = DockStyle.Fill;
            mainPage.Dock = DockStyle.Fill;

            // License
            panLicense.Dock = DockStyle.Fill;
            // Top-docked panels stack in reverse order of their z-order, so these lines set
            // placement only, and their visual order comes from the designer's z-order.
            panLicense_Title.Dock = DockStyle.Top;
            panLicense_Middle.Dock = DockStyle.Top;
            panLicense_Middle_2.Dock = DockStyle.Top;
            panLicense_Middle_3.Dock = DockStyle.Top;
            panLicense_Info.Dock = DockStyle.Top;
            panLicense_Action.Dock = DockStyle.Top;
            panLicense_Current.Dock = DockStyle.Top;
            panLicense_Bottom.Dock = DockStyle.Bottom;
            panLicense_Title.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panLicense_Action.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround_dark;
            panLicense_Info.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panLicense_Current.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panLicense_Bottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // The license text boxes lose their border and take the panel color, so they look like
            // plain labels that can still be selected.
            txtLicSerialNo.TextBoxElement.Border.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            txtLicSerialNo.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            txtLatestLicenseKey.TextBoxElement.Border.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            txtLatestLicenseKey.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            txtSerialNo.TextBoxElement.Border.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;

            panMain.Visible = true;
            //
            // Traybar
            //
            TraybarButton.Text = "Move to TrayBar";
            TraybarButton.AutoSize = false;
            // The button matches the minimize button's height so it sits evenly in the title bar,
            // and its width is fixed at 220 because AutoSize is turned off.
            TraybarButton.Size = new Size(220, base.FormElement.TitleBar.MinimizeButton.Size.Height);
            TraybarButton.Click += new System.EventHandler(this.TraybarButton_Click);
            // Index 0 puts the button before the minimize, maximize and close buttons in the title
            // bar's button strip.
            base.FormElement.TitleBar.SystemButtons.Children.Insert(0, TraybarButton);
            int CurY = base.FormElement.TitleBar.Size.Height;
            int T = base.FormElement.BorderThickness.Top;
            // Y is the title bar height minus the button height minus twice the top border. For
            // example, a 30 px bar, a 24 px button and a 2 px border give 30 - 24 - 4 = 2.
            TraybarButton.Location = new System.Drawing.Point(base.FormElement.TitleBar.MinimizeButton.Location.X, CurY - base.FormElement.TitleBar.MinimizeButton.Size.Height - (T * 2));
            // The tray menu holds three items in this order: view console, log off and exit. It is
            // attached to MyNotify below.
            contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.contextMenu1.MenuItems.AddRange(
                new System.Windows.Forms.MenuItem[] {
            this.mnuViewConsole,
            this.mnuLogOff,
            this.mnuExit});
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            this.mnuLogOff.Click += new System.EventHandler(this.mnuLogOff_Click);
            this.mnuViewConsole.Click += new System.EventHandler(this.mnuViewConsole_Click);
            MyNotify.ContextMenu = contextMenu1;
            // The tray icon stays hidden while the window is shown. RestoreWindow(false) is the
            // only place here that makes it visible.
            MyNotify.Visible = false;

            // ltis dll Prepare
            G_AFP_Handle = refItls.InitializeDriver();
            // A handle greater than zero counts as a loaded driver. Zero or a negative value skips
            // the password step and is treated as a load failure.
            if (G_AFP_Handle > 0)                               // Control dll
            {
                // The driver only gets its password when the handle is valid. If that call fails,
                // the same force-stop flag is raised as for a load failure.
                if (!refItls.ChangeDriverPassword(G_AFP_Handle, clsItls.clsItls.g_AFP_Password) )                        // password initialize
                {
                    bErrorForceStopByDriver = true;         // AppInit_Password (Very Important) Add 2015.4.15
                    refLog.WriteLogFile("Error Driver Change password", clsLog.main.LogType.Error);
                }
            }
            else
            {
                bErrorForceStopByDriver = true;
                refLog.WriteLogFile("Error Driver InitializeDriver", clsLog.main.LogType.Error);
            }

            // The encryption driver goes through the same checks as the first driver but on its
            // own. A failure in either driver sets bErrorForceStopByDriver, and nothing in this
            // file clears it.
            G_ATE_Handle = refItls.InitializeDriver_Encrypt();
            if (G_ATE_Handle > 0)                               // Control dll
            {
                if (!refItls.ChangeDriverPassword_Encrypt(G_ATE_Handle, clsItls.clsItls.g_ATE_Password))                        // password initialize
                {
                    bErrorForceStopByDriver = true;         // AppInit_Password (Very Important) Add 2015.4.15
                    refLog.WriteLogFile("Error Driver Change password (Encryption)", clsLog.main.LogType.Error);
                }
            }
            else
            {
                bErrorForceStopByDriver = true;
                refLog.WriteLogFile("Error Driver load  (Encryption)", clsLog.main.LogType.Error);
            }

            // Text wrapping lets long localized page titles fit inside the fixed 250 px tab width
            // set below.
            mainPage_Intro.Item.TextWrap = true;
            mainPage_Cloud.Item.TextWrap = true;
            mainPage_ChangePassword.Item.TextWrap = true;
            mainPage_Option.Item.TextWrap = true;
            mainPage_Purchase.Item.TextWrap = true;
            mainPage_Exit.Item.TextWrap = true;

            //
            // mainpage
            //
            mainPage.ViewElement.ItemDragMode = PageViewItemDragMode.None;

            // Setting MinSize and MaxSize to the same value pins every strip tab at 250x50,
            // whatever its text or image.
            foreach (RadPageViewItem Item in (mainPage.ViewElement as RadPageViewStripElement).Items)
            {
                Item.MinSize = new Size(250, 50);
                Item.MaxSize = new Size(250, 50);
            }
            // EqualHeight makes the page view give every tab the same height.
            mainPage.ItemSizeMode = PageViewItemSizeMode.EqualHeight;

            //
            // read Data to Cloud control
            //
            ReadDataToCloudControl(true);

            //
            // Set Option Control
            //
            SetOptionControlStatus_LockGoogleDrive();
            // Each SetOptionControlStatus_Lock call runs separately per location: five cloud
            // drives and three local folders.
            SetOptionControlStatus_LockDropBox();
            SetOptionControlStatus_LockOneDrive();
            SetOptionControlStatus_LockBox();
            SetOptionControlStatus_LockAmazon();
            SetOptionControlStatus_LockDesktop();
            SetOptionControlStatus_LockDocuments();
            SetOptionControlStatus_LockPictures();

            cmdEDApply.Enabled = false;
            cmdEDCancel.Enabled = false;

            // bIsIgnore is raised only while cboLanguage is filled by code, and lowered right
            // after. Other code can use it to tell this fill apart from a user's choice.
            bIsIgnore = true;

            clsLang.clsLang ObjLang = new clsLang.clsLang();
            ObjLang.makeLanguageCode(cboLanguage);

            bIsIgnore = false;

            // This adds 26 letters. Keys.A through Keys.Z match the ASCII codes of 'A' to 'Z', so
            // item index 0 is "A" and index 25 is "Z". RestoreWindow depends on this mapping.
            for ( int i = (int)System.Windows.Forms.Keys.A ; i <= (int)System.Windows.Forms.Keys.Z ; i++)
            {
                cboHotKey.Items.Add( ((char)i).ToString() );
            }

            // This runs after cboLanguage and cboHotKey are filled, so any selection it sets has
            // items to point to.
            ReadDataToOptionControl(true);

            cmdOptionApply.Enabled = false;
            cmdOptionCancel.Enabled = false;

            refCommon.SetImageButton_Normal(cmdToHomeLicense);

            // The idle time is in minutes, from 1 minute up to 1440, which is one day.
            intIdleTime.Minimum = 1;
            intIdleTime.Maximum = 1440;

            txtCurPassword.ShowClearButton = true;
            txtPassword.ShowClearButton = true;
            txtPasswordConfirm.ShowClearButton = true;
            txtUpdateEMail.ShowClearButton = true;
            // Turning shortcuts off on the three password boxes blocks the standard keyboard
            // shortcuts such as copy and paste in them.
            txtCurPassword.ShortcutsEnabled = false;
            txtPassword.ShortcutsEnabled = false;
            txtPasswordConfirm.ShortcutsEnabled = false;

            lblAutoRun.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            lblAutoRun.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            lblUsingHotKey.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            lblUsingHotKey.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
        }


        /// <summary>
        /// Gives the two toolbar strips the same look. One strip holds the cloud page's
        /// Apply/Cancel pair and the other the option page's Apply/Cancel pair: top-docked,
        /// panel-colored and borderless.
        /// </summary>
        private void SetToolbarFrame()
        {
            panBackGround03.Dock = DockStyle.Top;
            panBackGround03.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdEDApply.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdEDCancel.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdEDApply.ButtonElement.ShowBorder = false;
            cmdEDCancel.ButtonElement.ShowBorder = false;

            panBackGround06.Dock = DockStyle.Top;
            panBackGround06.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdOptionApply.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdOptionCancel.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdOptionApply.ButtonElement.ShowBorder = false;
            cmdOptionCancel.ButtonElement.ShowBorder = false;
        }


        /// <summary>
        /// Sets the icon on each page tab. Only the intro tab gets the "select" image and a solid
        /// green fill, so it starts out looking selected.
        /// </summary>
        private void SetImageToControls()
        {
            mainPage_Intro.Image = global::FolderProtect.Properties.Resources.pv_intro_select;
            mainPage_Cloud.Image = global::FolderProtect.Properties.Resources.pv_cloud_hide;
            mainPage_ChangePassword.Image = global::FolderProtect.Properties.Resources.pv_change_password;
            mainPage_Option.Image = global::FolderProtect.Properties.Resources.pv_option;
            mainPage_Purchase.Image = global::FolderProtect.Properties.Resources.pv_purchase;
            mainPage_Exit.Image = global::FolderProtect.Properties.Resources.pv_exit;

            mainPage_Intro.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Green;
            mainPage_Intro.Item.DrawFill = true;
            mainPage_Intro.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
        }



        /// <summary>
        /// Puts the current language's strings on every control that is always present. It also
        /// picks the intro PDF that matches the language code.
        /// </summary>
        private void InitializeLanguage()
        {
            // This title format is built again the same way in RestoreWindow(true), so a change
            // here needs the same change there.
            this.Text = clsLang.clsLang.msg_company_name + " : " + clsLang.clsLang.msg_product_hidecloud + "     " + clsLang.clsLang.msg_version_no + ": " + clsGlobal.clsGlobal.g_VersionNo;
            linkMainPage.Text = clsLang.clsLang.msg_visit_page + ": www.dalmeTix.example";

            // InitializeStep also sets this button text. Whichever of the two runs last decides
            // what is shown.
            TraybarButton.Text = clsLang.clsLang.msg_movetotray;
            mnuExit.Text = clsLang.clsLang.msg_exit;
            mnuLogOff.Text = clsLang.clsLang.msg_logoff;
            mnuViewConsole.Text = clsLang.clsLang.msg_tray_viewconsole;
            MyNotify.Text = clsLang.clsLang.msg_product_hidecloud;
            MyNotify.BalloonTipText = clsLang.clsLang.msg_product_hidecloud;
            MyNotify.BalloonTipTitle = clsLang.clsLang.msg_product_hidecloud;

            mainPage_Intro.Text = clsLang.clsLang.msg_introduce;
            mainPage_Cloud.Text = clsLang.clsLang.msg_cloud_drive;
            mainPage_ChangePassword.Text = clsLang.clsLang.msg_page_change_email_and_password;
            mainPage_Option.Text = clsLang.clsLang.msg_page_option;
            mainPage_Purchase.Text = clsLang.clsLang.msg_purchase;
            mainPage_Exit.Text = clsLang.clsLang.msg_exit;



            cmdEDApply.Text = clsLang.clsLang.msg_short_apply;
            cmdEDCancel.Text = clsLang.clsLang.msg_short_cancel;

            lblLocalPC.Text = clsLang.clsLang.msg_local_pc;
            lblDeviceLock.Text = clsLang.clsLang.msg_lockmethod;
            lblDeviceLockAdmin.Text = clsLang.clsLang.msg_lockadmin;
            lblDeviceDenyAccess.Text = clsLang.clsLang.msg_denyaccess;
            lblDeviceReadOnly.Text = clsLang.clsLang.msg_readonly;
            lblDesktop.Text = clsLang.clsLang.msg_predefined_desktop;
            lblDocuments.Text = clsLang.clsLang.msg_predefined_mydocuments;
            lblPictures.Text = clsLang.clsLang.msg_predefined_mypictures;

            grpEMail.Text = clsLang.clsLang.msg_email_update;
            lblChangeEMail.Text = clsLang.clsLang.msg_change_email_title;
            lblUpdateEMail.Text = clsLang.clsLang.msg_email;
            cmdUpdateEMail.Text = clsLang.clsLang.msg_email_update;

            grpPassword.Text = clsLang.clsLang.msg_password_update;
            lblChangePassword.Text = clsLang.clsLang.msg_change_password_title;
            lblCurPassword.Text = clsLang.clsLang.msg_change_cur_password;
            lblPassword.Text = clsLang.clsLang.msg_change_chg_password;
            lblConfirmPassword.Text = clsLang.clsLang.msg_confirmpassword;

            chkSavePassword.Text = clsLang.clsLang.msg_change_save_to_server;
            cmdChangePassword.Text = clsLang.clsLang.msg_password_update;

            chkAutoRun.Text = clsLang.clsLang.msg_restart_msg_01;
            lblAutoRun.Text = clsLang.clsLang.msg_restart_msg_02;
            chkUsingIdleTime.Text = clsLang.clsLang.msg_idle_and_logout_msg;
            lblUsingIdleTime.Text = clsLang.clsLang.msg_idletime;
            lblMinutes.Text = clsLang.clsLang.msg_minutes;
            chkUsingHotKey.Text = clsLang.clsLang.msg_hide_msg_01;
            lblUsingHotKey.Text = clsLang.clsLang.msg_hide_msg_02;
            chkCtrl.Text = clsLang.clsLang.msg_ctrl;
            chkAlt.Text = clsLang.clsLang.msg_alt;
            chkShift.Text = clsLang.clsLang.msg_shift;

            cmdOptionApply.Text = clsLang.clsLang.msg_short_apply;
            cmdOptionCancel.Text = clsLang.clsLang.msg_short_cancel;

            lblQuitApplication.Text = clsLang.clsLang.msg_status_close;
            cmdClose.Text = clsLang.clsLang.msg_exit;
            lblLogOff.Text = clsLang.clsLang.msg_status_logoff;
            cmdLogOff.Text = clsLang.clsLang.msg_logoff;

            lblSerialNo_c.Text = clsLang.clsLang.msg_serialno;
            // The serial number comes from global state and is not translated. It is set here so
            // it appears together with its localized label.
            txtSerialNo.Text = clsGlobal.clsGlobal.g_SerialNo;
            lblProductType_c.Text = clsLang.clsLang.msg_product_type;
            lblExpireDate_c.Text = clsLang.clsLang.msg_expire_date;

            lblPurchase.Text = clsLang.clsLang.msg_purchase_using;
            cmdPurchase.Text = clsLang.clsLang.msg_purchase;
            cmdLicense.Text = clsLang.clsLang.msg_register_licensekey;

            // The file name comes from the language code. For example, code "de" gives
            // Language\HCIntro_de.pdf under the startup folder.
            szIntroPDFFile = Application.StartupPath + "\\Language\\HCIntro_" + clsLang.clsLang.g_LanguageCode + ".pdf" ;
            // If there is no PDF for the current language, the English file is used instead.
            if( !File.Exists( szIntroPDFFile ) )
            {
                szIntroPDFFile = Application.StartupPath + "\\Language\\HCIntro_en.pdf";
            }
            // If the English file is also missing, the viewer is left empty and no exception is
            // raised.
            if( File.Exists( szIntroPDFFile ) )
            {
                pdfIntro.LoadDocument(szIntroPDFFile);
                pdfIntro.ViewerMode = FixedDocumentViewerMode.TextSelection;
            }
        }

        /// <summary>
        /// Each of the six L_bInstall flags decides the text and color of one label: "installed" in
        /// DodgerBlue or "not installed" in Gray. The flags must be set before this runs, or the
        /// labels show stale values.
        /// </summary>
        private void InitializeLanguage_CloudInstalled()
        {
            if (L_bInstallGoogleDrive)
            {
                lblInstall_GoogleDrive.Text = clsLang.clsLang.msg_installed;
                lblInstall_GoogleDrive.ForeColor = System.Drawing.Color.DodgerBlue;
            }
            else
            {
                lblInstall_GoogleDrive.Text = clsLang.clsLang.msg_not_installed;
                lblInstall_GoogleDrive.ForeColor = System.Drawing.Color.Gray;
            }
            if (L_bInstallGoogleFS)
            {
                lblInstall_GoogleFS.Text = clsLang.clsLang.msg_installed;
                lblInstall_GoogleFS.ForeColor = System.Drawing.Color.DodgerBlue;
            }
            else
            {
                lblInstall_GoogleFS.Text = clsLang.clsLang.msg_not_installed;
                lblInstall_GoogleFS.ForeColor = System.Drawing.Color.Gray;
            }
            if (L_bInstallDropBox)
            {
                lblInstall_DropBox.Text = clsLang.clsLang.msg_installed;
                lblInstall_DropBox.ForeColor = System.Drawing.Color.DodgerBlue;
            }
            else
            {
                lblInstall_DropBox.Text = clsLang.clsLang.msg_not_installed;
                lblInstall_DropBox.ForeColor = System.Drawing.Color.Gray;
            }
            if (L_bInstallOneDrive)
            {
                lblInstall_OneDrive.Text = clsLang.clsLang.msg_installed;
                lblInstall_OneDrive.ForeColor = System.Drawing.Color.DodgerBlue;
            }
            else
            {
                lblInstall_OneDrive.Text = clsLang.clsLang.msg_not_installed;
                lblInstall_OneDrive.ForeColor = System.Drawing.Color.Gray;
            }

            if (L_bInstallBox)
            {
                lblInstall_Box.Text = clsLang.clsLang.msg_installed;
                lblInstall_Box.ForeColor = System.Drawing.Color.DodgerBlue;
            }
            else
            {
                lblInstall_Box.Text = clsLang.clsLang.msg_not_installed;
                lblInstall_Box.ForeColor = System.Drawing.Color.Gray;
            }

            if (L_bInstallAmazon)
            {
                lblInstall_Amazon.Text = clsLang.clsLang.msg_installed;
                lblInstall_Amazon.ForeColor = System.Drawing.Color.DodgerBlue;
            }
            else
            {
                lblInstall_Amazon.Text = clsLang.clsLang.msg_not_installed;
                lblInstall_Amazon.ForeColor = System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// Fills the license panel with localized labels. The serial number is copied from global
        /// state into the read-only style text box.
        /// </summary>
        private void InitializeLanguage_License()
        {
            lblLicMessage.Text = clsLang.clsLang.msg_register_licensekey_serialno;
            lblProductInformation.Text = clsLang.clsLang.msg_product_information;
            lblLicenseKeyInformation.Text = clsLang.clsLang.msg_licensekey_information;
            lblLicenseKeyInformation_2.Text = clsLang.clsLang.msg_licensekey_latest;

            lblLicSerialNo_c.Text = clsLang.clsLang.msg_serialno;
            txtLicSerialNo.Text = clsGlobal.clsGlobal.g_SerialNo;
            lblLicLicensekey_c.Text = clsLang.clsLang.msg_licensekey;
            lblLicLicensekey_c2.Text = clsLang.clsLang.msg_licensekey;
            lblLicProductType_c.Text = clsLang.clsLang.msg_product_type;
            linkGetLicenseKey.Text = clsLang.clsLang.msg_licensekey_forgot;


            lblLicPurchaseDate_c.Text = clsLang.clsLang.msg_purchase_date;
            lblLicLinkDate_c.Text = clsLang.clsLang.msg_register_date;
            lblLicPurchaseCount_c.Text = clsLang.clsLang.msg_purchase_period;
            lblLicExpireDate_c.Text = clsLang.clsLang.msg_expire_date;

            cmdLicenseOK.Text = clsLang.clsLang.msg_register;
            cmdLicenseCancel.Text = clsLang.clsLang.msg_cancel;
        }


        /// <summary>
        /// With true, the window is shown again and the tray icon hidden. With false, the window is
        /// hidden, and the way back depends on the hotkey option: the tray icon when the hotkey is
        /// off, or a registered hotkey with no tray icon when it is on.
        /// </summary>
        private void RestoreWindow( bool isRestore )
        {
            if (isRestore)
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.ShowInTaskbar = true;
                // The title is rebuilt because the hide path below sets it to an empty string.
                this.Text = clsLang.clsLang.msg_company_name + " : " + clsLang.clsLang.msg_product_hidecloud + "     " + clsLang.clsLang.msg_version_no + ": " + clsGlobal.clsGlobal.g_VersionNo;
                MyNotify.Visible = false;
                return;
            }

            // Any open overlay forms, the shadow form and the shared message box form, are closed
            // and set to null first, so none stays on screen after the main window is hidden.
            if( ShadowTransForm != null )
            {
                ShadowTransForm.Close();
                ShadowTransForm = null;
            }

            if( clsCommon.main.MessageBoxTransForm != null )
            {
                clsCommon.main.MessageBoxTransForm.Close();
                clsCommon.main.MessageBoxTransForm = null;
            }

            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Minimized;
            // The title is cleared while the window is hidden.
            this.Text = "";
            this.Hide();

            // When the hotkey is off, the tray icon is the only way to bring the window back, so
            // it must be made visible here.
            if (mainOption.bHotKey == false)
            {
                MyNotify.Visible = true;
                return;
            }

            // The hotkey letter is HotKey_Index plus Keys.A, which matches the order in which
            // cboHotKey was filled. For example, index 2 gives Keys.A + 2, which is Keys.C (67).
            refCommon.SetHotkey(this, Handle, 0, mainOption.bHotKey, mainOption.bHotKey_Ctrl, mainOption.bHotKey_Alt, mainOption.bHotKey_Shift, mainOption.HotKey_Index + (int)System.Windows.Forms.Keys.A);
            MyNotify.Visible = false;
        }


        /// <summary>
        /// The title bar tray button always hides the window. It never restores it.
        /// </summary>
        private void TraybarButton_Click(object sender, EventArgs e)
        {
            RestoreWindow(false);
        }


        /// <summary>
        /// Returns true only when the user answers Yes. No, or closing the box any other way,
        /// returns false and the quit is cancelled.
        /// </summary>
        private bool BeforeQuit()
        {
            string szMsg = clsLang.clsLang.msg_status_close;

            string szTitle = "";
            // An empty title is passed, so the message box shows only the localized close message.
            if (refCommon.ShowMyMessageBox(this, szMsg, System.Windows.Forms.MessageBoxButtons.YesNo, clsCommon.main.MessageType.Notify, szTitle, null, -1) != System.Windows.Forms.DialogResult.Yes)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Shutdown sequence. The timers are stopped first so that none of them fires after the
        /// driver handles below are reset.
        /// </summary>
        private void FinalizeStep()
        {
            tmrIdleTime.Enabled = false;
            tmrCheckRegisterUntilSuccess.Enabled = false;
            tmrVersionUp.Enabled = false;
            tmrCheckCloudFolder.Enabled = false;
            MyNotify.Visible = false;

            // Each handle is set to zero after it is terminated, which matches the
            // greater-than-zero test used in InitializeStep to mean "loaded".
            refItls.TerminateDriver(G_AFP_Handle);
            G_AFP_Handle = 0;

            refItls.TerminateDriver(G_ATE_Handle);
            G_ATE_Handle = 0;

            // Close PIPE client 
            clsPIPE.Main clsPipe = new clsPIPE.Main();
            // The pipe is closed by its global name through a new helper instance, so this step
            // does not depend on the refPipeServer object created in InitializeStep.
            clsPipe.CloseLocalPipeServer(clsGlobal.clsGlobal.g_PipeNameOfMainApp);
        }
    }
}
