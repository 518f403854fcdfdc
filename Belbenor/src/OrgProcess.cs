using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

	/// <summary>
	/// Brings an already running instance of this program to the front so a second start can defer
	/// to it.
	/// </summary>
	public class OrgProcess
	{
		[DllImport("USER32.DLL")] 
		private static extern int ShowWindow(IntPtr hWnd,int nCmdShow); 
		[DllImport("USER32.DLL")] 
		private static extern int SetForegroundWindow(IntPtr hWnd); 

		private const int SW_NORMAL = 1; 
		private const int SW_RESTORE = 9;

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool IsIconic(IntPtr hWnd);

		/// <summary> 
		/// Starting the second application, showing the previous window. 
		/// </summary> 
		/// <returns>Return "true" if showing the previous window successfully.</returns>
		public static bool ShowPreviousProcess()
		{
			Process current = Process.GetCurrentProcess();
			Process[] process = Process.GetProcessesByName(current.ProcessName);
			int currentID = current.Id;

			foreach (Process p in process)
			{
				if (p.Id != currentID)
				{
					int firstArg = SW_NORMAL; 
					if (IsIconic(p.MainWindowHandle)) 
					{ //if the window is minimized 
						// SW_NORMAL | SW_RESTORE is 1 | 9 = 9, so a minimized window is restored
						// rather than only shown.
						firstArg |= SW_RESTORE; 
					} 

					// ShowWindow returns whether the window was visible before, not whether it
					// was shown, so only bringing it forward can fail. Returns false on the first
					// other instance that cannot be brought forward, without trying later ones.
					ShowWindow(p.MainWindowHandle, firstArg); 

					if (SetForegroundWindow(p.MainWindowHandle) == 0) 
					{ 
						return false; 
					} 

					return true; 
				}
			}

			// False also when no other process shares this process name.
			return false; 
		}
	}
