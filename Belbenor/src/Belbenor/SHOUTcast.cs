/*
 * Keeps 30 entries, each a title, a URL and a sound-field code, in a grid of small value structs
 * and shows them in an editable details ListView. Init builds the columns and rows and hooks the
 * drag events. GetDataFromIF and SetDataToIF copy entries between the grid and the settings
 * interface, and DisplayData copies the grid into the rows. AppearEditWindow opens one editor over
 * the cell at the point stored by SetMousePoint, and DestroyAllEditWindow writes its value back to
 * the grid and the row. Dropping a link on a row downloads it and takes a title from the response.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using IPSTRDataIFLib;
using System.Net;
using System.Text;


namespace Belbenor
{
	internal class SHOUTcast
	{
		/// <summary>
		/// Holds one grid cell: title and URL cells use the string, sound-field cells the int code.
		/// Grid elements are array variables, so calling a method on m_SHOUTListData[r, c] changes
		/// the stored struct in place.
		/// </summary>
		private struct strctSHOUTData
		{
			private string	m_strData;
			private int		m_iData;

			public void Init()
			{
				m_iData = 0;
			}

			/// <summary>
			/// Returns true only when the value changes; strings compare by value, and the callers
			/// shown ignore the result.
			/// </summary>
			public bool SetData(string	strNewData)
			{
				if (m_strData != strNewData)
				{
					m_strData = strNewData;
					return(true);
				}
				return(false);
			}
			public bool SetData(int iNewData)
			{
				if (m_iData != iNewData)
				{
					m_iData = iNewData;
					return(true);
				}
				return(false);
			}
			public int GetData()
			{
				return(m_iData);
			}
			public string GetstrData()
			{
				return(m_strData);
			}

			/// <summary>
			/// Maps a sound-field name to code 0 to 17, the exact inverse of ToSFString, so "Hall"
			/// becomes 17 and back. Any unlisted name, null included, stores 0, the same code as
			/// "2ch Stereo".
			/// </summary>
			public void SetSFDlna(string	strInData)
			{
				int	iData = 0;

				switch (strInData)
				{
					case "2ch Stereo":
						iData = 0;
						break;
					case "2ch Analog Direct":
						iData = 1;
						break;
					case "A.F.D. Auto":
						iData = 2;
						break;
					case "Multi Stereo":
						iData = 3;
						break;
					case "Enhanced Surround":
						iData = 4;
						break;
					case "Cinema Studio EX A":
						iData = 5;
						break;
					case "Cinema Studio EX B":
						iData = 6;
						break;
					case "Cinema Studio EX C":
						iData = 7;
						break;
					case "V.Multi Dimension":
						iData = 8;
						break;
					case "D.Concert Hall A":
						iData = 9;
						break;
					case "D.Concert Hall B":
						iData = 10;
						break;
					case "Jazz Club":
						iData = 11;
						break;
					case "Live Concert":
						iData = 12;
						break;
					case "Stadium":
						iData = 13;
						break;
					case "Sports":
						iData = 14;
						break;
					case "Portable Audio":
						iData = 15;
						break;
					case "HD-D.C.S.":
						iData = 16;
						break;
					case "Hall":
						iData = 17;
						break;
					default:
						iData = 0;
						break;
				}
				SetData(iData);
			}
			/// <summary>
			/// Codes outside 0 to 17 give an empty string, so the cell shows blank.
			/// </summary>
			public string ToSFString()
			{
				string	strSF = "";

				switch (m_iData)
				{
					case 0:
						strSF = "2ch Stereo";
						break;
					case 1:
						strSF = "2ch Analog Direct";
						break;
					case 2:
						strSF = "A.F.D. Auto";
						break;
					case 3:
						strSF = "Multi Stereo";
						break;
					case 4:
						strSF = "Enhanced Surround";
						break;
					case 5:
						strSF = "Cinema Studio EX A";
						break;
					case 6:
						strSF = "Cinema Studio EX B";
						break;
					case 7:
						strSF = "Cinema Studio EX C";
						break;
					case 8:
						strSF = "V.Multi Dimension";
						break;
					case 9:
						strSF = "D.Concert Hall A";
						break;
					case 10:
						strSF = "D.Concert Hall B";
						break;
					case 11:
						strSF = "Jazz Club";
						break;
					case 12:
						strSF = "Live Concert";
						break;
					case 13:
						strSF = "Stadium";
						break;
					case 14:
						strSF = "Sports";
						break;
					case 15:
						strSF = "Portable Audio";
						break;
					case 16:
						strSF = "HD-D.C.S.";
						break;
					case 17:
						strSF = "Hall";
						break;
					default:
						break;
				}
				return(strSF);
			}
		}

		/// <summary>
		/// Sets the grid height, the row count and how many interface entries are copied each way,
		/// so the interface arrays must hold at least this many.
		/// </summary>
		private int		m_iSHOUTCount = 30;

		/// <summary>
		/// Indexed [row, column]: column 0 title, 1 URL, 2 sound-field code. The matching list
		/// sub-item is column + 1, since sub-item 0 is the row number.
		/// </summary>
		private strctSHOUTData[,]	m_SHOUTListData;
		private ListView			m_listViewSHOUT;
		private ListViewItem[]	m_Item;
		private ListViewItem	m_LVITM;
		private ListViewItem.ListViewSubItem	m_LVSBITM;
		/// <summary>
		/// AppearEditWindow closes the open editor before opening another, so at most one of these
		/// exists; DestroyAllEditWindow checks them in this order.
		/// </summary>
		private TextBoxEdit                     m_TextBoxTitle;
		private TextBoxEdit                     m_TextBoxURL;
		private PullDownEdit                    m_PullDownSoundField;
		private Point							m_MousePos;
		private bool							m_bUpdateParam;
		private enum Param
		{
			Title			= 0,
			URL				= 1,
			SOUNDFIELD		= 2,
		};
		private struct TablePosition
		{
			public int		Row;
			public int		Colum;
		};
		/// <summary>
		/// Row and data column (0 to 2, not the sub-item index) of the cell being edited;
		/// DestroyAllEditWindow writes the editor's value there.
		/// </summary>
		TablePosition m_TablePosition = new TablePosition();
		private IPSTRSettings						m_iStrDataIF;
		/// <summary>
		/// Filled by GetDataFromIF and reused by SetDataToIF, which fetches them itself only while
		/// their arrays are still null.
		/// </summary>
		private SHOUTCAST_PRESET_SETTINGS			m_pXSHOUTCastPreset;
		private SHOUTCAST_SF_SETTINGS				m_pXSHOUTCastSF;

		/// <summary>
		/// Must run once before any other member, since it creates the grid and rows they all
		/// index; a second call would add another set of columns, rows and drag handlers.
		/// </summary>
		public void Init(strctSHOUTCastControl SHOUTCastCtl)
		{
			m_iStrDataIF = SHOUTCastCtl.iStrDataIF;
                m_listViewSHOUT = SHOUTCastCtl.listViewSHOUT;
			m_SHOUTListData = new strctSHOUTData[m_iSHOUTCount, 4];
			m_Item = new ListViewItem[m_iSHOUTCount];
            SHOUTCastCtl.listViewSHOUT.DragDrop += listViewSHOUT_DragDrop;
            SHOUTCastCtl.listViewSHOUT.DragEnter += listViewSHOUT_DragEnter;
            SHOUTCastCtl.listViewSHOUT.DragOver += listViewSHOUT_DragOver;

			// Init Table
			m_listViewSHOUT.View = View.Details;
			m_listViewSHOUT.LabelEdit			= true;

			// Init Column
			m_listViewSHOUT.Columns.Add("No.",      40,  HorizontalAlignment.Left);
			m_listViewSHOUT.Columns.Add("Title",   160,  HorizontalAlignment.Left);
			m_listViewSHOUT.Columns.Add("URL",     215,  HorizontalAlignment.Left);
			m_listViewSHOUT.Columns.Add("Sound Field", 140,  HorizontalAlignment.Left);

			// Init Item
			for (int iCnt=0; iCnt<m_Item.Length; iCnt++)
			{
				if ((iCnt % 2) == 0)
				{
					m_Item[iCnt] = new ListViewItem(new string[] { (iCnt + 1).ToString(), "", "", "", "" }, -1,  Color.Empty,  Color.FromArgb(217,231,247),  (System.Drawing.Font)null);
				} else {
					m_Item[iCnt] = new ListViewItem(new string[] { (iCnt + 1).ToString(), "", "", "", "" }, -1,  Color.Empty,  Color.Empty,  (System.Drawing.Font)null);
				}
			}

			// Display Item
			for (int iCnt=0; iCnt<m_Item.Length; iCnt++)
			{
				m_listViewSHOUT.Items.Add(m_Item[iCnt]);
			}

			// Let Test Data
            SetTestData();
		}

        /// <summary>
        /// Selects the row under a dragged link as the drop target. The event gives screen
        /// coordinates, hence PointToClient, and hit-testing at x = 0 lets any horizontal position
        /// in the row count.
        /// </summary>
        void listViewSHOUT_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("UniformResourceLocator"))
            {
                e.Effect = DragDropEffects.Link;
                m_listViewSHOUT.Focus();
                Point p = new Point(e.X, e.Y);
                p = m_listViewSHOUT.PointToClient(p);
                ListViewItem TargetItem = m_listViewSHOUT.GetItemAt(0, p.Y);
                if (TargetItem == null)
                    return;
                int n = TargetItem.Index;
                m_Item[n].Selected = true;
            }
        }

        /// <summary>
        /// Data not offered in the link format gets None, so it cannot be dropped.
        /// </summary>
        void listViewSHOUT_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("UniformResourceLocator"))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Puts a dropped link into the row under the drop point: the downloaded title goes to
        /// column 0 and the link to column 1, and the sound field stays. No row there (null
        /// TargetItem), no text data or a failed download all throw into the empty catch and leave
        /// the row unchanged.
        /// </summary>
        void listViewSHOUT_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string url = e.Data.GetData(DataFormats.Text).ToString();

                //drop position
                Point p = new Point(e.X, e.Y);
                ListView ListView1 = (ListView)sender;
                p = ListView1.PointToClient(p);
                ListViewItem TargetItem = ListView1.GetItemAt(0, p.Y);
                int n = TargetItem.Index;

                // Get Shoutcast Title Data from URL
                WebClient wc = new WebClient();
                byte[] bs = wc.DownloadData(url);
                Encoding enc = Encoding.GetEncoding("utf-8");
                string str = enc.GetString(bs);
                // Takes the text after the first ")" following "Title1=(" up to the next newline:
                // for "Title1=(#1 - 5/50) Jazz FM\n", Substring(j + 1, k - j) gives " Jazz FM\n"
                // and Trim leaves "Jazz FM". A missing marker returns before anything changes.
                int i = str.IndexOf("Title1=(");
                if (i == -1)
                    return;
                int j = str.IndexOf(")", i + 1);
                if (j == -1)
                    return;
                int k = str.IndexOf("\n", j + 1);
                if (k == -1)
                    return;
                string title = str.Substring(j + 1, k - j).Trim();

                // Update Data
                m_SHOUTListData[n, 0].SetData(title);
                m_Item[n].SubItems[1].Text = m_SHOUTListData[n, 0].GetstrData();
                m_SHOUTListData[n, 1].SetData(url);
                m_Item[n].SubItems[2].Text = m_SHOUTListData[n, 1].GetstrData();
                ParamUpdated(true);

            }
            catch { }
        }

		public void ParamUpdated(bool	bflag)
		{
			m_bUpdateParam = bflag;
		}

		public bool IsParamUpdated()
		{
			return(m_bUpdateParam);
		}

		/// <summary>
		/// Reads both structures for index iFromIPSTR and copies the first m_iSHOUTCount titles,
		/// URLs and codes into the grid. If either read throws it returns false with the grid
		/// untouched. The list is not refreshed here; DisplayData shows the new values.
		/// </summary>
		public bool GetDataFromIF(int iFromIPSTR)
		{
			try{
				((IIPSTRSettings)m_iStrDataIF).GetShoutcastPresetSettings(out m_pXSHOUTCastPreset, iFromIPSTR);
				((IIPSTRSettings)m_iStrDataIF).GetShoutcastSFSettings(out m_pXSHOUTCastSF, iFromIPSTR);
			}
			catch (Exception)
			{
				return(false);
			}

			for (int iCnt=0;iCnt<m_iSHOUTCount;iCnt++)
			{
				m_SHOUTListData[iCnt, 0].SetData(m_pXSHOUTCastPreset.m_SC[iCnt].m_strTitile);
				m_SHOUTListData[iCnt, 1].SetData(m_pXSHOUTCastPreset.m_SC[iCnt].m_strURL);
				m_SHOUTListData[iCnt, 2].SetData(m_pXSHOUTCastSF.m_nSF[iCnt]);
			}

			return(true);
		}

		/// <summary>
		/// Copies the grid into the cached structures and writes both at index iToIPSTR. A throw up
		/// to and including the preset write returns false with no message; if only the sound-field
		/// write throws, the preset is already written, the interface's last error is shown, and it
		/// returns false.
		/// </summary>
		public bool SetDataToIF(int iToIPSTR)
		{
			try
			{
				// Used when GetDataFromIF has not filled the caches: the preset structure comes
				// from index 0, the sound-field one from iToIPSTR.
				if (m_pXSHOUTCastPreset.m_SC == null)
				{
					((IIPSTRSettings)m_iStrDataIF).GetShoutcastPresetSettings(out m_pXSHOUTCastPreset, 0);
				}
				if (m_pXSHOUTCastSF.m_nSF == null)
				{
					((IIPSTRSettings)m_iStrDataIF).GetShoutcastSFSettings(out m_pXSHOUTCastSF, iToIPSTR);
				}
				for (int iCnt=0;iCnt<m_iSHOUTCount;iCnt++)
				{
					m_pXSHOUTCastPreset.m_SC[iCnt].m_strTitile	= m_SHOUTListData[iCnt, 0].GetstrData();
					m_pXSHOUTCastPreset.m_SC[iCnt].m_strURL		= m_SHOUTListData[iCnt, 1].GetstrData();
					m_pXSHOUTCastSF.m_nSF[iCnt]					= m_SHOUTListData[iCnt, 2].GetData();
				}

				((IIPSTRSettings)m_iStrDataIF).PutShoutcastPresetSettings(ref m_pXSHOUTCastPreset, iToIPSTR);
			}
			catch
			{
				return(false);
			}

			try
			{
				((IIPSTRSettings)m_iStrDataIF).PutShoutcastSFSettings(ref m_pXSHOUTCastSF, iToIPSTR);
			}
			catch
			{
				ErrorMsgBox.Show();
				return(false);
			}

			return(true);
		}

		/// <summary>
		/// Fills grid rows 0 to 4 with "Name0" to "Name4" and code 2 ("A.F.D. Auto"); the list
		/// shows them only after DisplayData.
		/// </summary>
		private void SetTestData()
		{
			for (int iCnt=0;iCnt<5;iCnt++)
			{
				m_SHOUTListData[iCnt, 0].SetData("Name" + iCnt.ToString());
				m_SHOUTListData[iCnt, 2].SetData(2);
			}
		}

		public void DisplayData()
		{
			for (int iCnt=0; iCnt<m_Item.Length; iCnt++)
			{
				m_Item[iCnt].SubItems[1].Text = m_SHOUTListData[iCnt, 0].GetstrData();
				m_Item[iCnt].SubItems[2].Text = m_SHOUTListData[iCnt, 1].GetstrData();
				m_Item[iCnt].SubItems[3].Text = m_SHOUTListData[iCnt, 2].ToSFString();
			}
		}

		private void SetTableIndexPositionData(int iRow, int iColum)
		{
			m_TablePosition.Row	 = iRow;
			m_TablePosition.Colum = iColum;
		}

		/// <summary>
		/// Stores the pointer position for AppearEditWindow, since LabelEditEventArgs carries none;
		/// it must run before that handler for the click to be found.
		/// </summary>
		public void SetMousePoint(Object sender, MouseEventArgs e)
		{
			m_MousePos.X = e.X;
			m_MousePos.Y = e.Y;
		}

        /// <summary>
        /// Runs on the list's label-edit event and opens an editor for the cell at the stored
        /// point; with no row or cell there it returns and leaves any open editor as it is.
        /// </summary>
        public void AppearEditWindow(Object sender, LabelEditEventArgs e)
        {
            ListViewItem li = m_listViewSHOUT.GetItemAt(m_MousePos.X, m_MousePos.Y);
            if (li == null)
            {
                return;
            }

            ListViewItem.ListViewSubItem lvsi = li.GetSubItemAt(m_MousePos.X, m_MousePos.Y);
            if (lvsi == null)
            {
                return;
            }

            // Each edit path returns on the clicked row. Clicking the "No." column of any row just
            // closes any open editor.
            for (int i = 0; i < m_listViewSHOUT.Items.Count; i++)
            {
                // This test does not depend on i, so a click on the number column is decided on
                // the first pass.
                if (lvsi == li.SubItems[0])
                {
                    DestroyAllEditWindow(true);
                    return;
                }

                m_LVITM = li;
                m_LVSBITM = lvsi;
                // Closing the old editor before SetTableIndexPositionData commits its value to the
                // cell it was opened on; on later passes nothing is open, so the call falls
                // through to DisplayData. m_LVSBITM is set first because the new editor is placed
                // over it.
                DestroyAllEditWindow(true);
                ParamUpdated(true);

                // Only the clicked row's sub-items equal lvsi, so the first match gives row i; the
                // data column is the sub-item index minus 1.
                if (lvsi == m_listViewSHOUT.Items[i].SubItems[1])
                {
                    SetTableIndexPositionData(i, 0);
                    AppearTitleEdit();
                    return;
                }

                if (lvsi == m_listViewSHOUT.Items[i].SubItems[2])
                {
                    SetTableIndexPositionData(i, 1);
                    AppearURLEdit();
                    return;
                }

                if (lvsi == m_listViewSHOUT.Items[i].SubItems[3])
                {
                    SetTableIndexPositionData(i, 2);
                    AppearSoundFieldEdit();
                    return;
                }
            }
        }

        private void AppearTitleEdit()
        {
            if (m_TextBoxTitle == null)
            {
                // Created only when no title editor exists and seeded with the cell's text; losing
                // focus commits it through DestroyAllEditWindow(true).
                m_TextBoxTitle = new TextBoxEdit(m_listViewSHOUT, m_LVSBITM, m_LVSBITM.Text, 4096, false);
                m_TextBoxTitle.LostFocus += new EventHandler(m_TextBoxTitle_LostFocus);
            }
        }

        private void m_TextBoxTitle_LostFocus(object sender, EventArgs e)
        {
            DestroyAllEditWindow(true);
        }

        private void AppearURLEdit()
        {
            if (m_TextBoxURL == null)
            {
                m_TextBoxURL = new TextBoxEdit(m_listViewSHOUT, m_LVSBITM, m_LVSBITM.Text, 4096, false);
                m_TextBoxURL.LostFocus += new EventHandler(m_TextBoxURL_LostFocus);
            }
        }

        private void m_TextBoxURL_LostFocus(object sender, EventArgs e)
        {
            DestroyAllEditWindow(true);
        }

        /// <summary>
        /// The model flags choose HD-D.C.S. over the three Cinema Studio entries and V.Multi
        /// Dimension, and Hall over the two D.Concert Hall entries. List order need not match the
        /// codes, since the chosen name is mapped back by SetSFDlna.
        /// </summary>
        private void AppearSoundFieldEdit()
        {
            if (m_PullDownSoundField == null)
            {
                System.Collections.ArrayList array = new System.Collections.ArrayList();

                array.Add("2ch Stereo");
                array.Add("2ch Analog Direct");
                array.Add("A.F.D. Auto");
                array.Add("Enhanced Surround");
                array.Add("Multi Stereo");
                if (ModelInfo.IsSoundFieldHDDCSEnabled())
                {
                    array.Add("HD-D.C.S.");
                }
                else
                {
                    array.Add("Cinema Studio EX A");
                    array.Add("Cinema Studio EX B");
                    array.Add("Cinema Studio EX C");
                    array.Add("V.Multi Dimension");
                }
                if (ModelInfo.IsSoundFieldHallEnabled())
                {
                    array.Add("Hall");
                }
                else
                {
                    array.Add("D.Concert Hall A");
                    array.Add("D.Concert Hall B");
                }
                array.Add("Jazz Club");
                array.Add("Live Concert");
                array.Add("Stadium");
                array.Add("Sports");
                array.Add("Portable Audio");

                string[] strText = new string[array.Count];
                array.CopyTo(strText);
                m_PullDownSoundField = new PullDownEdit(m_listViewSHOUT, m_LVSBITM, strText);
                // Choosing an entry commits it; losing focus closes the list and discards the
                // choice.
                m_PullDownSoundField.Choiced += new EventHandler(m_PullDown_Choiced);
                m_PullDownSoundField.LostFocus += new EventHandler(m_PullDownSoundField_LostFocus);
            }
        }

        private void m_PullDownSoundField_LostFocus(object sender, EventArgs e)
        {
            DestroyAllEditWindow(false);
        }

        private void m_PullDown_Choiced(object sender, EventArgs e)
        {
            DestroyAllEditWindow(true);
        }

        /// <summary>
        /// Closes at most one editor per call. Text editors always write back whatever bUpdateValue
        /// says; the sound-field list writes only when it is true. With no editor open, it
        /// refreshes all rows from the grid instead.
        /// </summary>
        public void DestroyAllEditWindow(bool bUpdateValue)
        {
            if (m_TextBoxTitle != null)
            {
                m_SHOUTListData[m_TablePosition.Row, m_TablePosition.Colum].SetData(m_TextBoxTitle.GetString());
                // Data column + 1 is the sub-item: editing row 3, column 0 updates
                // m_Item[3].SubItems[1].
                m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = m_SHOUTListData[m_TablePosition.Row, m_TablePosition.Colum].GetstrData();

                m_TextBoxTitle.Destroy();
                m_TextBoxTitle = null;
            }
            else if (m_TextBoxURL != null)
            {
                m_SHOUTListData[m_TablePosition.Row, m_TablePosition.Colum].SetData(m_TextBoxURL.GetString());
                m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = m_SHOUTListData[m_TablePosition.Row, m_TablePosition.Colum].GetstrData();

                m_TextBoxURL.Destroy();
                m_TextBoxURL = null;
            }
            else if (m_PullDownSoundField != null)
            {
                if (bUpdateValue == true)
                {
                    m_SHOUTListData[m_TablePosition.Row, m_TablePosition.Colum].SetSFDlna(m_PullDownSoundField.GetString());
                    m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = m_SHOUTListData[m_TablePosition.Row, m_TablePosition.Colum].ToSFString();
                }

                m_PullDownSoundField.Destroy();
                m_PullDownSoundField = null;
            }
            else
            {
                DisplayData();
            }
        }
	}
}
