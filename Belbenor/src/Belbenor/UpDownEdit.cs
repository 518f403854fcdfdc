/*
 * Lays a numeric spin box over one cell of a list view so the cell can be edited in place. The
 * owner hears through this class's own LostFocus event when focus leaves the box, then reads the
 * value and calls Destroy. Typing is blocked, so the value changes only through the arrows and
 * stays within the given range. In feet mode each change is corrected so that the fraction stays
 * an inch count from 0.00 to 0.11.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belbenor
{
	internal class UpDownEdit
	{
		private NumericUpDown			m_numericUpDownEdit		= null;
		private ListViewItem.ListViewSubItem m_LVSubItem        = null;
		public event EventHandler		LostFocus				= null;
		private bool							m_bFeetMode			= false;

		public UpDownEdit(ListView LV, ListViewItem.ListViewSubItem LVSBITM, decimal iInitial, int DecimalPlaces, decimal Increment, decimal Minimam, decimal Maximam, bool FeetMode)
		{
			m_LVSubItem = LVSBITM;

			// numericUpDownEdit
			m_numericUpDownEdit = new NumericUpDown();
			m_numericUpDownEdit.Font = new Font("Arial", 9F);
			m_numericUpDownEdit.Maximum = Maximam;
			m_numericUpDownEdit.Minimum = Minimam;
			// Maximum and Minimum are set first because Value must fall inside the range, or the
			// assignment throws.
			m_numericUpDownEdit.Value = iInitial;
			m_numericUpDownEdit.DecimalPlaces = DecimalPlaces;
			m_numericUpDownEdit.Increment = Increment;
			m_numericUpDownEdit.Location = m_LVSubItem.Bounds.Location;
			m_numericUpDownEdit.Size = m_LVSubItem.Bounds.Size;
			m_numericUpDownEdit.ReadOnly = true;
			m_numericUpDownEdit.BackColor = Color.White;
			LV.Controls.Add(m_numericUpDownEdit);
			m_numericUpDownEdit.BringToFront();
			m_bFeetMode = FeetMode;

		
			// As in TextBoxEdit: the box takes the focus once the click is done.
			NumericUpDown box = m_numericUpDownEdit;
			LV.BeginInvoke(new MethodInvoker(delegate { box.Focus(); }));
			m_numericUpDownEdit.ValueChanged += new EventHandler(numericUpDownEdit_FeetMode);
			m_numericUpDownEdit.LostFocus += new EventHandler(m_numericUpDownEdit_LostFocus);

			// Redraws the first cell of the first selected row. With no selection the index
			// throws, and the exception is swallowed.
			try {
				if (LV.SelectedItems[0] != null)
				{
					LV.Invalidate(LV.SelectedItems[0].SubItems[0].Bounds);
				}
			}
			catch (Exception) {
			}
		}

		private void m_numericUpDownEdit_LostFocus(object sender, EventArgs e)
		{
			NumericUpDown	nud = (NumericUpDown)sender;

			if (LostFocus != null)
			{
				// Raised only when focus has left both the box and its inner text part, not when
				// focus moves between them.
				if (nud.ContainsFocus == false)
				{
					LostFocus(this, EventArgs.Empty);
				}
			}
		}

		public void Destroy()
		{
			if (m_numericUpDownEdit != null)
			{
				// Going away is no loss of focus to report: under Mono it would destroy the editor again.
				m_numericUpDownEdit.LostFocus -= new EventHandler(m_numericUpDownEdit_LostFocus);
				// The box does not dispose the font it was given.
				Font font = m_numericUpDownEdit.Font;
				m_numericUpDownEdit.Dispose();
				font.Dispose();
				m_numericUpDownEdit= null;
			}
		}

		public decimal GetValue()
		{
			return(m_numericUpDownEdit.Value);
		}

		public string GetUpDownString()
		{
			return(m_numericUpDownEdit.Value.ToString());
		}


        private void numericUpDownEdit_FeetMode(object sender, EventArgs e)
        {
			if (m_bFeetMode == false) return;
			decimal	val = m_numericUpDownEdit.Value;

			// With an increment of 0.01, stepping 5.11 up gives 5.12, whose fraction is 0.12 or
			// more, so it becomes 6. Stepping 6.00 down gives 5.99, whose fraction is 0.99, so it
			// becomes 5.11.
			decimal float_part = m_numericUpDownEdit.Value % 1;
			int	int_part = (int)m_numericUpDownEdit.Value / 1;
			if (float_part == (decimal)0.99) val = int_part + (decimal)0.11;
			else if (float_part >= (decimal)0.12) val = int_part + 1;

			// The handler is detached while the corrected value is written so that the write does
			// not re-enter this handler.
			m_numericUpDownEdit.ValueChanged -= new EventHandler(numericUpDownEdit_FeetMode);
			m_numericUpDownEdit.Value = val;
			m_numericUpDownEdit.ValueChanged += new EventHandler(numericUpDownEdit_FeetMode);
	
        }


	}
}
