/*
 * Shows a fixed, uncloseable message while the receiver restarts, and reports whether it came
 * back. The constructor subscribes to the settings object's discovery event. When the form is
 * first shown, it requests the restart and starts a search. The first discovery sets the found
 * flag, unsubscribes and closes the form, after which the caller reads IsIPSTRFound. If either
 * request throws, the last error is shown and the form closes with the flag false.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Belbenor.Properties;
using IPSTRDataIFLib;

namespace Belbenor
{
    public partial class RestartProgress : Form
    {
        [DllImport("USER32.DLL", EntryPoint = "GetSystemMenu")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, uint bRevert);
        [DllImport("USER32.DLL", EntryPoint = "RemoveMenu")]
        static extern uint RemoveMenu(IntPtr hMenu, uint nPosition, uint wFlags);

        private const uint SC_CLOSE = 0xF060;
        /// <summary>
        /// MF_BYCOMMAND makes RemoveMenu read SC_CLOSE as a command ID rather than a menu position,
        /// so the Close item is removed wherever it sits in the system menu.
        /// </summary>
        private const uint MF_BYCOMMAND = 0x00000000;
        private const uint AUTO_RETRY_TIME = 90; // an auto retry time value is 90sec.

        private IPSTRSettings m_DataIF;
        private bool m_bIPSTRFound;
        private DateTime m_AutoRetryTime;

        private System.ComponentModel.IContainer components;
        private Label labelMessage;

        public RestartProgress(IPSTRSettings DataIF)
        {
            m_DataIF = DataIF;
            InitializeComponent();

            // The dialog closes only when the receiver is found again.
            RemoveMenu(GetSystemMenu(Handle, 0), SC_CLOSE, MF_BYCOMMAND);
            m_DataIF.IPSTRDiscovered += new _IIPSTRSettingsEvents_IPSTRDiscoveredEventHandler(IPSTRDiscovered);
        }

        private void CloseDialog()
        {
            // A new delegate over the same target and method compares equal, so this detaches the
            // handler added in the constructor and later discoveries no longer reach the form.
            m_DataIF.IPSTRDiscovered -= new _IIPSTRSettingsEvents_IPSTRDiscoveredEventHandler(IPSTRDiscovered);
            Close();
        }

        private void IPSTRDiscovered(int nCookie, string strModelName, string strIPAddr)
        {
            // Set before closing so that IsIPSTRFound reports true to the caller once the dialog
            // has returned.
            m_bIPSTRFound = true;

            this.CloseDialog();
        }

        private void RestartProgress_Shown(object sender, EventArgs e)
        {
            string strErrorMsg;

            try
            {
                this.m_DataIF.RequestRestart();
                // The deadline is taken only after RequestRestart returns without throwing, and
                // lies AUTO_RETRY_TIME (90) seconds from that moment.
                m_AutoRetryTime = DateTime.Now.AddSeconds(AUTO_RETRY_TIME);
                // The search starts only after the restart is requested, so a discovery report is
                // taken as the device coming back.
                this.m_DataIF.StartSearch();
            }
            catch
            {
                // Any exception from these calls ends the dialog with the found flag still false.
                this.m_DataIF.GetLastError(out strErrorMsg);
                MessageBox.Show(strErrorMsg, "Error");
                Close();
            }
        }

        /// <summary>
        /// Check whether IPSTR was found or not.
        /// </summary>
        public bool IsIPSTRFound()
        {
            return m_bIPSTRFound;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestartProgress));
            this.labelMessage = new Label();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new Point(11, 17);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(361, 54);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = Resources.NowRestarting;
            this.labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.labelMessage.UseMnemonic = false;
            // 
            // RestartProgress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(383, 88);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestartProgress";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ES Utility";
            this.Shown += new EventHandler(this.RestartProgress_Shown);
            this.ResumeLayout(false);
        }
    }
}
