using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Belbenor.Properties;

namespace Belbenor
{
    /// <summary>
    /// The About dialog of the system menu: the program's name and version, and the copyright
    /// notices.
    /// </summary>
    public class About : Form
    {
        /// <summary>
        /// Read once per process. The assembly must carry a product attribute, because the lookup
        /// result is used without a null check.
        /// </summary>
        private static readonly string ProgramName = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(
            typeof(About).Assembly, typeof(AssemblyProductAttribute))).Product;

        public About()
        {
            Label labelText = new Label();
            Button buttonOK = new Button();

            labelText.Location = new Point(12, 12);
            labelText.Size = new Size(400, 200);
            // Shows any ampersand in the notices as plain text instead of turning it into an
            // access-key underline.
            labelText.UseMnemonic = false;
            labelText.Text = ProgramName + "\nVersion " + typeof(About).Assembly.GetName().Version + "\n\n"
                + Resources.CopyrightDolby + "\n\n" + Resources.CopyrightHDMI + "\n\n" + Resources.CopyrightSHOUTcast;
            buttonOK.Location = new Point(337, 220);
            buttonOK.Size = new Size(75, 23);
            buttonOK.Text = "OK";
            // When the dialog is shown with ShowDialog, this button closes it and returns OK.
            buttonOK.DialogResult = DialogResult.OK;

            ClientSize = new Size(424, 255);
            Controls.Add(labelText);
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = "About " + ProgramName;
        }
    }
}
