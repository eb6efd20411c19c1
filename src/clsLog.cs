using System;
using System.IO;

namespace clsLog
{
    public class main
    {
        public enum LogType
        {
            Information,
            Warning,
            Error
        }

        /// <summary>
        /// Appends a line to the day's log file in the program's data folder.
        /// </summary>
        public void WriteLogFile(string szMessage, LogType type)
        {
            string szFolder = clsGlobal.clsGlobal.g_DataFolder + "\\Log";
            Directory.CreateDirectory(szFolder);
            lock (typeof(main))
            {
                File.AppendAllText(szFolder + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".log",
                    string.Format("{0:HH:mm:ss} [{1}] {2}{3}", DateTime.Now, type, szMessage, Environment.NewLine));
            }
        }
    }
}
