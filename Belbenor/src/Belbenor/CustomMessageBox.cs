/*
 * Shows a fixed-size dialog with a centered message and two buttons whose captions the caller sets
 * before showing it. Both buttons share one click handler, which records 1 or 2 and closes the
 * form. The caller reads that number afterwards, and closing the window any other way leaves the
 * initial 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belbenor
{
    /// <summary>
    /// A message box with two buttons whose titles the caller sets. GetClickedResult gives the
    /// number of the button pressed: 1 or 2, 0 when the box was closed without either.
    /// </summary>
    public class CustomMessageBox : Form
    {
        private Label labelMessage;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Stays 0 unless a button is clicked, so 0 means the box was closed from its title bar.
        /// </summary>
        private int m_nClickedResult = 0;

        public CustomMessageBox()
        {
            labelMessage = new Label();
            button1 = new Button();
            button2 = new Button();

            labelMessage.Location = new Point(12, 9);
            labelMessage.Size = new Size(361, 54);
            labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            labelMessage.UseMnemonic = false;
            button1.Location = new Point(218, 70);
            button1.Size = new Size(75, 23);
            button1.Click += new EventHandler(button_Click);
            button2.Location = new Point(299, 70);
            button2.Size = new Size(75, 23);
            button2.Click += new EventHandler(button_Click);

            ClientSize = new Size(385, 105);
            Controls.Add(labelMessage);
            Controls.Add(button1);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // Centering on the owner applies only when the box is shown modally with ShowDialog.
            StartPosition = FormStartPosition.CenterParent;
        }

        public void SetMessage(string strMessage)
        {
            labelMessage.Text = strMessage;
        }

        public void SetButton1Title(string strTitle)
        {
            button1.Text = strTitle;
        }

        public void SetButton2Title(string strTitle)
        {
            button2.Text = strTitle;
        }

        public int GetClickedResult()
        {
            return m_nClickedResult;
        }

        private void button_Click(object sender, EventArgs e)
        {
            // Any sender other than button1 counts as the second button, since only the two
            // buttons use this handler.
            m_nClickedResult = (sender == button1) ? 1 : 2;
            Close();
        }
    }
}
