/*
 * Scans a notification-area toolbar owned by another process and hides or shows the icons of known
 * cloud sync clients according to the cloudControl settings. Toolbar messages write into the
 * owner's address space, so EnableForTrayIcons allocates buffers inside that process, sends
 * TB_BUTTONCOUNT, TB_GETBUTTON and TB_GETBUTTONINFOA, and copies the results back with
 * ReadProcessMemory. Each button's owning process name picks the settings passed to
 * SetHideCloudTrayIcon. Only icons whose hidden state differs from that result are queued in the
 * shared gSetTrayInfoLists. A second pass moves queued icons to the end when hiding in the
 * overflow window, then sends TB_HIDEBUTTON and logs each outcome through refLog.
 */
using System;
using System.Windows.Forms;
using clsGlobal;
using System.IO;
using System.Web.Security;
using Newtonsoft.Json;
using System.Runtime.InteropServices.ComTypes;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Linq;

namespace FolderProtect
{
	public partial class frmHideCloudMain : Telerik.WinControls.UI.RadForm, IMyHideCloudCloseInterface
	{
		#region Tray icons of the cloud clients
		/// <summary>
		/// Returns false when the handle is zero or a process handle or buffer can't be obtained,
		/// and then no hide pass runs. Otherwise it returns true after the hide pass, whatever each
		/// TB_HIDEBUTTON returned. isNotifyIconOverflowWindow only decides whether icons being
		/// hidden are first moved to the last position.
		/// </summary>
		bool EnableForTrayIcons(IntPtr wndTray, bool isNotifyIconOverflowWindow = true)
		{
			// This returns before the list is cleared, so gSetTrayInfoLists keeps the entries of
			// an earlier call.
			if (wndTray.Equals(IntPtr.Zero)) return false;
			// Cleared so the hide pass acts only on mismatches found in this scan. A later early
			// return leaves the list empty or partly filled and skips the hide pass.
			gSetTrayInfoLists.Clear();
			int maxVis = -1;
			// Get the ID of the target process.
			Int32 dwProcId = 0;
			// The toolbar belongs to another process, and its ID is needed to open that process so
			// buffers can sit where the toolbar's messages write.
			GetWindowThreadProcessId(wndTray, out dwProcId);

			// Open the target process for memory access.
			IntPtr hProc = OpenProcess(ProcessAccess.VMOperation | ProcessAccess.VMRead | ProcessAccess.VMWrite, false, dwProcId);
			if (hProc.Equals(IntPtr.Zero))
				return false;
			try
			{
				TBBUTTON rButton = new TBBUTTON();

				// First, allocate buffer in the context of the target 
				// process to hold output produced by TB_GETBUTTON.
				IntPtr pRemoteButton = VirtualAllocEx(hProc, IntPtr.Zero, (IntPtr)Marshal.SizeOf(rButton), AllocationTypes.Commit | AllocationTypes.Reserve, MemoryProtectionTypes.ReadWrite);
				if (pRemoteButton.Equals(IntPtr.Zero))
					return false;
				try
				{
					TBBUTTONINFO info = new TBBUTTONINFO();
					// Allocate another buffer, for the information to be exchanged
					// with the target Toolbar.
					IntPtr pRemoteBuffer = VirtualAllocEx(hProc, IntPtr.Zero, (IntPtr)Marshal.SizeOf(info), AllocationTypes.Commit | AllocationTypes.Reserve, MemoryProtectionTypes.ReadWrite);
					if (pRemoteBuffer.Equals(IntPtr.Zero))
						return false;
					try
					{
						// Local buffer that receives the copied text. pRemoteTextW below is its
						// 256-byte counterpart inside the target process.
						IntPtr pRemoteText = Marshal.AllocCoTaskMem(256);
						if (pRemoteText.Equals(IntPtr.Zero))
							return false;
						try
						{
							IntPtr pRemoteTextW = VirtualAllocEx(hProc, IntPtr.Zero, (IntPtr)256, AllocationTypes.Commit | AllocationTypes.Reserve, MemoryProtectionTypes.ReadWrite);

							if (pRemoteTextW.Equals(IntPtr.Zero))
								return false;
							try
							{
								// maxVis holds the total button count, not a visible count. With 0
								// buttons the loop is skipped and the hide pass has nothing to do.
								maxVis = (int)SendMessage(wndTray, (uint)TOOLBARMESSAGE.TB_BUTTONCOUNT, new IntPtr(0), new IntPtr(0));

								// Walking from the last index down queues entries in descending
								// index order. Moving button k to the end only shifts buttons
								// above k, so the lower indices queued later stay valid. For
								// example, with 5 buttons and entries at 3 and 1: 3 moves to 4,
								// button 1 is unaffected, then 1 moves to 4.
								for (int i = maxVis-1; i >= 0; i--)
								{
									int read = 0;
									TBBUTTON button = new TBBUTTON();
									TBBUTTONINFO buttonInfo = new TBBUTTONINFO();

									//context-cross process Pointer
									IntPtr pButton = Marshal.AllocCoTaskMem(Marshal.SizeOf(rButton));
									if (pButton.Equals(IntPtr.Zero))
										return false;
									try
									{
										Marshal.StructureToPtr(rButton, pButton, true);
										//get the button-struct
										SendMessage(wndTray, (uint)TOOLBARMESSAGE.TB_GETBUTTON, new IntPtr(i), pRemoteButton);
										ReadProcessMemory(hProc, pRemoteButton, pButton, (IntPtr)Marshal.SizeOf(rButton), out read);
										button = (TBBUTTON)Marshal.PtrToStructure(pButton, typeof(TBBUTTON));
									}
									finally { Marshal.FreeCoTaskMem(pButton); }

									// The struct is written to the remote buffer on each pass so
									// the toolbar sees the mask and a text pointer. pszText must
									// be an address in the target process, hence pRemoteTextW and
									// not pRemoteText.
									info.cbSize = Marshal.SizeOf(info);
									// TB_GETBUTTONINFO is addressed by command ID, not by index,
									// so the idCommand read through TB_GETBUTTON is passed as its
									// wParam.
									info.dwMask = (uint)(TBIF.TBIF_COMMAND | TBIF.TBIF_LPARAM | TBIF.TBIF_STATE | TBIF.TBIF_TEXT);
									info.pszText = pRemoteTextW;
									info.cchText = 256;
									//write the local TBBUTTONINFO struct to the target process
									WriteProcessMemory(hProc, pRemoteBuffer, ref info, (IntPtr)Marshal.SizeOf(info), out read);

									//get information about a toolbar-button in the target process
									SendMessage(wndTray, (uint)TOOLBARMESSAGE.TB_GETBUTTONINFOA, button.idCommand, pRemoteBuffer);

									IntPtr pInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(info));
									if (pInfo.Equals(IntPtr.Zero))
										return false;
									try
									{
										//info was just filled by the command so let's see what happened
										Marshal.StructureToPtr(info, pInfo, true);
										ReadProcessMemory(hProc, pRemoteBuffer, pInfo, (IntPtr)Marshal.SizeOf(info), out read);
										// After this copy, buttonInfo.fsState carries the hidden
										// bit and buttonInfo.lParam holds an address inside the
										// target process.
										buttonInfo = (TBBUTTONINFO)Marshal.PtrToStructure(pInfo, typeof(TBBUTTONINFO));
									}
									finally { Marshal.FreeCoTaskMem(pInfo); }

									//read the button text from the target process
									ReadProcessMemory(hProc, pRemoteTextW, pRemoteText, (IntPtr)256, out read);
									string someText = Marshal.PtrToStringAnsi(pRemoteText, 256);

									TRAYNOTIFY traynotify = new TRAYNOTIFY();
									TRAYNOTIFY traynotify2 = new TRAYNOTIFY();
									IntPtr pButton2 = Marshal.AllocCoTaskMem(Marshal.SizeOf(traynotify));
									if (pButton2.Equals(IntPtr.Zero))
										return false;
									try
									{
										//context-cross process Pointer
										Marshal.StructureToPtr(traynotify, pButton2, true);

										// buttonInfo.lParam is read as a target-process address of
										// a TRAYNOTIFY record, and its hWnd is the window that
										// owns the icon.
										ReadProcessMemory(hProc, buttonInfo.lParam, pButton2, (IntPtr)Marshal.SizeOf(traynotify), out read);
										traynotify2 = (TRAYNOTIFY)Marshal.PtrToStructure(pButton2, typeof(TRAYNOTIFY));
									}
									finally { Marshal.FreeCoTaskMem(pButton2); }


									Int32 processId = 0;
									// The owner window's process ID becomes a process name, which
									// selects the cloud settings below.
									GetWindowThreadProcessId(traynotify2.hWnd, out processId);
									// A stale icon, whose process has exited since it was registered, has no
									// process name and matches no cloud client below.
									string processname = "";
									try { processname = Process.GetProcessById(processId).ProcessName; }
									catch (ArgumentException) { }
									catch (InvalidOperationException) { }

									bool isHide = false;
									// Names are compared case-insensitively and without an
									// extension, as Process.ProcessName gives them.
									if (processname.Equals("GoogleDriveSync", StringComparison.InvariantCultureIgnoreCase))
									{
										isHide = SetHideCloudTrayIcon(
											clsGlobal.clsGlobal.g_IsMaster
											, cloudControl.LockGoogleDrive
											, cloudControl.GoogleDriveDenyAccess
											, cloudControl.LockGoogleDriveEvenifLogon);
										// Compares the current hidden bit (0 or 1) with the wanted
										// state and queues only mismatches. For example, a visible
										// icon (bit clear, 0) with isHide true (1) is queued to be
										// hidden. A hidden icon with isHide true is left alone.
										if ((((buttonInfo.fsState & TBSTATE_HIDDEN) == 0) ? 0 : 1) != (isHide ? 1 : 0))
											gSetTrayInfoLists.Add(new SetTrayInfo() { idCommand = button.idCommand, idxButton = i, bSetHide = isHide, szCloud = "Google Drive Backup and sync" });
									}
									else if (processname.Equals("GoogleDriveFS", StringComparison.InvariantCultureIgnoreCase))
									{
										isHide = SetHideCloudTrayIcon(
											clsGlobal.clsGlobal.g_IsMaster
											, cloudControl.LockGoogleFS
											, cloudControl.GoogleFSDenyAccess
											, cloudControl.LockGoogleFSEvenifLogon);
										if ((((buttonInfo.fsState & TBSTATE_HIDDEN) == 0) ? 0 : 1) != (isHide ? 1 : 0))
											gSetTrayInfoLists.Add(new SetTrayInfo() { idCommand = button.idCommand, idxButton = i, bSetHide = isHide, szCloud = "Google Drive File Stream" });
									}
									else if (processname.Equals("DropBox", StringComparison.InvariantCultureIgnoreCase))
									{
										isHide = SetHideCloudTrayIcon(
											clsGlobal.clsGlobal.g_IsMaster
											, cloudControl.LockDropBox
											, cloudControl.DropBoxDenyAccess
											, cloudControl.LockDropBoxEvenifLogon);
										if ((((buttonInfo.fsState & TBSTATE_HIDDEN) == 0) ? 0 : 1) != (isHide ? 1 : 0))
											gSetTrayInfoLists.Add(new SetTrayInfo() { idCommand = button.idCommand, idxButton = i, bSetHide = isHide, szCloud = "DropBox" });
									}
									else if (processname.Equals("OneDrive", StringComparison.InvariantCultureIgnoreCase))
									{
										isHide = SetHideCloudTrayIcon(
										clsGlobal.clsGlobal.g_IsMaster
										, cloudControl.LockOneDrive
										, cloudControl.OneDriveDenyAccess
										, cloudControl.LockOneDriveEvenifLogon);
										if ((((buttonInfo.fsState & TBSTATE_HIDDEN) == 0) ? 0 : 1) != (isHide ? 1 : 0))
											gSetTrayInfoLists.Add(new SetTrayInfo() { idCommand = button.idCommand, idxButton = i, bSetHide = isHide, szCloud = "OneDrive" });
									}
									else if (processname.Equals("SkyDrive", StringComparison.InvariantCultureIgnoreCase))
									{
										// This process name reuses the same OneDrive settings as
										// the branch above, so both names hide or show together.
										isHide = SetHideCloudTrayIcon(
										clsGlobal.clsGlobal.g_IsMaster
										, cloudControl.LockOneDrive
										, cloudControl.OneDriveDenyAccess
										, cloudControl.LockOneDriveEvenifLogon);
										if ((((buttonInfo.fsState & TBSTATE_HIDDEN) == 0) ? 0 : 1) != (isHide ? 1 : 0))
											gSetTrayInfoLists.Add(new SetTrayInfo() { idCommand = button.idCommand, idxButton = i, bSetHide = isHide, szCloud = "SkyDrive" });
									}
									else if (processname.Equals("BoxSync", StringComparison.InvariantCultureIgnoreCase))
									{
										isHide = SetHideCloudTrayIcon(
										clsGlobal.clsGlobal.g_IsMaster
										, cloudControl.LockBox
										, cloudControl.BoxDenyAccess
										, cloudControl.LockBoxEvenifLogon);
										if ((((buttonInfo.fsState & TBSTATE_HIDDEN) == 0) ? 0 : 1) != (isHide ? 1 : 0))
											gSetTrayInfoLists.Add(new SetTrayInfo() { idCommand = button.idCommand, idxButton = i, bSetHide = isHide, szCloud = "Box Sync" });
									}
									else if (processname.Equals("BoxUI", StringComparison.InvariantCultureIgnoreCase))
									{
										// BoxUI and BoxSync share the Box settings and differ only
										// in the szCloud label.
										isHide = SetHideCloudTrayIcon(
										clsGlobal.clsGlobal.g_IsMaster
										, cloudControl.LockBox
										, cloudControl.BoxDenyAccess
										, cloudControl.LockBoxEvenifLogon);
										if ((((buttonInfo.fsState & TBSTATE_HIDDEN) == 0) ? 0 : 1) != (isHide ? 1 : 0))
											gSetTrayInfoLists.Add(new SetTrayInfo() { idCommand = button.idCommand, idxButton = i, bSetHide = isHide, szCloud = "Box Drive" });
									}
									else if (processname.Equals("AmazonPhotos", StringComparison.InvariantCultureIgnoreCase))
									{
										isHide = SetHideCloudTrayIcon(
											clsGlobal.clsGlobal.g_IsMaster
											, cloudControl.LockAmazon
											, cloudControl.AmazonDenyAccess
											, cloudControl.LockAmazonEvenifLogon);
										if ((((buttonInfo.fsState & TBSTATE_HIDDEN) == 0) ? 0 : 1) != (isHide ? 1 : 0))
											gSetTrayInfoLists.Add(new SetTrayInfo() { idCommand = button.idCommand, idxButton = i, bSetHide = isHide, szCloud = "Amazon" });
									}
								}
							}
							finally { VirtualFreeEx(hProc, pRemoteTextW, (IntPtr)256, MemoryFreeTypes.Release); }
						}
						finally { Marshal.FreeCoTaskMem(pRemoteText); }
					}
					finally { VirtualFreeEx(hProc, pRemoteBuffer, (IntPtr)Marshal.SizeOf(info), MemoryFreeTypes.Release); }
				}
				finally { VirtualFreeEx(hProc, pRemoteButton, (IntPtr)Marshal.SizeOf(rButton), MemoryFreeTypes.Release); }
			}
			finally { CloseHandle(hProc); }

