/*
 * Resolves a known-folder path through shell32. The enum value indexes the GUID table, a failing
 * HRESULT becomes an exception, and the native string is copied and then freed with the COM task
 * allocator.
 */
using System;
using System.Runtime.InteropServices;

namespace clsGetKnownFolder
{
    public enum KnownFolder
    {
        OneDrive
    }

    public class KnownFolders
    {
        [DllImport("shell32.dll")]
        static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken, out IntPtr pszPath);

        /// <summary>
        /// The array is indexed by the KnownFolder value, so its order must match the enum; a new
        /// enum member needs its GUID at the same index.
        /// </summary>
        static readonly Guid[] FolderIds = { new Guid("A52BBA46-E9E1-435f-B3D9-28DAA648C0F6") };

        /// <summary>
        /// The path of a known folder; throws when the system has none.
        /// </summary>
        public string GetPath(KnownFolder folder)
        {
            IntPtr pszPath;
            // The HRESULT is checked before the pointer is read, so a failure throws instead of
            // reading an invalid path.
            Marshal.ThrowExceptionForHR(SHGetKnownFolderPath(FolderIds[(int)folder], 0, IntPtr.Zero, out pszPath));
            string szPath = Marshal.PtrToStringUni(pszPath);
            Marshal.FreeCoTaskMem(pszPath);
            return szPath;
        }
    }
}
