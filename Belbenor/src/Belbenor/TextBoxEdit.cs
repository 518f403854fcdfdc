using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belbenor
{
    class TextBoxEdit
    {
        private TextBox m_TextBoxEdit;
        public event EventHandler LostFocus;
        public event EventHandler TextChanged;

        public TextBoxEdit(ListView LV, ListViewItem.ListViewSubItem LVSBITM, string strData, int MaxLength, bool bNumOnly)
        {
            m_TextBoxEdit = new TextBox();
            m_TextBoxEdit.Font = new Font("Arial", (float)9.0);
            m_TextBoxEdit.Location = LVSBITM.Bounds.Location;
            m_TextBoxEdit.Size = LVSBITM.Bounds.Size;
            m_TextBoxEdit.Text = strData;
            m_TextBoxEdit.MaxLength = MaxLength;
            LV.Controls.Add(m_TextBoxEdit);
            m_TextBoxEdit.BringToFront();
            m_TextBoxEdit.TextChanged += new EventHandler(m_TextBoxEdit_TextChanged);
            m_TextBoxEdit.LostFocus += new EventHandler(m_TextBoxEdit_LostFocus);

            if(bNumOnly)
                m_TextBoxEdit.KeyPress += new KeyPressEventHandler(m_TextBoxEdit_KeyPress);

            // Under Mono the list takes the focus back after its label edit event, so the box
            // takes it once the click is done.
            TextBox box = m_TextBoxEdit;
            LV.BeginInvoke(new MethodInvoker(delegate { box.Focus(); }));
            
            // With no selected item, SelectedItems[0] throws and the catch skips the repaint
            // instead of failing the edit.
            try
            {
                if (LV.SelectedItems[0] != null)
                {
                    LV.Invalidate(LV.SelectedItems[0].SubItems[0].Bounds);
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Accepts only '0'-'9' and backspace; every other key is swallowed. Paste is not filtered,
        /// so pasted text can still hold non-digits.
        /// </summary>
        void m_TextBoxEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        private void m_TextBoxEdit_LostFocus(object sender, EventArgs e)
        {
            // As with TextChanged: under Mono the box can lose the focus before its owner has
            // attached a handler.
            if (LostFocus != null)
            {
                LostFocus(sender, e);
            }
        }

        private void m_TextBoxEdit_TextChanged(object sender, EventArgs e)
        {
            if (TextChanged != null)
            {
                TextChanged(sender, e);
            }
        }

        public string GetString()
        {
            return m_TextBoxEdit.Text;
        }

        /// <summary>
        /// Safe to call more than once; after this, GetString throws because the box is null.
        /// </summary>
        public void Destroy()
        {
            if (m_TextBoxEdit != null)
            {
                // Going away is no loss of focus to report: under Mono it would destroy the editor again.
                m_TextBoxEdit.LostFocus -= new EventHandler(m_TextBoxEdit_LostFocus);
                // The box does not dispose the font it was given.
                Font font = m_TextBoxEdit.Font;
                m_TextBoxEdit.Dispose();
                font.Dispose();
                m_TextBoxEdit = null;
            }

        }
    }
}
