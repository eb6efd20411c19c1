/*
 * Static, program-wide values set once when the type is initialized. The paths are built from the
 * environment's special folders plus the product name. Static field initializers run in text
 * order, so a field that is built from another field must come after it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FolderProtect;

namespace clsGlobal
{
    /// <summary>
    /// Program-wide values: the mode, names, colours and the folders that the policies and the
    /// program's own files live in.
    /// </summary>
    public class clsGlobal
    {
        public static bool g_IsMaster = true;
        public static frmSplash SplashForm;

        public static string g_ProductName = "HideCloud";
        /// <summary>
        /// The version is read from the application's product version when the type is initialized.
        /// </summary>
        public static string g_VersionNo = Application.ProductVersion;
        public static string g_SerialNo = "";
        public static string g_PipeNameOfMainApp = "HideCloudMainApp";
        // The Run entry starts the program with this argument, which is the guest start.
        public static string g_AutoRunArgument = "/autorun";
        /// <summary>
        /// Initializers run in text order, so this gives "HideCloud.exe /autorun". If
        /// g_AutoRunArgument were moved below this line, it would still be null here and the result
        /// would be "HideCloud.exe ".
        /// </summary>
        public static string g_StartupProcessName = "HideCloud.exe " + g_AutoRunArgument;
        /// <summary>
        /// This gives "Software\\HideCloud", because g_ProductName is initialized first.
        /// </summary>
        public static string g_RegistryKey = "Software\\" + g_ProductName;

        public static Color g_PanelColor_BackGround = Color.FromArgb(242, 242, 242);
        public static Color g_PanelColor_BackGround_dark = Color.FromArgb(225, 225, 225);
        public static Color g_PageView_BackColor_Green = Color.FromArgb(140, 198, 63);

        public static string g_AppData_LocalFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        /// <summary>
        /// GetDirectoryName takes the parent of the local application data folder, so
        /// "AppData\Local" becomes "AppData\LocalLow".
        /// </summary>
        public static string g_AppData_RoamingLowFolder = Path.GetDirectoryName(g_AppData_LocalFolder) + "\\LocalLow";
        public static string g_UserProfileFolder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        public static string g_DesktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        public static string g_DesktopFolder_Common = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
        public static string g_MyDocumentFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        public static string g_PicturesFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

        /// <summary>
        /// The program's data folder sits under local application data and is named after the
        /// product.
        /// </summary>
        public static string g_DataFolder = g_AppData_LocalFolder + "\\" + g_ProductName;
        /// <summary>
        /// The database file lives inside the data folder, so any change to g_DataFolder also moves
        /// it.
        /// </summary>
        public static string g_DBFile = g_DataFolder + "\\HideCloud.db";
    }
}
