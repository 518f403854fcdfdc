/*
 * Shows progress while the receiver updates its firmware and keeps the user in the dialog until
 * the update ends. The constructor removes the system menu's Close item and subscribes to the
 * receiver's FWUpdaterRemoved event. Once the form is shown, the update starts. When the event
 * fires, its handler unsubscribes, fills the bar and enables Exit, the only way left to close the
 * form. If the start throws, the receiver's last error text is shown and the form closes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Belbenor
{
    /// <summary>
    /// Dialog shown while the receiver updates its own firmware.
    /// </summary>
    public class FirmwareUpdate : Form
    {
        /// <summary>
        /// RemoveMenu with MF_BYCOMMAND treats nPosition as a command ID, such as SC_CLOSE for the
        /// system menu's Close item.
        /// </summary>
        private const uint SC_CLOSE = 0xF060;
        private const uint MF_BYCOMMAND = (0x00000000);

        private IPSTRDataIFLib.IPSTRSettings m_DataIF;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressUpdateBar;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Label label1;

        [DllImport("USER32.DLL", EntryPoint = "GetSystemMenu")]
        private static extern System.IntPtr GetSystemMenu(System.IntPtr hWnd, uint bRevert);

        [DllImport("USER32.DLL", EntryPoint = "RemoveMenu")]
        private static extern uint RemoveMenu(System.IntPtr hMenu, uint nPosition, uint wFlags);

        public FirmwareUpdate(IPSTRDataIFLib.IPSTRSettings DataIF)
        {
            m_DataIF = DataIF;
            InitializeComponent();

            // The user may leave only when the receiver reports the update finished.
            RemoveMenu(GetSystemMenu(Handle, 0), SC_CLOSE, MF_BYCOMMAND);
            // Subscribing after InitializeComponent means the controls the handler touches already
            // exist.
            m_DataIF.FWUpdaterRemoved += new IPSTRDataIFLib._IIPSTRSettingsEvents_FWUpdaterRemovedEventHandler(FWUpdaterRemoved);
        }

        private void FWUpdaterRemoved()
        {
            // A new delegate instance still removes the earlier one because delegates compare
            // equal by target and method.
            m_DataIF.FWUpdaterRemoved -= new IPSTRDataIFLib._IIPSTRSettingsEvents_FWUpdaterRemovedEventHandler(FWUpdaterRemoved);
            // A Marquee bar ignores Value, so the style must switch to Blocks before the full
            // value can show.
            progressUpdateBar.Style = ProgressBarStyle.Blocks;
            progressUpdateBar.Value = progressUpdateBar.Maximum;
            buttonExit.Enabled = true;
        }

        /// <summary>
        /// The update starts only once the dialog is visible. If the start fails, the receiver's
        /// error text is shown and the dialog closes.
        /// </summary>
        private void FirmwareUpdate_Shown(object sender, System.EventArgs e)
        {
            try
            {
				// Start Firmware Update on the Model.
                m_DataIF.StartPCUpdate();
            }
            catch
            {
                string strError;
                // The exception itself is discarded, and the message shown comes only from the
                // receiver's own error text.
                m_DataIF.GetLastError(out strError);

                System.Windows.Forms.MessageBox.Show (strError,"Error");
                Close();
                return;
            }
        }

        private void buttonExit_Click(object sender, System.EventArgs e)
        {
            Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdate));
            this.label1 = new System.Windows.Forms.Label();
            this.progressUpdateBar = new System.Windows.Forms.ProgressBar();
            this.buttonExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(307, 36);
            this.label1.TabIndex = 0;
            this.label1.Text = "Now updating the AV Receiver.\r\nPlease wait until the LED on the front panel stops blinking.\r\nAfter that, the AV Receiver will restart automatically.\r\n";
            this.label1.UseMnemonic = false;
            // 
            // progressUpdateBar
            // 
            this.progressUpdateBar.Location = new System.Drawing.Point(12, 60);
            this.progressUpdateBar.MarqueeAnimationSpeed = 50;
            this.progressUpdateBar.Name = "progressUpdateBar";
            this.progressUpdateBar.Size = new System.Drawing.Size(382, 16);
            this.progressUpdateBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressUpdateBar.TabIndex = 1;
            // 
            // buttonExit
            // 
            this.buttonExit.Enabled = false;
            this.buttonExit.Location = new System.Drawing.Point(322, 87);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(72, 21);
            this.buttonExit.TabIndex = 3;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseMnemonic = false;
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // FirmwareUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 120);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.progressUpdateBar);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmwareUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Update";
            this.Shown += new System.EventHandler(this.FirmwareUpdate_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
