namespace clsComFile
{
    public class main
    {
        /// <summary>
        /// The parent folder of a path: "C:\Users\me\Dropbox" gives "C:\Users\me"; a path without
        /// a backslash gives "".
        /// </summary>
        public string GetFolderSplit(string szPath)
        {
            int i = szPath.TrimEnd('\\').LastIndexOf('\\');
            return i <= 0 ? "" : szPath.Substring(0, i);
        }
    }
}
