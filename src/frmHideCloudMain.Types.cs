/*
 * Declares the Win32 interop shapes and option records used by the partial form class
 * frmHideCloudMain, plus a small SetTrayInfo record. The [Flags] enums hold raw Win32 values for
 * process access rights, virtual memory allocation and page protection, and toolbar button-info
 * masks, so their members can be OR-ed into one argument. The structs copy native layouts field by
 * field, so their field order and widths must stay as they are. SetTrayInfo groups a toolbar
 * command id, a button index, a hide flag and a cloud name, and two instances count as equal when
 * their command ids match.
 */
using System;
using System.Collections.Concurrent;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using System.Drawing.Imaging;
using System.IO.Compression;
using Newtonsoft.Json.Linq;
using System.Web;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Web.Security;
using System.Runtime.InteropServices;

namespace FolderProtect
{
    public partial class frmHideCloudMain : Telerik.WinControls.UI.RadForm, IMyHideCloudCloseInterface
    {
        // Open각각의 프로세스에서 쓸 수 있는 권한 정의
        [Flags]
        private enum ProcessAccess : int
        {
            /// <summary>
            /// Equals the OR of every other member shown: 0x00100000 + 0x400 + 0x200 + 0x40 + 0x20
            /// + 0x10 + 0x08 + 0x02 + 0x01 = 0x0010067B, so it grants exactly the listed rights
            /// together.
            /// </summary>
            AllAccess = 0x0010067B,
            CreateThread = 0x0002,
            DuplicateHandle = 0x0040,
            QueryInformation = 0x0400,
            SetInformation = 0x0200,
            Terminate = 0x0001,
            VMOperation = 0x0008,
            VMRead = 0x0010,
            VMWrite = 0x0020,
            Synchronize = 0x00100000
        }

        [Flags]
        private enum MemoryProtectionTypes : uint
        {
            Execute = 0x10,
            ExecuteRead = 0x20,
            ExecuteReadWrite = 0x40,
            ExecuteWriteCopy = 0x80,
            NoAccess = 0x01,
            ReadOnly = 0x02,
            ReadWrite = 0x04,
            WriteCopy = 0x08,
            /// <summary>
            /// The base protections above are used one at a time; only these three modifier flags
            /// are meant to be OR-ed onto one of them, e.g. ReadWrite | GuardModifierflag = 0x104.
            /// </summary>
            GuardModifierflag = 0x100,
            NoCacheModifierflag = 0x200,
            WriteCombineModifierflag = 0x400
        }

        [Flags]
        private enum AllocationTypes : uint
        {
            /// <summary>
            /// Commit and Reserve are commonly combined as 0x3000 to reserve and commit a region in
            /// one allocation.
            /// </summary>
            Commit = 0x00001000,
            Reserve = 0x00002000,
            Decommit = 0x00004000,
            Release = 0x00008000,
            Reset = 0x00080000,
            Physical = 0x00400000,
            TopDown = 0x00100000,
            WriteWatch = 0x00200000,
            LargePages = 0x20000000
        }

        [Flags]
        private enum MemoryFreeTypes : int
        {
            /// <summary>
            /// Has the same value as AllocationTypes.Release but is typed as int rather than uint.
            /// </summary>
            Release = 0x00008000
        }

        private enum ApplyPolicyType : uint
        {
            None = 0,
            MasterMode = 1,
            GuestMode = 2
        }

        private enum TOOLBARMESSAGE : int
        {
            /// <summary>
            /// The toolbar messages are offsets from WM_USER; for example TB_BUTTONCOUNT is 0x0400
            /// + 24 = 0x0418 and TB_GETBUTTON is 0x0400 + 23 = 0x0417.
            /// </summary>
            WM_USER = 0x0400,
            TB_GETBUTTON = WM_USER + 23,
            TB_BUTTONCOUNT = WM_USER + 24,
            TB_GETBUTTONINFOA = WM_USER + 65,
            TB_HIDEBUTTON = WM_USER + 4,
            TB_ENABLEBUTTON = WM_USER + 1,
            TB_MOVEBUTTON = WM_USER + 82
        }

        [Flags]
        enum TBIF : int
        {
            /// <summary>
            /// These mask bits say which TBBUTTONINFO fields are valid; e.g. TBIF_COMMAND |
            /// TBIF_TEXT = 0x22 selects idCommand and pszText with cchText.
            /// </summary>
            TBIF_COMMAND = 0x00000020, /* idCommand */
            TBIF_LPARAM = 0x00000010, /* lParam */
            TBIF_TEXT = 0x00000002, /* pszText, cchText */
            TBIF_STATE = 0x00000004, /* fsState */
        }

