/*
 * Places an owner-drawn, drop-down-only combo box over one ListView subitem so that a value is
 * chosen by picture. Each entry's string is also the key of an image in the ListView's
 * LargeImageList. The caller builds it with the strings and a starting index, moves it with
 * ReLocatePullDownEditWindow when the cell moves, and listens to Choiced and LostFocus. It reads
 * the choice with GetString and removes the editor with Destroy.
 */
namespace Belbenor
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    internal class PullDownImgEdit
    {
        public event EventHandler Choiced;
        public event EventHandler LostFocus;

        /// <summary>
        /// Floor in pixels for the editor width, so that a narrow column still gets a usable box.
        /// </summary>
        private const int iMinWith = 50;


        private ComboBox m_PullDownEdit = null;  // Control to edit the cell
        private ListView m_LV = null;                 // Refers back to the generating list view
        private ListViewItem.ListViewSubItem m_LVSubItem = null; // The Listview subitem being edited
        private int m_iSubItemWith = 0;
        /// <summary>
        /// Copy of the strings, indexed the same way as the combo items, which DrawItem uses to
        /// look up each entry's image key.
        /// </summary>
        private ArrayList m_arryList = new ArrayList();

        public PullDownImgEdit(ListView LV, ListViewItem.ListViewSubItem LVSBITM, string[] strPullDownString, int nItemId)
        {
            m_LV = LV;
            int iItemId = nItemId;

            // Create the combo box for editing the cell.
            m_PullDownEdit = new ComboBox();
            ReLocatePullDownEditWindow(LVSBITM);

            m_PullDownEdit.DrawMode = DrawMode.OwnerDrawFixed;
            m_PullDownEdit.ItemHeight = 20;
            m_PullDownEdit.DropDownHeight = 480;

            // An empty array still gets one blank entry so that index 0 exists. Because m_arryList
            // stays empty, drawing that entry fails inside DrawItem's catch and only the
            // background appears.
            if (strPullDownString.Length == 0)
                m_PullDownEdit.Items.Add("");
            else
            {
                for (int i = 0; i < strPullDownString.Length; i++)
                {
                    m_PullDownEdit.Items.Add(strPullDownString[i]);
                    m_arryList.Add(strPullDownString[i]);
                }           
            }
            // The selection is set before the handlers below are attached, so the starting index
            // raises no Choiced event.
            m_PullDownEdit.SelectedIndex = iItemId;
            m_PullDownEdit.DropDownStyle = ComboBoxStyle.DropDownList;

            // Add the combo box to the list view.
            LV.Controls.Add(m_PullDownEdit);
            m_PullDownEdit.BringToFront();

            // Add an event handler for the DrawItem event.
            m_PullDownEdit.DrawItem += new DrawItemEventHandler(m_PullDownEdit_DrawItem);
            m_PullDownEdit.SelectedIndexChanged += new EventHandler(m_PullDownEdit_SelectedIndexChanged);
            m_PullDownEdit.LostFocus += new EventHandler(m_PullDownEdit_LostFocus);
        }


        private void m_PullDownEdit_LostFocus(object sender, EventArgs e)
        {
            LostFocus(this, EventArgs.Empty);
        }

        private void m_PullDownEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            Choiced(this, EventArgs.Empty);            
        }

        public void ReLocatePullDownEditWindow(ListViewItem.ListViewSubItem LVSBITM)
        {

            // Position the combo box over the subitem that is being edited.
            m_LVSubItem = LVSBITM;
            m_PullDownEdit.Location = m_LVSubItem.Bounds.Location;

            Size a = new Size();
            a.Height = m_LVSubItem.Bounds.Size.Height;

           // Example: a 30-pixel-wide subitem gives a 50-pixel editor, while an 80-pixel one keeps
           // 80. The chosen width is also kept in m_iSubItemWith for placing images in DrawItem.
           if (m_LVSubItem.Bounds.Size.Width < iMinWith)
            {
                m_iSubItemWith = iMinWith;                
            }
            else
            {
                m_iSubItemWith = m_LVSubItem.Bounds.Size.Width;
            }
            a.Width = m_iSubItemWith;
            m_PullDownEdit.Size = a;
        }

        private void m_PullDownEdit_DrawItem(object sender, DrawItemEventArgs e)
        {			
			try
			{
				m_PullDownEdit.Focus();

				// Places the 30-pixel-wide image by the editor width. A width of 100 gives x =
				// 75/2 - 2 = 35. When the width minus 15 is under 50 (a width under 65), x is 0
				// and the image sits at the left edge.
				int x = ((m_iSubItemWith - 25) / 2) - 2;
				if((m_iSubItemWith - 15) < iMinWith)
				{
					x = 0;
				}

				Rectangle rect =new Rectangle(x, e.Bounds.Top, 30, 19);
				e.DrawBackground();
			
				// Any failure here, such as a key missing from the image list or e.Index of -1, is
				// swallowed and leaves just the drawn background.
				e.Graphics.DrawImage(m_LV.LargeImageList.Images[(string)m_arryList[e.Index]], rect);
			}
			catch
			{
				
			}
        }


        public string GetString()
        {
            // With the DropDownList style, the text is the selected entry's string, which is also
            // its image key.
            return m_PullDownEdit.Text;
        }

        public void Destroy()

        {
            // Finish editing cell, and clean up.
            if (m_PullDownEdit != null)
            {
                // Going away is no loss of focus to report: under Mono it would destroy the editor again.
                m_PullDownEdit.LostFocus -= new EventHandler(m_PullDownEdit_LostFocus);
                m_PullDownEdit.Dispose();
                m_PullDownEdit = null;
            }
        }       
    }
}
