/*
 * Holds the program's interface texts as public static string fields. These fields are not
 * read-only, so any code can overwrite them at run time, and every later reader then sees the new
 * text. English is the only language, and makeLanguageCode fills the language list with that one
 * entry.
 */
using Telerik.WinControls.UI;

namespace clsLang
{
    /// <summary>
    /// The program's texts. English is the only language the program carries.
    /// </summary>
    public class clsLang
    {
        /// <summary>
        /// This matches the only entry that makeLanguageCode adds to the list.
        /// </summary>
        public static string g_LanguageCode = "en";

        public static string msg_company_name = "dalmeTix";
        /// <summary>
        /// ShowMyMessageBox also uses this text as the title whenever a caller passes an empty
        /// title, so changing it renames every untitled message box.
        /// </summary>
        public static string msg_product_hidecloud = "Hide Cloud Drive";
        public static string msg_version_no = "Version";
        public static string msg_visit_page = "Visit our web page";
        /// <summary>
        /// These texts are for the window and tray actions: moving to the tray, exiting, logging
        /// off, logging on and reopening the window.
        /// </summary>
        public static string msg_movetotray = "Move to TrayBar";
        public static string msg_exit = "Exit";
        public static string msg_logoff = "LogOff";
        public static string msg_logon = "LogOn";
        public static string msg_tray_viewconsole = "View Screen";
        /// <summary>
        /// These texts share their names with the pages of the main page view.
        /// </summary>
        public static string msg_introduce = "Introduction";
        public static string msg_cloud_drive = "Cloud Drive";
        public static string msg_page_change_email_and_password = "Change E-mail and Password";
        public static string msg_page_option = "Option";
        public static string msg_purchase = "Purchase";
        /// <summary>
        /// msg_short_cancel and msg_cancel hold the same text but are separate fields, so changing
        /// one does not change the other.
        /// </summary>
        public static string msg_short_apply = "Apply";
        public static string msg_short_cancel = "Cancel";
        public static string msg_cancel = "Cancel";
        public static string msg_local_pc = "Local PC";
        /// <summary>
        /// These texts are for the lock columns: lock, lock even after logon, deny access and read
        /// only.
        /// </summary>
        public static string msg_lockmethod = "Lock";
        public static string msg_lockadmin = "Lock even if logon";
        public static string msg_denyaccess = "Deny access";
        public static string msg_readonly = "Read only";
        public static string msg_predefined_desktop = "Desktop";
        public static string msg_predefined_mydocuments = "Documents";
        public static string msg_predefined_mypictures = "Pictures";
        /// <summary>
        /// These two texts form a pair for showing whether an item is installed.
        /// </summary>
        public static string msg_installed = "Installed";
        public static string msg_not_installed = "Not installed";
        /// <summary>
        /// The e-mail and password texts, including the messages for an empty, wrong or mismatched
        /// password and for a successful change.
        /// </summary>
        public static string msg_email_update = "Update E-mail";
        public static string msg_change_email_title = "Change the e-mail address that your license is registered to.";
        public static string msg_email = "E-mail";
        public static string msg_password_update = "Change Password";
        public static string msg_change_password_title = "Change the password that unlocks Hide Cloud Drive.";
        public static string msg_change_cur_password = "Current password";
        public static string msg_change_chg_password = "New password";
        public static string msg_confirmpassword = "Confirm password";
        public static string msg_change_save_to_server = "Save to server";
        public static string msg_password = "Password";
        public static string msg_password_empty = "Enter a password.";
        public static string msg_password_wrong = "The password is wrong.";
        public static string msg_password_mismatch = "The new password and its confirmation do not match.";
        public static string msg_password_changed = "The password has been changed.";
        public static string msg_ok = "OK";
        /// <summary>
        /// This text and the next describe start with Windows. They match g_AutoRunArgument in
        /// clsGlobal, which marks the start from the Run entry as the guest start.
        /// </summary>
        public static string msg_restart_msg_01 = "Start Hide Cloud Drive when Windows starts";
        public static string msg_restart_msg_02 = "Hide Cloud Drive then starts in guest mode, with the guest locks on.";
        public static string msg_idle_and_logout_msg = "Log off when the PC is idle";
        /// <summary>
        /// These texts describe logging off when the PC is idle; the idle time is given in minutes.
        /// </summary>
        public static string msg_idletime = "Idle time";
        public static string msg_minutes = "minutes";
        /// <summary>
        /// These texts describe the hotkey option and its modifier keys.
        /// </summary>
        public static string msg_hide_msg_01 = "Use a hotkey instead of the tray icon";
        public static string msg_hide_msg_02 = "When the window moves to the tray, the tray icon stays hidden and the hotkey brings the window back.";
        public static string msg_ctrl = "Ctrl";
        public static string msg_alt = "Alt";
        public static string msg_shift = "Shift";
        /// <summary>
        /// These two texts are phrased as questions. ShowMyMessageBox shows the Question icon only
        /// when the buttons are YesNo.
        /// </summary>
        public static string msg_status_close = "Do you want to quit Hide Cloud Drive?";
        public static string msg_status_logoff = "Do you want to log off? The guest locks then apply.";
        /// <summary>
        /// These are the texts for the license pages: serial number, product type, dates, license
        /// key and registering.
        /// </summary>
        public static string msg_serialno = "Serial number";
        public static string msg_product_type = "Product type";
        public static string msg_expire_date = "Expire date";
        public static string msg_purchase_using = "Purchase a license to keep using Hide Cloud Drive.";
        public static string msg_register_licensekey = "Register license key";
        public static string msg_register_licensekey_serialno = "Register the license key for this serial number.";
        public static string msg_product_information = "Product information";
        public static string msg_licensekey_information = "License key information";
        public static string msg_licensekey_latest = "Latest license key";
        public static string msg_licensekey = "License key";
        public static string msg_licensekey_forgot = "Forgot your license key?";
        public static string msg_purchase_date = "Purchase date";
        public static string msg_register_date = "Register date";
        public static string msg_purchase_period = "Purchase period";
        public static string msg_register = "Register";

        /// <summary>
        /// Fills the list with the languages the program carries and selects the current one.
        /// </summary>
        public void makeLanguageCode(RadDropDownList cboLanguage)
        {
            // The list is cleared first, so calling this again does not add "English" twice.
            cboLanguage.Items.Clear();
            cboLanguage.Items.Add("English");
            // The only entry is at index 0, so index 0 always selects English.
            cboLanguage.SelectedIndex = 0;
        }
    }
}
