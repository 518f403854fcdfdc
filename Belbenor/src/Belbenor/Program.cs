/*
 * Starts the application only for an administrator and only as a single instance, then relaunches
 * it when the window closes after a receiver change was requested. An optional first argument is a
 * window handle in hexadecimal, and a status code is posted to that window when startup is
 * refused. A local mutex guards against a second copy in the same session, and a Global\-prefixed
 * one guards against copies in other sessions. Both are held until the form's message loop ends
 * and are released before the relaunch, so the new process can take them.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Principal;

namespace Belbenor
{
	/// <summary>
	/// アプリケーションのメイン エントリポイントを含みます。
	/// </summary>
	static class Program
	{
        [DllImport("user32.dll")]
        static extern uint PostMessage(IntPtr window, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Message 1025 is WM_USER + 1. Its wParam carries either SPLASH_MSG_DUPLICATE or
        /// SPLASH_MSG_FATAL.
        /// </summary>
        const int WM_USER_SPLASH = 1025;
        const int SPLASH_MSG_DUPLICATE = 20;
        const int SPLASH_MSG_FATAL = 21;

        const string REG_VENDORNAME = "Sony Corporation";
        const string REG_PRODUCTNAME = "ESUtility";

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
            string strMutex = "SonyESUtilityMutex";
            Mutex mutex = null;
            Mutex mutexGlobal = null;

            bool bMutexOK = false;

            IntPtr hWnd;

            if (!Program.IsAdmin())
            {
                if (args.Length > 0)
                {
                    // args[0] is read in base 16 as a window handle, and the fatal code tells that
                    // window that startup stopped.
                    hWnd = new IntPtr(Convert.ToInt32(args[0], 16));
                    PostMessage(hWnd, WM_USER_SPLASH,
                        (IntPtr)SPLASH_MSG_FATAL, IntPtr.Zero);
                }
                MessageBox.Show("Cannot run ES Utility because you are logged on to the computer using an account " +
                    "without administrator privileges." + "\nTo run ES Utility, you must log on using an account " +
                    "with administrator privileges.", "ES Utility");
                return;
            }

			try
			{
                // Both mutexes are created unowned and tested with a zero timeout, so a mutex
                // already held elsewhere fails at once instead of waiting.
                mutex = new Mutex(false, strMutex);

                // A failed local mutex throws to the outer catch, which brings the running copy
                // forward. A failed global mutex is caught by the inner catch, which reports use
                // by another user.
                if (!mutex.WaitOne(0, false))
                    throw new Exception("Mutex Failed.");

                try
                {
                    mutexGlobal = new Mutex(false, "Global\\" + strMutex + "G");

                    if (!mutexGlobal.WaitOne(0, false))
                        throw new Exception("Mutex Failed.");

                    // The form starts only when execution reaches this line.
                    bMutexOK = true;
                }
                catch
                {
                    if (args.Length > 0)
                    {
                        hWnd = new IntPtr(Convert.ToInt32(args[0], 16));
                        PostMessage(hWnd, WM_USER_SPLASH,
                            (IntPtr)SPLASH_MSG_DUPLICATE, IntPtr.Zero);
                    }
                    MessageBox.Show(
                    	"Cannot launch ES Utiltiy as it is being used by another user.", "ES Utility");
                }
			}
			catch
			{
				//既起動中の自分自身を探して、フォアグラウンドに持ってきて終了
				OrgProcess.ShowPreviousProcess();

                if (args.Length > 0)
                {
                    hWnd = new IntPtr(Convert.ToInt32(args[0], 16));
                    PostMessage(hWnd, WM_USER_SPLASH,
                        (IntPtr)SPLASH_MSG_DUPLICATE, IntPtr.Zero);
                }
			}

            bool bChangeAVRcv = false;

            if (bMutexOK)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
				Form1 fm = new Form1(args);
                Application.Run(fm);

                // This is read after Run returns, when the window has closed.
                bChangeAVRcv = fm.IsChangeAvReceiver();
            }

            if (mutexGlobal != null)
            {
                // GC.KeepAlive keeps each mutex object reachable up to this point, so it cannot be
                // collected while the form runs.
                GC.KeepAlive(mutexGlobal);
                mutexGlobal.Close();
            }
            if (mutex != null)
            {
                GC.KeepAlive(mutex);
                mutex.Close();
            }
            
            // change AvReceiver
            // 自分自身を再起動する

            if (bChangeAVRcv)
            {
                // Records ChangeAvReceiver = 1 under the current user's key and then starts a new
                // copy of the same executable. If the key cannot be created, there is no relaunch.
                RegistryKey regKey = Registry.CurrentUser.CreateSubKey("Software\\Sony Corporation\\ESUtility");
                if (regKey == null)
                {
                    return;
                }

                regKey.SetValue("ChangeAvReceiver", 1);
                regKey.Close();

                System.Diagnostics.Process.Start(Application.ExecutablePath);
            }
        }

        private static bool IsAdmin()
        {
            // The principal policy makes Thread.CurrentPrincipal a WindowsPrincipal for the
            // current user, which the cast on the next line depends on.
            AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal wp = (WindowsPrincipal)Thread.CurrentPrincipal;
            bool bIsAdmin = wp.IsInRole(WindowsBuiltInRole.Administrator);

            return bIsAdmin;

        }
	}
}