			// now set hide trayicon by cloud setting
			foreach (SetTrayInfo stInfo in gSetTrayInfoLists)
			{
				// flags becomes 1 to hide and 0 to show.
				int flags = 0;

				if (stInfo.bSetHide)
					flags = MAKELPARAM(1, 0);
				else
					flags = MAKELPARAM(0, 0);

				// Moves happen only when hiding and only in the overflow window. A button already
				// at index maxVis - 1 stays where it is.
				if (stInfo.bSetHide)
				{
					// TB_MOVEBUTTON takes the old and new index. maxVis is the button count, so
					// the last index is maxVis - 1.
					if (isNotifyIconOverflowWindow && stInfo.idxButton != maxVis - 1)
					{
						refLog.WriteLogFile(string.Format("move trayIcon of Cloud={0} SetHide={1} idCommand={2} From={3} to={4}", stInfo.szCloud, stInfo.bSetHide, stInfo.idCommand, stInfo.idxButton, maxVis - 1)
							, clsLog.main.LogType.Information);
						SendMessage(wndTray, (uint)TOOLBARMESSAGE.TB_MOVEBUTTON, stInfo.idxButton, maxVis - 1);
					}
				}

				// TB_HIDEBUTTON is addressed by command ID, so index shifts caused by moves don't
				// affect it. MAKELPARAM(flags, 0) leaves flags unchanged (1 stays 1), and a
				// nonzero low word hides the button.
				if (SendMessage(wndTray, (uint)TOOLBARMESSAGE.TB_HIDEBUTTON, stInfo.idCommand, MAKELPARAM(flags, 0)))
				{
					refLog.WriteLogFile(string.Format("Success reset trayIcon of Cloud={0} SetHide={1} idCommand={2}", stInfo.szCloud, stInfo.bSetHide, stInfo.idCommand)
					, clsLog.main.LogType.Information);
				}
				else
				{
					refLog.WriteLogFile(string.Format("Fail reset trayIcon of Cloud={0} SetHide={1} idCommand={2} Error={3}", stInfo.szCloud, stInfo.bSetHide, stInfo.idCommand, Marshal.GetLastWin32Error())
					, clsLog.main.LogType.Error);

				}
			}
			// true means the scan completed, not that every TB_HIDEBUTTON succeeded. Failures only
			// show up in the log.
			return true;
		}

		/// <summary>
		/// Packs wLow into the low 16 bits and wHigh into the high 16 bits. For example,
		/// MAKELPARAM(1, 0) = 1 and MAKELPARAM(5, 2) = 0x20005 = 131077.
		/// </summary>
		int MAKELPARAM(int wLow, int wHigh)
		{
			// wHigh isn't masked, and every call here passes 0, so the result is just wLow &
			// 0xFFFF.
			return ((wHigh << 16) | (wLow & 0xFFFF));
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			// components is null when the form holds no designer-created components, so only an
			// existing container is disposed, and only on the explicit disposing path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