        /// <summary>
        /// Pack = 1 removes all padding, so the struct is exactly 4 + 4 + 1 + 1 + 1 + 1 + 4 + 4 =
        /// 20 bytes and each field sits at a fixed offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TBBUTTON
        {
            public int iBitmap;
            public int idCommand;
            public byte fsState;
            public byte fsStyle;
            public byte bReserved0;
            public byte bReserved1;
            public Int32 dwData;
            public int iString;
        }

        private struct TBBUTTONINFO
        {
            /// <summary>
            /// Win32 expects cbSize to hold this struct's byte size before the info is requested;
            /// dwMask takes TBIF values choosing which of the later fields are read or filled.
            /// </summary>
            public int cbSize;
            public uint dwMask;
            public int idCommand;
            public int iImage;
            public byte fsState;
            public byte fsStyle;
            public short cx;
            public IntPtr lParam;
            public IntPtr pszText;
            public int cchText;
        }

        private struct TRAYNOTIFY
        {           
            public IntPtr hWnd;
            public uint uID;
            public uint uCallbackMessage;
            public uint dwDummy1;
            public uint dwDummy2;
            public IntPtr hIcon;          
        }

        /// <summary>
        /// Each location below repeats the same four flags: lock, lock even if logged on, deny
        /// access and read only; keep the groups in step when adding a location.
        /// </summary>
        private struct CloudControlType
        {
            // 구글드라이브
            public bool LockGoogleDrive;
            public bool LockGoogleDriveEvenifLogon;
            public bool GoogleDriveDenyAccess;
            public bool GoogleDriveReadOnly;

            // 구글파일스트림
            public bool LockGoogleFS;
            public bool LockGoogleFSEvenifLogon;
            public bool GoogleFSDenyAccess;
            public bool GoogleFSReadOnly;

            // 드롭박스
            public bool LockDropBox;
            public bool LockDropBoxEvenifLogon;
            public bool DropBoxDenyAccess;
            public bool DropBoxReadOnly;

            // 원드라이브
            public bool LockOneDrive;
            public bool LockOneDriveEvenifLogon;
            public bool OneDriveDenyAccess;
            public bool OneDriveReadOnly;

            // 박스
            public bool LockBox;
            public bool LockBoxEvenifLogon;
            public bool BoxDenyAccess;
            public bool BoxReadOnly;

            // 아마존 드라이브
            public bool LockAmazon;
            public bool LockAmazonEvenifLogon;
            public bool AmazonDenyAccess;
            public bool AmazonReadOnly;

            // 바탕화면 폴더
            public bool LockDesktop;
            public bool LockDesktopEvenifLogon;
            public bool DesktopDenyAccess;
            public bool DesktopReadOnly;

            // 내 문서 폴더
            public bool LockDocuments;
            public bool LockDocumentsEvenifLogon;
            public bool DocumentsDenyAccess;
            public bool DocumentsReadOnly;

            // 내 그림 폴더
            public bool LockPictures;
            public bool LockPicturesEvenifLogon;
            public bool PicturesDenyAccess;
            public bool PicturesReadOnly;
        }

        public struct DEV_BROADCAST_VOLUME
        {
            public int dbcv_size;
            public int dbcv_devicetype;
            public int dbcv_reserved;
            /// <summary>
            /// Each bit of the unit mask stands for a drive letter, counting from bit 0 for A:, so
            /// a mask of 0x4 names drive C: and 0x14 names C: and E:.
            /// </summary>
            public int dbcv_unitmask;
        }

        private struct LASTINPUTINFO
        {
            /// <summary>
            /// Win32 expects cbSize to be 8, the size of this struct, before it fills dwTime with
            /// the tick count of the last input event.
            /// </summary>
            public uint cbSize;
            public uint dwTime;
        }

        private struct MainOptionType
        {
            public bool bAutoRun;
            public bool bUsingIdleTime;
            public int iIdleTime;
            public bool bHotKey;
            /// <summary>
            /// The modifiers are three separate booleans beside HotKey_Index, so a combination such
            /// as Ctrl+Shift sets two of them.
            /// </summary>
            public bool bHotKey_Ctrl;
            public bool bHotKey_Alt;
            public bool bHotKey_Shift;
            public int HotKey_Index;
        }
    }

    public class SetTrayInfo : IEquatable<SetTrayInfo>
    {
        public int idCommand { get; set; }
        public int idxButton { get; set; }
        public bool bSetHide { get; set; }
        public string szCloud { get; set; }

        /// <summary>
        /// Compares only idCommand and ignores idxButton, bSetHide and szCloud, so two entries for
        /// different clouds with the same command id are equal; a null other gives false.
        /// List&lt;T&gt;.Contains, IndexOf and Remove go through this method via the default
        /// equality comparer.
        /// </summary>
        public bool Equals(SetTrayInfo other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                return this.idCommand.Equals(other.idCommand);
            }
        }
    }
}
