/*
 * Shows a modal progress dialog while a subscriber's long operation runs on a worker thread. When
 * the form is first shown, ThreadFunc invokes CallbackFunc off the UI thread. Progress updates and
 * the final outcome come back only as posted window messages, which WndProc handles on the UI
 * thread. The subscriber reports success by setting m_CallbackResult to true before returning;
 * otherwise an error box offers Exit or Retry, and Retry runs the callback again on a new thread.
 */
namespace Belbenor
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;
	using System.Threading;

    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "ユーザインターフェイスに定義した方法を使用しているため")]
	
	public class Progress : Form
    {
		#region  const

		/// <summary>
		/// Private messages at WM_USER (0x0400) + 0x11, + 0x12 and + 0x13, clear of WM_USER + 1
		/// and + 3, which Mono's WinForms sends a window when the pointer enters it and for an
		/// Invoke.
		/// </summary>
		private const int		WM_USER_SETPROGRESS		= 0x0411;

		private const int		WM_USER_CLOSEDIALOG		= 0x0412;

		private const int		WM_USER_ERROR			= 0x0413;


		private const uint		SC_CLOSE				= 0xF060;	//  ✖メニュー

		private const uint		MF_BYCOMMAND			= 0x00000000;

		#endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.ProgressBar progressBar;
        private IPSTRDataIFLib.IPSTRSettings m_DataIF;
        /// <summary>
        /// Set by the CallbackFunc subscriber on the worker thread. ThreadFunc resets it to false
        /// before each run and reads it afterwards, so a subscriber that never sets it counts as a
        /// failure.
        /// </summary>
        public bool m_CallbackResult;
        private IntPtr m_hWnd;

		//*************************************************************************
		/**

		@brief  Win32APIのDLLインポート

		@param

		@retval

		@note

		@attention

		@date 2008/11/20

		*/
        [System.Runtime.InteropServices.DllImport("USER32.DLL", EntryPoint = "GetSystemMenu")]
		private static extern IntPtr GetSystemMenu(IntPtr hWnd, uint bRevert);

		[System.Runtime.InteropServices.DllImport("USER32.DLL", EntryPoint = "RemoveMenu")]
		private static extern uint RemoveMenu(IntPtr hMenu, uint nPosition, uint wFlags);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessage")]
		private static extern uint PostMessage(IntPtr window, int msg, int wParam, int lParam);
        //*******//

        /// <summary>For clearing resource.</summary>
        /// <param name="disposing">Whether it is releasing or not.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region ダイアログ デザイナで生成されたコード

        /// <summary>Method for supporting the designer.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Progress));
            this.labelMessage = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            
            this.labelMessage.Location = new System.Drawing.Point(12, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelMessage.Size = new System.Drawing.Size(361, 54);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMessage.UseMnemonic = false;
            
            this.progressBar.Location = new System.Drawing.Point(14, 61);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(361, 17);
            this.progressBar.TabIndex = 1;
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 90);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Progress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Progress";
            this.Shown += new System.EventHandler(this.Progress_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        // Copy処理をコールバックで実装させるための設定
        #region CallbackFunc DELEGATE EVENT

        public event EventHandler	CallbackFunc;

        #endregion

        public Progress(IPSTRDataIFLib.IPSTRSettings DataIF)
        {
            m_DataIF = DataIF;
            this.InitializeComponent();

            // Reading Handle here creates the window before the dialog is shown, so the cached
            // handle is already valid when the worker thread posts to it.
            m_hWnd = Handle;

			m_CallbackResult	= false;

            // ×ボタンの無効化
            IntPtr hMenu = Progress.GetSystemMenu(this.Handle, 0);
            // With the close command gone from the system menu, the dialog closes only through the
            // Close calls in WndProc, after the worker has posted its result.
            Progress.RemoveMenu(hMenu, SC_CLOSE, MF_BYCOMMAND);
        }


		/// <summary>Progressダイアログ のタイトル を設定</summary>
        /// <param name="strTitle">Window Title Name.</param>
		public void		SetWindowTitle(string strTitle)
		{
			Text	= strTitle;
		}


        /// <summary>Progressダイアログ のメッセージ</summary>
        /// <param name="strMessage">Message.</param>
		public void		SetMessage(string strMessage)
		{
			labelMessage.Text	= strMessage;
		}


        /// <summary>進捗バー を設定</summary>
        /// <param name="nPos">Position.</param>
		public void		SetProgressPos(int nPos)
		{
			// Callable from the worker thread: the position travels in wParam and is applied in
			// WndProc on the UI thread. It must fall within the bar's Minimum..Maximum (0..100
			// unless changed), or setting Value throws there.
			PostMessage(m_hWnd, WM_USER_SETPROGRESS, nPos, 0);	//可能な限り、メッセージ ベースの Control.Invoke を PostMessage に置き換えます。
		}


		private void	Progress_Shown(object sender, EventArgs e)
		{
            if (CallbackFunc == null)
				return;

			Thread		oThread		= new Thread(new ThreadStart(ThreadFunc));

			if (oThread != null)
			oThread.Start();
		}


        /**** Inner private method ****/
        #region protected override void WndProc

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_USER_SETPROGRESS)
            {
				progressBar.Value = m.WParam.ToInt32();
				return;
            }
			else 
				if (m.Msg == WM_USER_CLOSEDIALOG)
				{
                	Close();
					return;
				}
				else 
				if (m.Msg == WM_USER_ERROR)
				{
                	CustomMessageBox	dlg;

                    dlg         = new CustomMessageBox();
                    dlg.Text    = "ES Utility";

                    string      s   = null;

                    m_DataIF.GetLastError(out s);
                    dlg.SetMessage(s);
					dlg.SetButton1Title("Exit");
					dlg.SetButton2Title("Retry");

					dlg.ShowDialog();
					// the clicked button stays readable once the box is disposed
					dlg.Dispose();

					// Button 2 is Retry: the bar goes back to 0 and the callback runs again on a
					// fresh thread. Any other result closes the progress dialog.
					if (dlg.GetClickedResult() == 2)
					{
						// リトライ
						progressBar.Value	= 0;

						if (CallbackFunc != null)
						{
							Thread		oThread		= new Thread(new ThreadStart(ThreadFunc));

							if (oThread != null)
							oThread.Start();
						}
						else
						{
							return;
						}
					}
					else
					{
						Close();
						return;
					}
				}

            base.WndProc(ref m);
		}

        #endregion


		private void	ThreadFunc()
		{
            if (CallbackFunc != null)
            {
				/*  parameter */
				m_CallbackResult	= false;

                // Runs on the worker thread with null EventArgs, so handlers must report progress
                // through SetProgressPos rather than touching this form's controls.
                CallbackFunc(this, null);
			}

			// Each run posts exactly one result message, which WndProc turns into either Close or
			// the Exit/Retry box.
			if (m_CallbackResult)
			{
				PostMessage(m_hWnd, WM_USER_CLOSEDIALOG, 0, 0);
			}
			else
			{
				PostMessage(m_hWnd, WM_USER_ERROR, 0, 0);
			}
		}
	}
}
