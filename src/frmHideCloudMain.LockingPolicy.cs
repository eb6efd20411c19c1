/*
 * Works out where several cloud-sync clients keep their local folders and turns those folders,
 * plus the desktop, documents and pictures folders, into access rules added through
 * refItls.AddPolicy. Each cloud LockingPolicy_ method checks its cloudControl lock flag and that
 * deny-access or read-only is chosen, asks the matching Path_ method for folders, lists desktop
 * shortcuts to hide, and hands everything to LockingPolicy_Actual. The Path_ methods read a
 * client's SQLite database, JSON settings file, registry value or known-folder path. The Google
 * Drive, Dropbox, OneDrive, Box Sync and Amazon ones merge each find into L_PrevPathOf* fields, so
 * earlier finds are kept and still returned when the source later fails. Paths travel as
 * "|"-joined strings, and target entries end in "\*".
 */
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FolderProtect
{
    public partial class frmHideCloudMain : Telerik.WinControls.UI.RadForm, IMyHideCloudCloseInterface
    {
        /// <summary>
        /// Reads the sync root from the client's sync_config.db under local app data and merges it
        /// into L_PrevPathOfGoogleDrive_MainFolder (bare folders) and
        /// L_PrevPathOfGoogleDrive_TargetFolder (folders ending "\*"). The outputs are those
        /// accumulated fields, not only this call's find, so a root found in an earlier call is
        /// still returned if the database can no longer be read. Returns false only when both
        /// fields are empty.
        /// </summary>
        private bool Path_GoogleDrive(ref string szMainFolder, ref string szTargetFolder)
        {
            // Outputs are cleared first, so a false return leaves the caller with empty strings.
            szMainFolder = "";
            szTargetFolder = "";

            string L_szPath = "";
            string L_szTargetPath = "";
            string L_szTargetPathP = "";

            SQLiteConnection L_SQLiteConn = null;

            try
            {
                // The query below runs only when IsConnectionDB reports the connection usable;
                // otherwise L_szPath stays empty and only the stored fields decide the result.
                L_SQLiteConn = refSQLite.SQL_Connect("Data Source=" + clsGlobal.clsGlobal.g_AppData_LocalFolder + "\\Google\\Drive\\user_default\\sync_config.db");

                if (refSQLite.IsConnectionDB(L_SQLiteConn) == true)
                {
                    SQLiteDataReader L_SQLiteRead = (new SQLiteCommand("select data_value from data  where entry_key = 'local_sync_root_path' ", L_SQLiteConn).ExecuteReader());

                    // If several rows match the key, the value of the last row read is kept.
                    while (L_SQLiteRead.Read())
                    {
                        L_szPath = (string)L_SQLiteRead["data_value"];
                    }

                    // The reader is closed before the connection that it reads from.
                    L_SQLiteRead.Close();

                    refSQLite.SQL_Close(L_SQLiteConn);
                }
            }
            catch (Exception p_Ex)
            {
                // The connection is also released on the failure path, after a null check because
                // SQL_Connect itself may be what threw.
                if (L_SQLiteConn != null)
                    refSQLite.SQL_Close(L_SQLiteConn);

                // A value read before the exception is discarded, so nothing from a failed read is
                // merged.
                L_szPath = "";

                refLog.WriteLogFile(String.Format("SQLite error. on Path_GoogleDrive error={0}", p_Ex.Message), clsLog.main.LogType.Error);
            }

            if (L_szPath.Length > 0)
            {
                // Example: "\\?\D:\Sync\" becomes "D:\Sync\", and the trailing-backslash step
                // below turns that into "D:\Sync".
                L_szPath = L_szPath.Replace(@"\\?\", "");

                // A one-character path adds nothing to the lists.
                if (L_szPath.Length > 1)
                {
                    // Only one trailing backslash is removed, e.g. "D:\Sync\" becomes "D:\Sync"; a
                    // drive root "D:\" becomes "D:".
                    if (L_szPath.Substring(L_szPath.Length - 1, 1) == "\\")
                        L_szPath = L_szPath.Substring(0, L_szPath.Length - 1);

                    L_szTargetPath = L_szPath;
                    // The "\*" form is what goes into the target list and the policy, e.g.
                    // "D:\Sync" gives "D:\Sync\*".
                    L_szTargetPathP = L_szPath + "\\*";

                    if (L_szTargetPath.Length > 0)
                    {
                        // The new path is added only if it is not already a whole entry of the
                        // accumulated list, compared case-insensitively.
                        if (("|" + L_PrevPathOfGoogleDrive_MainFolder + "|").IndexOf("|" + L_szTargetPath + "|", StringComparison.InvariantCultureIgnoreCase) < 0)
                        {
                            if (L_PrevPathOfGoogleDrive_MainFolder.Length <= 0)
                            {
                                L_PrevPathOfGoogleDrive_MainFolder = L_szTargetPath;
                            }
                            else
                            {
                                L_PrevPathOfGoogleDrive_MainFolder = L_PrevPathOfGoogleDrive_MainFolder + "|" + L_szTargetPath;
                            }
                        }
                    }

                    if (L_szTargetPathP.Length > 0)
                    {
                        // Unlike the main-list check, this is a plain case-insensitive substring
                        // search with no "|" wrapping, so the entry is skipped if its text appears
                        // anywhere in the list.
                        if (L_PrevPathOfGoogleDrive_TargetFolder.IndexOf(L_szTargetPathP, StringComparison.InvariantCultureIgnoreCase) < 0)
                        {
                            if (L_PrevPathOfGoogleDrive_TargetFolder.Length <= 0)
                            {
                                L_PrevPathOfGoogleDrive_TargetFolder = L_szTargetPathP;
                            }
                            else
                            {
                                L_PrevPathOfGoogleDrive_TargetFolder = L_PrevPathOfGoogleDrive_TargetFolder + "|" + L_szTargetPathP;
                            }
                        }
                    }
                }
            }

            // Both lists empty means no sync root has been found in this or any earlier call.
            if (L_PrevPathOfGoogleDrive_MainFolder.Length == 0 && L_PrevPathOfGoogleDrive_TargetFolder.Length == 0)
            {
                return false;
            }

            // The whole accumulated lists are returned, e.g. "D:\Sync|E:\Sync" and
            // "D:\Sync\*|E:\Sync\*" after two different roots were found over two calls.
            szMainFolder = L_PrevPathOfGoogleDrive_MainFolder;
            szTargetFolder = L_PrevPathOfGoogleDrive_TargetFolder;

            // Every successful call appends the full target list plus "|" to whatever
            // L_szCurrentPolicy held, so two successful calls append it twice; e.g. list
            // "D:\Sync\*" adds "D:\Sync\*|".
            L_szCurrentPolicy = L_szCurrentPolicy + L_PrevPathOfGoogleDrive_TargetFolder + "|";

            return true;
        }

        /// <summary>
        /// Takes the MountPoint string from HKCU Software\Google\DriveFS\Share and returns it as a
        /// single target with "\*" appended. Nothing is accumulated in fields and the main folder
        /// is left empty, so LockingPolicy_Actual adds only the target rule. Example: MountPoint
        /// "G:" gives target "G:\*".
        /// </summary>
        private bool Path_GoogleFS(ref string szMainFolder, ref string szTargetFolder)
        {
            string szPath = "";

            szMainFolder = "";
            szTargetFolder = "";

            // The value travels through an object that starts as a 1024-capacity StringBuilder;
            // whatever object the call leaves here is read back with ToString after a null check.
            object szPath_obj = new StringBuilder(1024);

            refRegistry.MyRegistryGetValue(RegistryHive.CurrentUser, "Software\\Google\\DriveFS\\Share", "MountPoint", ref szPath_obj, RegistryValueKind.String);
            if (szPath_obj != null)
            {
                if (szPath_obj.ToString().Length > 0)
                    szPath = szPath_obj.ToString();
            }


            // A missing or empty registry value returns false with both outputs empty.
            if (szPath.Length <= 0)
            {
                return false;
            }

            szMainFolder = "";
            // No trailing-backslash trimming is done for this source before "\*" is appended.
            szTargetFolder = szPath + "\\*";

            // Appends this call's target plus "|" to L_szCurrentPolicy, as the other Path_ methods
            // do.
            L_szCurrentPolicy = L_szCurrentPolicy + szTargetFolder + "|";

            return true;
        }

        /// <summary>
        /// Reads Dropbox's Info.json from local app data, takes personal.path and the business
        /// root, and merges them into the DropBox fields as one "|"-joined pair. When a JSON value
        /// cannot be read, the error is logged and control jumps to ReturnFolders, so the method
        /// still answers from lists gathered in earlier calls. Returns false only when both
        /// accumulated fields are empty.
        /// </summary>
        private bool Path_DropBox(ref string szMainFolder, ref string szTargetFolder)
        {
            szMainFolder = "";
            szTargetFolder = "";

            string L_szTargetPath = "";
            string L_szTargetPathP = "";

            string L_szInfoJsonPath = clsGlobal.clsGlobal.g_AppData_LocalFolder + "\\DropBox\\Info.json";

            // When Info.json does not exist, control falls through to ReturnFolders and only the
            // stored fields count.
            if (System.IO.File.Exists(L_szInfoJsonPath) == true)
            {
                string L_szJson = System.IO.File.ReadAllText(L_szInfoJsonPath, Encoding.Default);

                string L_szPath_JSON = "";
                string L_szPath_JSON_2 = "";

                // The parse is outside both try blocks, so malformed JSON throws out of this
                // method instead of being logged.
                JToken L_JsonToken = JObject.Parse(L_szJson);

                try
                {
                    // A missing personal section gives null, which becomes "" so the Length checks
                    // below work.
                    L_szPath_JSON = (string)L_JsonToken.SelectToken("personal.path");

                    if (L_szPath_JSON == null)
                        L_szPath_JSON = "";
                }
                catch (Exception p_Ex)
                {
                    String L_Msg = String.Format("Exception on Get Json from DropBox {0}", p_Ex.Message);
                    refLog.WriteLogFile(L_Msg, clsLog.main.LogType.Error);

                    // A failure on the personal path also skips the business lookup.
                    goto ReturnFolders;
                }

                try
                {
                    // business.root_path is preferred; business.path is read only when root_path
                    // is absent.
                    L_szPath_JSON_2 = (string)L_JsonToken.SelectToken("business.root_path");

                    if (L_szPath_JSON_2 == null)
                    {
                        L_szPath_JSON_2 = (string)L_JsonToken.SelectToken("business.path");

                        if (L_szPath_JSON_2 == null)
                            L_szPath_JSON_2 = "";
                    }

                }
                catch (Exception p_Ex)
                {
                    String L_Msg = String.Format("Exception on Get Json from DropBox {0}", p_Ex.Message);
                    refLog.WriteLogFile(L_Msg, clsLog.main.LogType.Error);

                    goto ReturnFolders;
                }

                // Each path loses at most one trailing backslash, independently of the other.
                if (L_szPath_JSON.Length > 0 || L_szPath_JSON_2.Length > 0)
                {
                    if (L_szPath_JSON.Length > 0 && L_szPath_JSON.Substring(L_szPath_JSON.Length - 1, 1) == "\\")
                        L_szPath_JSON = L_szPath_JSON.Substring(0, L_szPath_JSON.Length - 1);

                    if (L_szPath_JSON_2.Length > 0 && L_szPath_JSON_2.Substring(L_szPath_JSON_2.Length - 1, 1) == "\\")
                        L_szPath_JSON_2 = L_szPath_JSON_2.Substring(0, L_szPath_JSON_2.Length - 1);

                    if (L_szPath_JSON.Length > 0)
                    {
                        L_szTargetPath = L_szPath_JSON;
                        L_szTargetPathP = L_szPath_JSON + "\\*";
                    }

                    // Example: personal "D:\P\" and business "D:\B" give L_szTargetPath
                    // "D:\P|D:\B" and L_szTargetPathP "D:\P\*|D:\B\*"; with only the business path
                    // set they are "D:\B" and "D:\B\*".
                    if (L_szPath_JSON_2.Length > 0)
                    {
                        if (L_szPath_JSON.Length > 0)
                        {
                            L_szTargetPath = L_szTargetPath + "|" + L_szPath_JSON_2;
                            L_szTargetPathP = L_szTargetPathP + "|" + L_szPath_JSON_2 + "\\*";
                        }
                        else
                        {
                            L_szTargetPath = L_szPath_JSON_2;
                            L_szTargetPathP = L_szPath_JSON_2 + "\\*";
                        }
                    }

                    if (L_szTargetPath.Length > 0)
                    {
                        // The pair is checked as one entry: with stored list "D:\P", the search
                        // for "|D:\P|D:\B|" in "|D:\P|" fails, so the list becomes
                        // "D:\P|D:\P|D:\B".
                        if (("|" + L_PrevPathOfDropBox_MainFolder + "|").IndexOf("|" + L_szTargetPath + "|", StringComparison.InvariantCultureIgnoreCase) < 0)
                        {
                            if (L_PrevPathOfDropBox_MainFolder.Length <= 0)
                            {
                                L_PrevPathOfDropBox_MainFolder = L_szTargetPath;
                            }
                            else
                            {
                                L_PrevPathOfDropBox_MainFolder = L_PrevPathOfDropBox_MainFolder + "|" + L_szTargetPath;
                            }
                        }
                    }

                    if (L_szTargetPathP.Length > 0)
                    {
                        // As with the other providers, this is a substring search on the raw list
                        // text, ignoring case.
                        if (L_PrevPathOfDropBox_TargetFolder.IndexOf(L_szTargetPathP, StringComparison.InvariantCultureIgnoreCase) < 0)
                        {
                            if (L_PrevPathOfDropBox_TargetFolder.Length <= 0)
                            {
                                L_PrevPathOfDropBox_TargetFolder = L_szTargetPathP;
                            }
                            else
                            {
                                L_PrevPathOfDropBox_TargetFolder = L_PrevPathOfDropBox_TargetFolder + "|" + L_szTargetPathP;
                            }
                        }
                    }
                }
            }

            // Reached both after normal processing and from the JSON catch blocks; the result
            // comes only from the accumulated fields.
            ReturnFolders:

            if (L_PrevPathOfDropBox_MainFolder.Length == 0 && L_PrevPathOfDropBox_TargetFolder.Length == 0)
            {
                return false;
            }

            szMainFolder = L_PrevPathOfDropBox_MainFolder;
            szTargetFolder = L_PrevPathOfDropBox_TargetFolder;

            // Appends the full accumulated target list plus "|" to L_szCurrentPolicy on each
            // success.
            L_szCurrentPolicy = L_szCurrentPolicy + L_PrevPathOfDropBox_TargetFolder + "|";
                  
            return true;
        }

        /// <summary>
        /// Asks clsGetKnownFolder for the OneDrive known folder and, if that throws or gives an
        /// empty path, falls back to the OneDriveConsumer value under HKCU\Environment. The found
        /// path is then trimmed and merged into the OneDrive fields, with the same duplicate checks
        /// as the other providers.
        /// </summary>
        private bool Path_OneDrive(ref string szMainFolder, ref string szTargetFolder)
        {
            szMainFolder = "";
            szTargetFolder = "";

            string L_szTargetPath = "";
            string L_szTargetPathP = "";

            string L_szPath = "";
            // Any exception here is swallowed and the registry fallback runs; a null from GetPath
            // also ends up there, because calling ToLower on null throws.
            try
            {
                clsGetKnownFolder.KnownFolders k = new clsGetKnownFolder.KnownFolders();

                // Only this source is lower-cased; the registry value is kept as stored. The
                // duplicate checks ignore case, so either form is matched.
                L_szPath = k.GetPath(clsGetKnownFolder.KnownFolder.OneDrive).ToLower();

                // A non-empty known-folder path skips the registry lookup.
                if (L_szPath.Length > 0) goto PathFound;
            }
            catch (Exception) { }

            object szPath_obj = new StringBuilder(1024);

            refRegistry.MyRegistryGetValue(RegistryHive.CurrentUser, "Environment", "OneDriveConsumer", ref szPath_obj, RegistryValueKind.String);
            if (szPath_obj != null)
            {
                if (szPath_obj.ToString().Length > 0)
                    L_szPath = szPath_obj.ToString();
            }

        // Reached from the known-folder branch or after the registry fallback.
        PathFound:

            if (L_szPath.Length > 0)
            {
                // Example: "d:\od\" becomes "d:\od", giving main entry "d:\od" and target
                // "d:\od\*".
                if (L_szPath.Substring(L_szPath.Length - 1, 1) == "\\")
                    L_szPath = L_szPath.Substring(0, L_szPath.Length - 1);

                L_szTargetPath = L_szPath;
                L_szTargetPathP = L_szPath + "\\*";

                if (L_szTargetPath.Length > 0)
                {
                    if (("|" + L_PrevPathOfOneDrive_MainFolder + "|").IndexOf("|" + L_szTargetPath + "|", StringComparison.InvariantCultureIgnoreCase) < 0)
                    {
                        if (L_PrevPathOfOneDrive_MainFolder.Length <= 0)
                        {
                            L_PrevPathOfOneDrive_MainFolder = L_szTargetPath;
                        }
                        else
                        {
                            L_PrevPathOfOneDrive_MainFolder = L_PrevPathOfOneDrive_MainFolder + "|" + L_szTargetPath;
                        }
                    }
                }

                if (L_szTargetPathP.Length > 0)
                {
                    if (L_PrevPathOfOneDrive_TargetFolder.IndexOf(L_szTargetPathP, StringComparison.InvariantCultureIgnoreCase) < 0)
                    {
                        if (L_PrevPathOfOneDrive_TargetFolder.Length <= 0)
                        {
                            L_PrevPathOfOneDrive_TargetFolder = L_szTargetPathP;
                        }
                        else
                        {
                            L_PrevPathOfOneDrive_TargetFolder = L_PrevPathOfOneDrive_TargetFolder + "|" + L_szTargetPathP;
                        }
                    }
                }
            }

            if (L_PrevPathOfOneDrive_MainFolder.Length == 0 && L_PrevPathOfOneDrive_TargetFolder.Length == 0)
            {
                return false;
            }

            szMainFolder = L_PrevPathOfOneDrive_MainFolder;
            szTargetFolder = L_PrevPathOfOneDrive_TargetFolder;

            // Appends the full accumulated target list plus "|" to L_szCurrentPolicy on each
            // success.
            L_szCurrentPolicy = L_szCurrentPolicy + L_PrevPathOfOneDrive_TargetFolder + "|";

            return true;
        }

        /// <summary>
        /// Reads sync_root_sys_path from item_status.db under the Box Sync folder in local app
        /// data, then trims and merges it into the BoxSync fields in the same way as the Google
        /// Drive method. Unlike that method, it does not strip a "\\?\" prefix and accepts a
        /// one-character path.
        /// </summary>
        private bool Path_BoxSync(ref string szMainFolder, ref string szTargetFolder)
        {
            szMainFolder = "";
            szTargetFolder = "";

            string L_szPath = "";
            string L_szTargetPath = "";
            string L_szTargetPathP = "";

            SQLiteConnection L_SQLiteConn = null;

            try
            {
                // As with Google Drive, the query runs only when IsConnectionDB accepts the
                // connection.
                L_SQLiteConn = refSQLite.SQL_Connect("Data Source=" + clsGlobal.clsGlobal.g_AppData_LocalFolder + "\\Box Sync\\item_status.db");

                if (refSQLite.IsConnectionDB(L_SQLiteConn) == true)
                {
                    SQLiteDataReader L_SQLiteRead = (new SQLiteCommand("select value from item_status_configuration  where name = 'sync_root_sys_path' ", L_SQLiteConn).ExecuteReader());

                    // When several rows match, the last one read wins.
                    while (L_SQLiteRead.Read())
                    {
                        L_szPath = (string)L_SQLiteRead["value"];
                    }

                    L_SQLiteRead.Close();

                    refSQLite.SQL_Close(L_SQLiteConn);
                }
            }
            catch (Exception p_Ex)
            {
                // Released on failure too, after a null check in case the connect call itself
                // threw.
                if (L_SQLiteConn != null)
                    refSQLite.SQL_Close(L_SQLiteConn);

                // A value read before the failure is discarded so it is not merged.
                L_szPath = "";

                refLog.WriteLogFile(String.Format("SQLite error. on Path_BoxSync error={0}", p_Ex.Message), clsLog.main.LogType.Error);
            }

            if (L_szPath.Length > 0)
            {
                // One trailing backslash is removed, e.g. "D:\Box Sync\" becomes "D:\Box Sync".
                if (L_szPath.Substring(L_szPath.Length - 1, 1) == "\\")
                    L_szPath = L_szPath.Substring(0, L_szPath.Length - 1);

                L_szTargetPath = L_szPath;
                L_szTargetPathP = L_szPath + "\\*";

                if (L_szTargetPath.Length > 0)
                {
                    if (("|" + L_PrevPathOfBoxSync_MainFolder + "|").IndexOf("|" + L_szTargetPath + "|", StringComparison.InvariantCultureIgnoreCase) < 0)
                    {
                        if (L_PrevPathOfBoxSync_MainFolder.Length <= 0)
                        {
                            L_PrevPathOfBoxSync_MainFolder = L_szTargetPath;
                        }
                        else
                        {
                            L_PrevPathOfBoxSync_MainFolder = L_PrevPathOfBoxSync_MainFolder + "|" + L_szTargetPath;
                        }
                    }
                }

                if (L_szTargetPathP.Length > 0)
                {
                    if (L_PrevPathOfBoxSync_TargetFolder.IndexOf(L_szTargetPathP, StringComparison.InvariantCultureIgnoreCase) < 0)
                    {
                        if (L_PrevPathOfBoxSync_TargetFolder.Length <= 0)
                        {
                            L_PrevPathOfBoxSync_TargetFolder = L_szTargetPathP;
                        }
                        else
                        {
                            L_PrevPathOfBoxSync_TargetFolder = L_PrevPathOfBoxSync_TargetFolder + "|" + L_szTargetPathP;
                        }
                    }
                }

            }

            if (L_PrevPathOfBoxSync_MainFolder.Length == 0 && L_PrevPathOfBoxSync_TargetFolder.Length == 0)
            {
                return false;
            }

            szMainFolder = L_PrevPathOfBoxSync_MainFolder;
            szTargetFolder = L_PrevPathOfBoxSync_TargetFolder;

            // Appends the full accumulated target list plus "|" to L_szCurrentPolicy on each
            // success.
            L_szCurrentPolicy = L_szCurrentPolicy + L_PrevPathOfBoxSync_TargetFolder + "|";
                                               
            return true;
        }

        private bool Path_BoxDrive(ref string szMainFolder, ref string szTargetFolder)
        {
            szMainFolder = "";
            szTargetFolder = "";

            L_PrevPathOfBoxDrive_MainFolder = clsGlobal.clsGlobal.g_UserProfileFolder + "\\Box";
            L_PrevPathOfBoxDrive_TargetFolder = clsGlobal.clsGlobal.g_UserProfileFolder + "\\Box" + "\\*";

            if (L_PrevPathOfBoxDrive_MainFolder.Length == 0 && L_PrevPathOfBoxDrive_TargetFolder.Length == 0)
            {
                return false;
            }

            szMainFolder = L_PrevPathOfBoxDrive_MainFolder;
            szTargetFolder = L_PrevPathOfBoxDrive_TargetFolder;

            // Appends the target plus "|" to L_szCurrentPolicy, like the other Path_ methods.
            L_szCurrentPolicy = L_szCurrentPolicy + L_PrevPathOfBoxDrive_TargetFolder + "|";

            return true;
        }

        /// <summary>
        /// Finds a settings file named like amzn*.account.*-settings.json in the Amazon Cloud Drive
        /// folder under roaming-low app data, reads its SyncPath, and merges the trimmed path into
        /// the Amazon fields. A JSON read error is logged and jumps to ReturnFolders, so earlier
        /// finds are still returned.
        /// </summary>
        private bool Path_Amazon(ref string szMainFolder, ref string szTargetFolder)
        {
            szMainFolder = "";
            szTargetFolder = "";

            string L_szPath = "";
            string L_szTargetPath = "";
            string L_szTargetPathP = "";

            try
            {
                // When several files match, the last one enumerated is used.
                foreach (string file in Directory.GetFiles(clsGlobal.clsGlobal.g_AppData_RoamingLowFolder + "\\Amazon Cloud Drive", "amzn*.account.*-settings.json"))
                {
                    L_szPath = file;
                }
            }
            catch (Exception)
            {
                // A missing folder makes GetFiles throw; the path stays empty and only the stored
                // fields decide the result.
                L_szPath = "";
            }

            if (L_szPath.Length > 0)
            {
                if (File.Exists(L_szPath) == true)
                {
                    string L_szJson = System.IO.File.ReadAllText(L_szPath, Encoding.Default);

                    string L_szPath_JSON = "";

                    // As with Dropbox, the parse is outside the try, so malformed JSON throws out
                    // of this method.
                    JToken L_JsonToken = JObject.Parse(L_szJson);

                    try
                    {
                        // A missing SyncPath gives null, turned into "" below so the Length checks
                        // work.
                        L_szPath_JSON = (string)L_JsonToken.SelectToken("SyncPath");

                        if (L_szPath_JSON == null)
                            L_szPath_JSON = "";
                    }
                    catch (Exception p_Ex)
                    {
                        String L_Msg = String.Format("Exception on Get Json from Amazon {0}", p_Ex.Message);
                        refLog.WriteLogFile(L_Msg, clsLog.main.LogType.Error);

                        goto ReturnFolders;
                    }
                    

                    if (L_szPath_JSON.Length > 0)
                    {
                        if (L_szPath_JSON.Length > 0 && L_szPath_JSON.Substring(L_szPath_JSON.Length - 1, 1) == "\\")
                            L_szPath_JSON = L_szPath_JSON.Substring(0, L_szPath_JSON.Length - 1);

                        if (L_szPath_JSON.Length > 0)
                        {
                            L_szTargetPath = L_szPath_JSON;
                            L_szTargetPathP = L_szPath_JSON + "\\*";
                        }

                        if (L_szTargetPath.Length > 0)
                        {
                            // Whole-entry check on the "|"-wrapped list, ignoring case: with list
                            // "D:\A|E:\B", "e:\b" is found and not added again.
                            if (("|" + L_PrevPathOfAmazon_MainFolder + "|").IndexOf("|" + L_szTargetPath + "|", StringComparison.InvariantCultureIgnoreCase) < 0)
                            {
                                if (L_PrevPathOfAmazon_MainFolder.Length <= 0)
                                {
                                    L_PrevPathOfAmazon_MainFolder = L_szTargetPath;
                                }
                                else
                                {
                                    L_PrevPathOfAmazon_MainFolder = L_PrevPathOfAmazon_MainFolder + "|" + L_szTargetPath;
                                }
                            }
                        }

                        if (L_szTargetPathP.Length > 0)
                        {
                            // A plain substring search on the raw target list, ignoring case.
                            if (L_PrevPathOfAmazon_TargetFolder.IndexOf(L_szTargetPathP, StringComparison.InvariantCultureIgnoreCase) < 0)
                            {
                                if (L_PrevPathOfAmazon_TargetFolder.Length <= 0)
                                {
                                    L_PrevPathOfAmazon_TargetFolder = L_szTargetPathP;
                                }
                                else
                                {
                                    L_PrevPathOfAmazon_TargetFolder = L_PrevPathOfAmazon_TargetFolder + "|" + L_szTargetPathP;
                                }
                            }
                        }
                    }
                }
            }
            // Reached after normal processing, from the JSON catch block, or when no settings file
            // was found.
            ReturnFolders:

            if (L_PrevPathOfAmazon_MainFolder.Length == 0 && L_PrevPathOfAmazon_TargetFolder.Length == 0)
            {
                return false;
            }

            szMainFolder = L_PrevPathOfAmazon_MainFolder;
            szTargetFolder = L_PrevPathOfAmazon_TargetFolder;

            // Appends the full accumulated target list plus "|" to L_szCurrentPolicy on each
            // success.
            L_szCurrentPolicy = L_szCurrentPolicy + L_PrevPathOfAmazon_TargetFolder + "|";
            return true;
        }
        
        /// <summary>
        /// Applies Google Drive locking only when LockGoogleDrive is on and deny-access or
        /// read-only is chosen. Returns false if either check fails or Path_GoogleDrive finds no
        /// folders; otherwise it adds the rules and returns true, whatever AddPolicy reported.
        /// </summary>
        private bool LockingPolicy_GoogleDrive()
        {
            string L_szMainFolder = "";
            string L_szTargetFolder = "";
            // The cloud providers pass "|" as the file-exclusion string, while desktop, documents
            // and pictures pass a list of patterns.
            string L_szFileExc = "|";
            string L_szLinkFile = "";

            if (cloudControl.LockGoogleDrive == true)
            {
                if (cloudControl.GoogleDriveDenyAccess == true || cloudControl.GoogleDriveReadOnly == true)
                {
                    if (Path_GoogleDrive(ref L_szMainFolder, ref L_szTargetFolder) == false)
                    {
                        return false;
                    }

                    // Four shortcut names, each in both the user and the common desktop, joined by
                    // "|" into one string; LockingPolicy_Actual hides them only in deny-access
                    // mode.
                    L_szLinkFile = clsGlobal.clsGlobal.g_DesktopFolder + "\\Google Drive.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder + "\\Google Docs.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder + "\\Google Sheets.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder + "\\Google Slides.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder_Common + "\\Google Drive.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder_Common + "\\Google Docs.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder_Common + "\\Google Sheets.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder_Common + "\\Google Slides.lnk";

                    LockingPolicy_Actual(L_szMainFolder, L_szTargetFolder, L_szFileExc, L_szLinkFile, cloudControl.GoogleDriveDenyAccess, cloudControl.GoogleDriveReadOnly, cloudControl.LockGoogleDriveEvenifLogon);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as Google Drive, keyed on the GoogleFS flags. Because Path_GoogleFS returns no
        /// main folder, only the target rule and, in deny mode, the shortcut rule are added.
        /// </summary>
        private bool LockingPolicy_GoogleFS()
        {
            string L_szMainFolder = "";
            string L_szTargetFolder = "";
            string L_szFileExc = "|";
            string L_szLinkFile = "";

            if (cloudControl.LockGoogleFS == true)
            {
                if (cloudControl.GoogleFSDenyAccess == true || cloudControl.GoogleFSReadOnly == true)
                {
                    if (Path_GoogleFS(ref L_szMainFolder, ref L_szTargetFolder) == false)
                    {
                        return false;
                    }

                    // Two shortcut paths: the user desktop and the common desktop.
                    L_szLinkFile = clsGlobal.clsGlobal.g_DesktopFolder + "\\Drive File Stream.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder_Common + "\\Drive File Stream.lnk";

                    LockingPolicy_Actual(L_szMainFolder, L_szTargetFolder, L_szFileExc, L_szLinkFile, cloudControl.GoogleFSDenyAccess, cloudControl.GoogleFSReadOnly, cloudControl.LockGoogleFSEvenifLogon);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as Google Drive, keyed on the DropBox flags, with the pair of personal and
        /// business folders from Path_DropBox.
        /// </summary>
        private bool LockingPolicy_DropBox()
        {
            string L_szMainFolder = "";
            string L_szTargetFolder = "";
            string L_szFileExc = "|";
            string L_szLinkFile = "";

            if (cloudControl.LockDropBox == true)
            {
                if (cloudControl.DropBoxDenyAccess == true || cloudControl.DropBoxReadOnly == true)
                {
                    if (Path_DropBox(ref L_szMainFolder, ref L_szTargetFolder) == false)
                    {
                        return false;
                    }

                    // Besides the plain names, "* Dropbox.lnk" entries are passed through as
                    // wildcard patterns in the same "|"-joined string.
                    L_szLinkFile = clsGlobal.clsGlobal.g_DesktopFolder + "\\Dropbox.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder_Common + "\\Dropbox.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder + "\\* Dropbox.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder_Common + "\\* Dropbox.lnk";

                    LockingPolicy_Actual(L_szMainFolder, L_szTargetFolder, L_szFileExc, L_szLinkFile, cloudControl.DropBoxDenyAccess, cloudControl.DropBoxReadOnly, cloudControl.LockDropBoxEvenifLogon);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as the other providers, but L_szLinkFile stays empty, so no shortcut rule is
        /// added for OneDrive.
        /// </summary>
        private bool LockingPolicy_OneDrive()
        {
            string L_szMainFolder = "";
            string L_szTargetFolder = "";
            string L_szFileExc = "|";
            string L_szLinkFile = "";

            if (cloudControl.LockOneDrive == true)
            {
                if (cloudControl.OneDriveDenyAccess == true || cloudControl.OneDriveReadOnly == true)
                {
                    if (Path_OneDrive(ref L_szMainFolder, ref L_szTargetFolder) == false)
                    {
                        return false;
                    }

                    LockingPolicy_Actual(L_szMainFolder, L_szTargetFolder, L_szFileExc, L_szLinkFile, cloudControl.OneDriveDenyAccess, cloudControl.OneDriveReadOnly, cloudControl.LockOneDriveEvenifLogon);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Keyed on the same LockBox and Box flags as LockingPolicy_BoxDrive, so both Box variants
        /// are governed by one set of settings.
        /// </summary>
        private bool LockingPolicy_BoxSync()
        {
            string L_szMainFolder = "";
            string L_szTargetFolder = "";
            string L_szFileExc = "|";
            string L_szLinkFile = "";

            if (cloudControl.LockBox == true)
            {
                if (cloudControl.BoxDenyAccess == true || cloudControl.BoxReadOnly == true)
                {
                    if (Path_BoxSync(ref L_szMainFolder, ref L_szTargetFolder) == false)
                    {
                        return false;
                    }

                    L_szLinkFile = clsGlobal.clsGlobal.g_DesktopFolder + "\\Box Sync.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder_Common + "\\Box Sync.lnk";

                    LockingPolicy_Actual(L_szMainFolder, L_szTargetFolder, L_szFileExc, L_szLinkFile, cloudControl.BoxDenyAccess, cloudControl.BoxReadOnly, cloudControl.LockBoxEvenifLogon);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the fixed profile "\Box" path; with LockBox and deny or read-only set, this always
        /// reaches LockingPolicy_Actual, because Path_BoxDrive's paths are never empty.
        /// </summary>
        private bool LockingPolicy_BoxDrive()
        {
            string L_szMainFolder = "";
            string L_szTargetFolder = "";
            string L_szFileExc = "|";
            string L_szLinkFile = "";

            if (cloudControl.LockBox == true)
            {
                if (cloudControl.BoxDenyAccess == true || cloudControl.BoxReadOnly == true)
                {
                    if (Path_BoxDrive(ref L_szMainFolder, ref L_szTargetFolder) == false)
                    {
                        return false;
                    }

                    L_szLinkFile = clsGlobal.clsGlobal.g_DesktopFolder + "\\Box.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder_Common + "\\Box.lnk";

                    LockingPolicy_Actual(L_szMainFolder, L_szTargetFolder, L_szFileExc, L_szLinkFile, cloudControl.BoxDenyAccess, cloudControl.BoxReadOnly, cloudControl.LockBoxEvenifLogon);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as the other providers, keyed on the Amazon flags, with the SyncPath from
        /// Path_Amazon.
        /// </summary>
        private bool LockingPolicy_Amazon()
        {
            string L_szMainFolder = "";
            string L_szTargetFolder = "";
            string L_szFileExc = "|";
            string L_szLinkFile = "";

            if (cloudControl.LockAmazon == true)
            {
                if (cloudControl.AmazonDenyAccess == true || cloudControl.AmazonReadOnly == true)
                {
                    if (Path_Amazon(ref L_szMainFolder, ref L_szTargetFolder) == false)
                    {
                        return false;
                    }

                    // Two shortcut names, each in the user and the common desktop.
                    L_szLinkFile = clsGlobal.clsGlobal.g_DesktopFolder + "\\Amazon Drive.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder_Common + "\\Amazon Drive.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder + "\\Amazon Backup.lnk|" + clsGlobal.clsGlobal.g_DesktopFolder_Common + "\\Amazon Backup.lnk";

                    LockingPolicy_Actual(L_szMainFolder, L_szTargetFolder, L_szFileExc, L_szLinkFile, cloudControl.AmazonDenyAccess, cloudControl.AmazonReadOnly, cloudControl.LockAmazonEvenifLogon);
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Locks the user's desktop folder with no path lookup and no main folder, so only the
        /// target rule is added, and L_szCurrentPolicy is not updated here.
        /// </summary>
        private bool LockingPolicy_Desktop()
        {
            string L_szMainFolder = "";
            string L_szTargetFolder = "";
            string L_szFileExc = "";
            string L_szLinkFile = "";

            if (cloudControl.LockDesktop == true)
            {
                if (cloudControl.DesktopDenyAccess == true || cloudControl.DesktopReadOnly == true)
                {
                    L_szTargetFolder = clsGlobal.clsGlobal.g_DesktopFolder + "\\*";
                    // Each "*\" pattern matches that name in any folder under the target, e.g.
                    // "*\desktop.ini" covers the desktop.ini of every subfolder.
                    L_szFileExc = "*\\desktop.ini|*\\Desktop|*\\Secure PC.lnk|*\\Block Ransomware.lnk|*\\Block WebCam.lnk|*\\Secure Doc.lnk|*\\Secure USB.lnk|*\\USB Safe Guard.lnk|*\\Hide Cloud.lnk";

                    LockingPolicy_Actual(L_szMainFolder, L_szTargetFolder, L_szFileExc, L_szLinkFile, cloudControl.DesktopDenyAccess, cloudControl.DesktopReadOnly, cloudControl.LockDesktopEvenifLogon);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same as the desktop rule, applied to the documents folder with the same exclusion list.
        /// </summary>
        private bool LockingPolicy_Documents()
        {
            string L_szMainFolder = "";
            string L_szTargetFolder = "";
            string L_szFileExc = "";
            string L_szLinkFile = "";

            if (cloudControl.LockDocuments == true)
            {
                if (cloudControl.DocumentsDenyAccess == true || cloudControl.DocumentsReadOnly == true)
                {
                    L_szTargetFolder = clsGlobal.clsGlobal.g_MyDocumentFolder + "\\*";
                    L_szFileExc = "*\\desktop.ini|*\\Desktop|*\\Secure PC.lnk|*\\Block Ransomware.lnk|*\\Block WebCam.lnk|*\\Secure Doc.lnk|*\\Secure USB.lnk|*\\USB Safe Guard.lnk|*\\Hide Cloud.lnk";

                    LockingPolicy_Actual(L_szMainFolder, L_szTargetFolder, L_szFileExc, L_szLinkFile, cloudControl.DocumentsDenyAccess, cloudControl.DocumentsReadOnly, cloudControl.LockDocumentsEvenifLogon);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same as the desktop rule, applied to the pictures folder with the same exclusion list.
        /// </summary>
        private bool LockingPolicy_Pictures()
        {
            string L_szMainFolder = "";
            string L_szTargetFolder = "";
            string L_szFileExc = "";
            string L_szLinkFile = "";

            if (cloudControl.LockPictures == true)
            {
                if (cloudControl.PicturesDenyAccess == true || cloudControl.PicturesReadOnly == true)
                {
                    L_szTargetFolder = clsGlobal.clsGlobal.g_PicturesFolder + "\\*";
                    L_szFileExc = "*\\desktop.ini|*\\Desktop|*\\Secure PC.lnk|*\\Block Ransomware.lnk|*\\Block WebCam.lnk|*\\Secure Doc.lnk|*\\Secure USB.lnk|*\\USB Safe Guard.lnk|*\\Hide Cloud.lnk";

                    LockingPolicy_Actual(L_szMainFolder, L_szTargetFolder, L_szFileExc, L_szLinkFile, cloudControl.PicturesDenyAccess, cloudControl.PicturesReadOnly, cloudControl.LockPicturesEvenifLogon);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Turns one provider's paths into rules on G_AFP_Handle. A rule on the target list is
        /// always attempted. If main folders are given, it also adds a hide rule for them in deny
        /// mode and a rename/delete rule for each entry's split folder. In deny mode, a hide rule
        /// is added for any shortcuts. A negative AddPolicy result is logged and the remaining
        /// rules are still added, and the method returns true in every case.
        /// </summary>
        private bool LockingPolicy_Actual(String szMainFolder, String szTargetFolder, String szFileExc, String szLinkFile, Boolean isDenyAccess, Boolean isReadOnly, Boolean isEvenifLogon)
        {
            string L_GID = "";

            // Stays 0 only if neither flag is set; every caller in this file checks that at least
            // one is set.
            UInt32 L_dwOperation = 0;

            if (isDenyAccess == true)
            {
                L_dwOperation = clsItls.clsItls.G_OperationOpenLock;
            }

            // Read-only is assigned after deny-access, so when both flags are true read-only wins.
            if (isReadOnly == true)
            {
                L_dwOperation = clsItls.clsItls.G_OperationReadOnly;
            }

            // The group prefix is L_Division plus L_Master when isEvenifLogon is set, otherwise
            // L_Guest; the same choice is recomputed in the blocks below.
            if (isEvenifLogon == true)
            {
                L_GID = L_Division + clsItls.clsItls.L_Master;
            }
            else
            {
                L_GID = L_Division + clsItls.clsItls.L_Guest;
            }

            // The rule string is the group, "|" and then the target list, which may hold several
            // entries, e.g. group + "|D:\P\*|D:\B\*". The process exclusions join the global list
            // with L_AFP_ExcludeProcess_Cloud.
            if (refItls.AddPolicy(G_AFP_Handle, L_dwOperation, L_GID + "|" + szTargetFolder, szFileExc, "*", clsItls.clsItls.g_AFP_ExcludeProcess + "|" + L_AFP_ExcludeProcess_Cloud, 1, true) < 0)
            {
                refLog.WriteLogFile(String.Format("Error. Add Policy {0} on Folder Locking (4)", szTargetFolder), clsLog.main.LogType.Error);
            }

            // This is empty for Google File Stream and for desktop, documents and pictures. For
            // those, only the target rule above is added.
            if (szMainFolder.Length > 0)
            {
                // The main folders are hidden only in deny mode; read-only mode leaves them
                // visible.
                if (isDenyAccess == true)
                {
                    if (isEvenifLogon == true)
                    {
                        L_GID = L_Division + clsItls.clsItls.L_Master;
                    }
                    else
                    {
                        L_GID = L_Division + clsItls.clsItls.L_Guest;
                    }

                    if (refItls.AddPolicy(G_AFP_Handle, clsItls.clsItls.G_OperationHide, L_GID + "|" + szMainFolder, szFileExc, "*", clsItls.clsItls.g_AFP_ExcludeProcess + "|" + L_AFP_ExcludeProcess_Cloud, 1, true) < 0)
                    {
                        refLog.WriteLogFile(String.Format("Error. Add Policy {0} on Folder Locking (5) .. Hide root folder", szMainFolder), clsLog.main.LogType.Error);
                    }
                }

                // Example: "D:\P|D:\B" gives two entries, each passed to GetFolderSplit
                // separately.
                String[] L_Main = szMainFolder.Split('|');

                for (int i = 0; i < L_Main.Length; i++)
                {
                    string L_szSplitFolder = refComFile.GetFolderSplit(L_Main[i]);

                    // Entries for which GetFolderSplit returns "" get no rule.
                    if (L_szSplitFolder.Length <= 0)
                        continue;

                    // Added in both deny and read-only modes, using the group prefix chosen
                    // earlier.
                    if (refItls.AddPolicy(G_AFP_Handle, clsItls.clsItls.G_OperationDenyFolderRenameDelete, L_GID + "|" + L_szSplitFolder, szFileExc, "*", clsItls.clsItls.g_AFP_ExcludeProcess + "|" + L_AFP_ExcludeProcess_Cloud, 1, true) < 0)
                    {
                        refLog.WriteLogFile(String.Format("Error. Add Policy - parent Folder {0} on Folder Locking", L_szSplitFolder), clsLog.main.LogType.Error);
                    }
                }
            }

            // Empty for OneDrive and for the local folders, so no shortcut rule is added for them.
            if (szLinkFile.Length > 0)
            {
                // Shortcuts are hidden only in deny mode.
                if (isDenyAccess == true)
                {
                    if (isEvenifLogon == true)
                    {
                        L_GID = L_Division + clsItls.clsItls.L_Master;
                    }
                    else
                    {
                        L_GID = L_Division + clsItls.clsItls.L_Guest;
                    }

                    // One rule covers every shortcut path in the joined string.
                    if (refItls.AddPolicy(G_AFP_Handle, clsItls.clsItls.G_OperationHide, L_GID + "|" + szLinkFile, szFileExc, "*", clsItls.clsItls.g_AFP_ExcludeProcess + "|" + L_AFP_ExcludeProcess_Cloud, 1, true) < 0)
                    {
                        refLog.WriteLogFile(String.Format("Error. Add Policy {0} on Folder Locking (6) .. Hide Link File", szLinkFile), clsLog.main.LogType.Error);
                    }
                }
            }

            return true;
        }
    }
}
