using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace clsSQLite
{
    public class clsSQLite
    {
        /// <summary>
        /// The connection to the program's own database.
        /// </summary>
        public static SQLiteConnection sql_conn;

        /// <summary>
        /// Whether the program's database is open. With isOpen it is opened first when it is not,
        /// and made from Database\HideCloud.sql when its file does not exist yet.
        /// </summary>
        public bool IsConnectionDB(bool isOpen)
        {
            if (isOpen && !IsConnectionDB(sql_conn))
            {
                bool isNew = !File.Exists(clsGlobal.clsGlobal.g_DBFile);
                Directory.CreateDirectory(clsGlobal.clsGlobal.g_DataFolder);
                sql_conn = new SQLiteConnection("Data Source=" + clsGlobal.clsGlobal.g_DBFile);
                sql_conn.Open();
                if (isNew)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(File.ReadAllText(Application.StartupPath + "\\Database\\HideCloud.sql"), sql_conn))
                        cmd.ExecuteNonQuery();
                }
            }
            return IsConnectionDB(sql_conn);
        }

        public bool IsConnectionDB(SQLiteConnection conn)
        {
            return conn != null && conn.State == ConnectionState.Open;
        }

        /// <summary>
        /// Opens another program's database read-only; a missing file is not created, and gives
        /// null.
        /// </summary>
        public SQLiteConnection SQL_Connect(string szConnectionString)
        {
            SQLiteConnection conn = new SQLiteConnection(szConnectionString + ";FailIfMissing=True;Read Only=True");
            try
            {
                conn.Open();
            }
            catch (SQLiteException)
            {
                conn.Dispose();
                return null;
            }
            return conn;
        }

        public void SQL_Close(SQLiteConnection conn)
        {
            conn.Close();
            conn.Dispose();
        }
    }
}
