/*
 * Keeps two 30-row preset tables, one for XM and one for SIRIUS, in step between Windows Forms
 * list views and a settings interface. GetXMDataFromIF and GetSRDataFromIF read each tuner's
 * availability bit masks, channel table and presets into grids of strctTnrXMSRData cells.
 * DisplayData copies those grids into the list items. Clicking a cell opens a pull-down editor,
 * and the choice is written back into the grid. SetXMDataToIF and SetSRDataToIF send the grid back
 * out. Init must run first, and the editing methods share m_listViewTnr, m_TablePosition,
 * m_LVSBITM and m_MousePos as the state of the cell being edited.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Belbenor
{
	// TunerXMSIRIUS 的摘要说明。

	class TunerXMSIRIUS
	{

		#region 变量定义

		// 列表和列表参数定义

		private enum Param
		{
			/// <summary>
			/// These values index the second dimension of the data grids. The matching list subitem
			/// is value + 1, because subitem 0 holds the preset number.
			/// </summary>
			CHNUMBER = 0,
			CHNAME,
			SOUNDFIELD
		};

		private enum TabIndex
		{
			/// <summary>
			/// Tab page indexes compared with m_iTabIndex in DrawSubItem: XM is 2 and SIRIUS is 3.
			/// </summary>
			XM = 2,
			SIRIUS,
		}

		//XM choice data
		private const int m_XMAvailableCount = 16;
		/// <summary>
		/// Nonzero when the interface reports XM available. Zero greys out the list, blocks editing
		/// and skips validation.
		/// </summary>
		private int m_iXMAvailableFlag;
		/// <summary>
		/// Sixteen 16-bit masks in which bit b of word w marks channel w*16+b as selectable, which
		/// covers channels 0 to 255.
		/// </summary>
		private int[] m_iXMAvailable;
		/// <summary>
		/// 256 entries indexed directly by channel number. Entry 0 is left unfilled and stands for
		/// N/A.
		/// </summary>
		private strctChanelSetting[] m_AvailableXM;
		private string m_strXMRadioID;

		//SIRIUS choice data
		private const int m_SIRIUSAvailableCount = 16;
		private int m_iSIRIUSAvailableFlag;
		private int[] m_iSIRIUSAvailable;
		private strctChanelSetting[] m_AvailableSIRIUS;
		private string m_strSIRIUSID;

		/// <summary>
		/// Number of preset rows in each list, in each item array and in each data grid.
		/// </summary>
		private const int m_iCHCount = 30;

		/// <summary>
		/// Cells are addressed as [preset row, Param value], and row r is shown in list item r.
		/// </summary>
		private strctTnrXMSRData[,] m_XMListData = new strctTnrXMSRData[m_iCHCount, 4];
		private strctTnrXMSRData[,] m_SIRIUSListData = new strctTnrXMSRData[m_iCHCount, 4];

		/// <summary>
		/// Boxed int channel numbers decoded from the masks in ascending order. They fill the CH
		/// Number pull-down and drive validation.
		/// </summary>
		private System.Collections.ArrayList m_straryXMCHList = new ArrayList();
		private System.Collections.ArrayList m_strarySIRIUSCHList = new ArrayList();

		private System.Windows.Forms.ListView m_listViewTnrXM;
		private System.Windows.Forms.ListView m_listViewTnrSIRIUS;

		/// <summary>
		/// The list being edited, set in AppearEditWindow. The editors and DestroyAllEditWindow
		/// compare it with m_listViewTnrXM to choose between the XM and SIRIUS data.
		/// </summary>
		private ListView m_listViewTnr;

		private ListViewItem[] m_ItemXM = new ListViewItem[m_iCHCount];
		private ListViewItem[] m_ItemSIRIUS = new ListViewItem[m_iCHCount];
		private ListViewItem m_LVITM;
		private ListViewItem.ListViewSubItem m_LVSBITM;

		/// <summary>
		/// Row and Param index of the cell being edited. DrawSubItem also uses the row.
		/// </summary>
		private TablePosition m_TablePosition = new TablePosition();

		private PullDownEdit m_PullDownCHNumber;

		private PullDownEdit m_PullDownSoundField;

		private System.Windows.Forms.TextBox m_textBoxXMRadioID;
		private System.Windows.Forms.TextBox m_textBoxSRSiriusID;


		/// <summary>
		/// Last mouse position, used to find the clicked cell, because label-edit event arguments
		/// carry no coordinates.
		/// </summary>
		private System.Drawing.Point m_MousePos = new System.Drawing.Point();

		private Color m_colorXMLetter = System.Drawing.Color.Empty;		//XM的列表，文字黑色		
		private Color m_colorSIRIUSLetter = System.Drawing.Color.Empty; //SRS的列表，文字黑色

		private Color m_colorXMWaiting = System.Drawing.Color.Empty;    //XM列表，文字灰色
		private Color m_colorSIRIUSWaiting = System.Drawing.Color.Empty; //SIRIUS列表，文字灰色

		/// <summary>
		/// Selected tab page index, kept current by SetTabIndex.
		/// </summary>
		private int m_iTabIndex;

		/// <summary>
		/// Set to true when an editor opens on a CH number or sound-field cell. Callers read it
		/// through IsXMParamUpdated and clear it through XMParamUpdated.
		/// </summary>
		private bool m_bXMUpdateParam;
		private bool m_bSRUpdateParam;

		//XM parameter
		private IPSTRDataIFLib.IPSTRSettings m_iStrDataIF;
		private IPSTRDataIFLib.XM_TUNER_AVAILABLE_STAUTS m_pXMTunerAvailable;
		private IPSTRDataIFLib.XM_TUNER_PRESET_SETTINGS m_pXMTunerPreset;

		//SIRIUS parameter
		private IPSTRDataIFLib.SIRIUS_TUNER_AVAILABLE_STAUTS m_pSRTunerAvailable;
		private IPSTRDataIFLib.SIRIUS_TUNER_PRESET_SETTINGS m_pSRTunerPreset;

		#endregion

		#region 一级菜单控件定义

		private struct TablePosition
		{
			public int Row;
			public int Colum;
		}

		private struct strctChanelSetting
		{ //strctChanelSetting 0 is N/A
			public string m_strCHName;
			public string m_strCHCategory;
		}
		#endregion

		#region 结构体

		/// <summary>
		/// One grid cell holds an int (a channel number or sound-field code), a string (a channel
		/// name) and a change flag. Only UpdateData and SetUpdateFlag touch the flag; SetDataNoFlag
		/// stores without it.
		/// </summary>
		private struct strctTnrXMSRData
		{
			public void Init()
			{
				m_iData = 0;
				m_bUpdate = false;
			}

			public void SetDataNoFlag(int iNewData)
			{
				m_iData = iNewData;
			}

			public void SetDataNoFlag(string strNewData)
			{
				m_strData = strNewData;
			}

			/// <summary>
			/// Only a differing value is stored; it sets m_bUpdate and returns true. An equal value
			/// leaves the cell untouched and returns false.
			/// </summary>
			public bool UpdateData(string strNewData)
			{
				if (m_strData != strNewData)
				{
					m_strData = strNewData;
					m_bUpdate = true;
					return true;
				}
				return false;
			}

			public bool UpdateData(int iNewData)
			{
				if (m_iData != iNewData)
				{
					m_iData = iNewData;		
					m_bUpdate = true;
					return true;
				}
				return false;
			}

			public int GetData()
			{
				return m_iData;
			}

			public string GetstrData()
			{
				return m_strData;
			}

			public void SetUpdateFlag(bool bNewUpdate)
			{
				m_bUpdate = bNewUpdate;
			}

			/// <summary>
			/// int.Parse throws on text that is not numeric. For example, "12" stores 12 and
			/// returns true only if the number changed.
			/// </summary>
			public bool SetCHNumberDlna(string strInData)
			{
				return UpdateData(int.Parse(strInData));
			}

			/// <summary>
			/// 0 renders as "N/A", and 12 renders as "CH12".
			/// </summary>
			public string ToCHNumberString()
			{
				string string_CHNumber = m_iData.ToString();

				if (string_CHNumber == "0")
				{
					return "N/A";
				}

				return string_CHNumber.Insert(0, "CH");
			}

			/// <summary>
			/// Converts text to a code, the inverse of ToSFString. Unknown text falls through to
			/// code 0 ("2ch Stereo"). Storing through UpdateData means a changed code sets the
			/// flag.
			/// </summary>
			public void SetSFDlna(string strInData)
			{
				int iSoundField = 0;

				switch (strInData)
				{
					case "2ch Stereo":
						iSoundField = 0;
						break;
					case "2ch Analog Direct":
						iSoundField = 1;
						break;
					case "A.F.D. Auto":
						iSoundField = 2;
						break;
					case "Multi Stereo":
						iSoundField = 3;
						break;
					case "Enhanced Surround":
						iSoundField = 4;
						break;
					case "Cinema Studio EX A":
						iSoundField = 5;
						break;
					case "Cinema Studio EX B":
						iSoundField = 6;
						break;
					case "Cinema Studio EX C":
						iSoundField = 7;
						break;
					case "V.Multi Dimension":
						iSoundField = 8;
						break;
					case "D.Concert Hall A":
						iSoundField = 9;
						break;
					case "D.Concert Hall B":
						iSoundField = 10;
						break;
					case "Jazz Club":
						iSoundField = 11;
						break;
					case "Live Concert":
						iSoundField = 12;
						break;
					case "Stadium":
						iSoundField = 13;
						break;
					case "Sports":
						iSoundField = 14;
						break;
					case "Portable Audio":
						iSoundField = 15;
						break;
					case "HD-D.C.S.":
						iSoundField = 16;
						break;
					case "Hall":
						iSoundField = 17;
						break;
				}

				UpdateData(iSoundField);
			}

			/// <summary>
			/// Codes outside 0 to 17 yield an empty string.
			/// </summary>
			public string ToSFString()
			{
				string string_SF = "";

				switch (m_iData)
				{
					case 0:
						string_SF = "2ch Stereo";
						break;
					case 1:
						string_SF = "2ch Analog Direct";
						break;
					case 2:
						string_SF = "A.F.D. Auto";
						break;
					case 3:
						string_SF = "Multi Stereo";
						break;
					case 4:
						string_SF = "Enhanced Surround";
						break;
					case 5:
						string_SF = "Cinema Studio EX A";
						break;
					case 6:
						string_SF = "Cinema Studio EX B";
						break;
					case 7:
						string_SF = "Cinema Studio EX C";
						break;
					case 8:
						string_SF = "V.Multi Dimension";
						break;
					case 9:
						string_SF = "D.Concert Hall A";
						break;
					case 10:
						string_SF = "D.Concert Hall B";
						break;
					case 11:
						string_SF = "Jazz Club";
						break;
					case 12:
						string_SF = "Live Concert";
						break;
					case 13:
						string_SF = "Stadium";
						break;
					case 14:
						string_SF = "Sports";
						break;
					case 15:
						string_SF = "Portable Audio";
						break;
					case 16:
						string_SF = "HD-D.C.S.";
						break;
					case 17:
						string_SF = "Hall";
						break;
				}

				return string_SF;
			}

			private string m_strData;	//CH Name

			private int m_iData;		//CH number, and sound field
			private bool m_bUpdate;
		}

		#endregion

		#region 初始化
		/// <summary>
		/// Must run before any other member: it stores the supplied controls, allocates the mask
		/// arrays, and builds the four columns and 30 rows of each list. The item objects are kept
		/// in m_ItemXM and m_ItemSIRIUS, so later display calls edit the same objects the lists
		/// show.
		/// </summary>
		public void Init(strctTunerXMSRControl TunerXMSRCtl)
		{	
			m_iStrDataIF = TunerXMSRCtl.iStrDataIF;
			m_listViewTnrXM = TunerXMSRCtl.listViewTnrXM;
			m_listViewTnrSIRIUS = TunerXMSRCtl.listViewTnrSIRIUS;
			m_textBoxXMRadioID = TunerXMSRCtl.textBoxXMRadioID;
			m_textBoxSRSiriusID = TunerXMSRCtl.textBoxSRSiriusID;

			m_iXMAvailable = new int[m_XMAvailableCount];
			m_iSIRIUSAvailable = new int[m_SIRIUSAvailableCount];

			m_listViewTnrXM.View = View.Details;
			m_listViewTnrXM.LabelEdit = true;
			m_listViewTnrXM.OwnerDraw = true;

			m_listViewTnrXM.Columns.Add("Preset", 70, HorizontalAlignment.Center);
			m_listViewTnrXM.Columns.Add("CH Number", 92, HorizontalAlignment.Center);
			m_listViewTnrXM.Columns.Add("CH Name", 205, HorizontalAlignment.Center);
			m_listViewTnrXM.Columns.Add("Sound Field", 170, HorizontalAlignment.Center);


			//添加列表

			int iItemCol = 0;
			int iItemRow = 0;

			// Even indexes (presets 1, 3, 5 and so on) get a light blue background, and odd ones
			// keep the list's default. DrawSubItem reapplies the same colour.
			for (iItemCol = 0; iItemCol < m_ItemXM.Length; iItemCol++)
			{
				if (iItemCol % 2 == 0)
				{
					// Text slots are the preset number "1" to "30", then empty CH number, name and
					// sound-field slots, which DisplayXMDataFromDlna fills.
					m_ItemXM[iItemCol] = new ListViewItem(new string[4] { (iItemCol + 1).ToString(), "", "", "" }, -1, m_colorXMLetter, Color.FromArgb(0xD9, 0xE7, 0xF7), null);
				}
				else
				{
					m_ItemXM[iItemCol] = new ListViewItem(new string[4] { (iItemCol + 1).ToString(), "", "", "" }, -1, m_colorXMLetter, Color.Empty, null);
				}

			}

			for (int iLineNumber = 0; iLineNumber < m_iCHCount; iLineNumber++)
			{
				m_listViewTnrXM.Items.Add(m_ItemXM[iLineNumber]);
			}

			m_textBoxXMRadioID.Text = "";
			m_textBoxSRSiriusID.Text = "";

			m_listViewTnrSIRIUS.View = View.Details;
			m_listViewTnrSIRIUS.LabelEdit = true;
			m_listViewTnrSIRIUS.OwnerDraw = true;

			m_listViewTnrSIRIUS.Columns.Add("Preset", 70, HorizontalAlignment.Center);
			m_listViewTnrSIRIUS.Columns.Add("CH Number", 92, HorizontalAlignment.Center);
			m_listViewTnrSIRIUS.Columns.Add("CH Name", 205, HorizontalAlignment.Center);
			m_listViewTnrSIRIUS.Columns.Add("Sound Field", 170, HorizontalAlignment.Center);



			for (iItemCol = 0; iItemCol < m_ItemSIRIUS.Length; iItemCol++)
			{
				if (iItemCol % 2 == 0)
				{
					// Five text slots per row; the display methods write only slots 1 to 3.
					m_ItemSIRIUS[iItemCol] = new ListViewItem(new string[5] { (iItemCol + 1).ToString(), "", "", "", "" }, -1, m_colorSIRIUSLetter, Color.FromArgb(0xD9, 0xE7, 0xF7), null);
				}
				else
				{
					m_ItemSIRIUS[iItemCol] = new ListViewItem(new string[5] { (iItemCol + 1).ToString(), "", "", "", "" }, -1, m_colorSIRIUSLetter, Color.Empty, null);
				}



			}

			for (iItemRow = 0; iItemRow < m_iCHCount; iItemRow++)
			{
				m_listViewTnrSIRIUS.Items.Add(m_ItemSIRIUS[iItemRow]);
			}

		}

		//更新值
		public void XMParamUpdated(bool bflag)
		{
			m_bXMUpdateParam = bflag;
		}

		public bool IsXMParamUpdated()
		{
			return m_bXMUpdateParam;
		}

		public void SRParamUpdated(bool bflag)
		{
			m_bSRUpdateParam = bflag;
		}

		public bool IsSRParamUpdated()
		{
			return m_bSRUpdateParam;
		}

		/// <summary>
		/// Refreshes both lists from their grids. DestroyAllEditWindow calls this after a channel
		/// pick so the row's name follows its new number.
		/// </summary>
		public void DisplayData()
		{
			DisplayXMDataFromDlna();
			DisplaySRDataFromDlna();

		}

		public void DisplayXMDataFromDlna()
		{

			// A zero flag disables and greys the whole list. Any nonzero value enables it.
			if (m_iXMAvailableFlag == 0)
			{
				m_listViewTnrXM.Enabled = false;
				m_listViewTnrXM.ForeColor = SystemColors.GrayText;
			}
			else
			{
				m_listViewTnrXM.Enabled = true;
				m_listViewTnrXM.ForeColor = SystemColors.WindowText;
			}

			int nIndex = 0;
			// Shows the radio ID from the last GetXMDataFromIF(1).
			m_textBoxXMRadioID.Text = m_strXMRadioID;
			for (int nRow = 0; nRow < m_ItemXM.Length; nRow++)
			{
				nIndex = (int)Param.CHNUMBER;
				// Param index + 1 skips the preset column; for example, CHNUMBER (0) goes to
				// subitem 1.
				m_ItemXM[nRow].SubItems[nIndex + 1].Text = m_XMListData[nRow, nIndex].ToCHNumberString();					
				nIndex = (int)Param.CHNAME;
				m_ItemXM[nRow].SubItems[nIndex + 1].Text = m_XMListData[nRow, nIndex].GetstrData();
				nIndex = (int)Param.SOUNDFIELD;
				m_ItemXM[nRow].SubItems[nIndex + 1].Text = m_XMListData[nRow, nIndex].ToSFString();
			}

		}


		public void DisplaySRDataFromDlna()
		{

			if (m_iSIRIUSAvailableFlag == 0)
			{
				m_listViewTnrSIRIUS.Enabled = false;
				m_listViewTnrSIRIUS.ForeColor = SystemColors.GrayText;
			}
			else
			{
				m_listViewTnrSIRIUS.Enabled = true;
				m_listViewTnrSIRIUS.ForeColor = SystemColors.WindowText;
			}

			int nIndex = 0;
			m_textBoxSRSiriusID.Text = m_strSIRIUSID;
			for (int nRow = 0; nRow < m_ItemSIRIUS.Length; nRow++)
			{
				nIndex = (int)Param.CHNUMBER;
				m_ItemSIRIUS[nRow].SubItems[nIndex + 1].Text = m_SIRIUSListData[nRow, nIndex].ToCHNumberString();


				nIndex = (int)Param.CHNAME;
				m_ItemSIRIUS[nRow].SubItems[nIndex + 1].Text = m_SIRIUSListData[nRow, nIndex].GetstrData();

				nIndex = (int)Param.SOUNDFIELD;
				m_ItemSIRIUS[nRow].SubItems[nIndex + 1].Text = m_SIRIUSListData[nRow, nIndex].ToSFString();

			}

		}

		/// <summary>
		/// An argument of 1 reloads the availability masks, channel table and radio ID before the
		/// presets. Any other value rereads only the presets and maps names through the channel
		/// table from an earlier call; without that table the lookup throws. Any exception returns
		/// false, leaving the fields filled as far as the failure.
		/// </summary>
		public bool GetXMDataFromIF(int iFromIPSTR)
		{
			try
			{
				if (iFromIPSTR == 1)
				{
					m_iStrDataIF.GetXMTunerAvailableStatus(out m_pXMTunerAvailable, iFromIPSTR);

					m_iXMAvailableFlag = m_pXMTunerAvailable.m_nXM_Available_Flag;

					m_straryXMCHList.Clear();

					for (int nIndex = 0; nIndex < m_XMAvailableCount; nIndex++)
					{
						m_iXMAvailable[nIndex] = m_pXMTunerAvailable.m_nXM_Available[nIndex];

						for (int nBit = 0; nBit < 16; nBit++)
						{
							// For example, a word 1 value of 3 sets bits 0 and 1 and adds channels
							// 16 and 17.
							if ((m_iXMAvailable[nIndex] & 1 << nBit) == 1 << nBit)
							{
								m_straryXMCHList.Add(nIndex * 16 + nBit);
							}
						}
					}

					// Source entry i is stored at i + 1 so that the array index equals the channel
					// number. 255 entries are copied, and index 0 keeps a null name.
					m_AvailableXM = new strctChanelSetting[256];
					for (int iIndex = 0; iIndex < 255; iIndex++)
					{
						m_AvailableXM[iIndex + 1].m_strCHName = m_pXMTunerAvailable.m_XM[iIndex].m_strCHName;
						m_AvailableXM[iIndex + 1].m_strCHCategory = m_pXMTunerAvailable.m_XM[iIndex].m_strCHCategory;
					}

				}

				m_iStrDataIF.GetXMTunerPresetSettings(out m_pXMTunerPreset, iFromIPSTR);

				if (iFromIPSTR == 1)
				{
					m_strXMRadioID = m_pXMTunerPreset.m_strXM_RadioID;
				}
				
				for (int nIndex = 0; nIndex < m_iCHCount; nIndex++)
				{
					// Number and sound field are stored without the flag. The name goes through
					// UpdateData, so a changed name is flagged. The name lookup uses the preset's
					// channel number, so a number above 255 throws and the method returns false.
					m_XMListData[nIndex, (int)Param.CHNUMBER].SetDataNoFlag(m_pXMTunerPreset.m_XM[nIndex].m_nCHNumber);
					m_XMListData[nIndex, (int)Param.CHNAME].UpdateData(m_AvailableXM[m_pXMTunerPreset.m_XM[nIndex].m_nCHNumber].m_strCHName);
					m_XMListData[nIndex, (int)Param.SOUNDFIELD].SetDataNoFlag(m_pXMTunerPreset.m_XM[nIndex].m_nSF);					
				}

			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Mirrors GetXMDataFromIF for SIRIUS: an argument of 1 reloads availability, channel table
		/// and ID, and any other value rereads only the presets. Returns false on any exception.
		/// </summary>
		public bool GetSRDataFromIF(int iFromIPSTR)
		{
			try
			{
				if (iFromIPSTR == 1)
				{
					m_iStrDataIF.GetSRTunerAvailableStatus(out m_pSRTunerAvailable, iFromIPSTR);

					m_iSIRIUSAvailableFlag = m_pSRTunerAvailable.m_nSR_Available_Flag;

					m_strarySIRIUSCHList.Clear();

					for (int nIndex = 0; nIndex < m_SIRIUSAvailableCount; nIndex++)
					{
						m_iSIRIUSAvailable[nIndex] = m_pSRTunerAvailable.m_nSR_Available[nIndex];

						for (int nBit = 0; nBit < 16; nBit++)
						{
							if ((m_iSIRIUSAvailable[nIndex] & 1 << nBit) == 1 << nBit)
							{
								m_strarySIRIUSCHList.Add(nIndex * 16 + nBit);
							}
						}
					}

					m_AvailableSIRIUS = new strctChanelSetting[256];
					for (int iIndex = 0; iIndex < 255; iIndex++)
					{
						m_AvailableSIRIUS[iIndex + 1].m_strCHName = m_pSRTunerAvailable.m_SR[iIndex].m_strCHName;
						m_AvailableSIRIUS[iIndex + 1].m_strCHCategory = m_pSRTunerAvailable.m_SR[iIndex].m_strCHCategory;
					}

				}

				m_iStrDataIF.GetSRTunerPresetSettings(out m_pSRTunerPreset, iFromIPSTR);

				if (iFromIPSTR == 1)
				{
					m_strSIRIUSID = m_pSRTunerPreset.m_strSR_ID;
				}

				for (int nIndex = 0; nIndex < m_iCHCount; nIndex++)
				{
					m_SIRIUSListData[nIndex, (int)Param.CHNUMBER].SetDataNoFlag(m_pSRTunerPreset.m_SR[nIndex].m_nCHNumber);
					// Looks up the preset's channel number in m_AvailableSIRIUS; a number without
					// a table entry throws and ends in false.
					m_SIRIUSListData[nIndex, (int)Param.CHNAME].UpdateData(m_AvailableSIRIUS[m_pSRTunerPreset.m_SR[nIndex].m_nCHNumber].m_strCHName);
					m_SIRIUSListData[nIndex, (int)Param.SOUNDFIELD].SetDataNoFlag(m_pSRTunerPreset.m_SR[nIndex].m_nSF);
				}

			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Copies only the CH number and sound field of each of the 30 presets into the preset
		/// structure and puts it back; names are not written. If no preset structure has been read
		/// yet, one is fetched first so its other fields hold values from the interface.
		/// </summary>
		public bool SetXMDataToIF(int iToIPSTR)
		{
			try
			{
				if (m_pXMTunerPreset.m_XM == null)
				{
					m_iStrDataIF.GetXMTunerPresetSettings(out m_pXMTunerPreset, iToIPSTR);
				}

				for (int nIndex = 0; nIndex < m_iCHCount; nIndex++)
				{
					m_pXMTunerPreset.m_XM[nIndex].m_nCHNumber = m_XMListData[nIndex, (int)Param.CHNUMBER].GetData();
					m_pXMTunerPreset.m_XM[nIndex].m_nSF = m_XMListData[nIndex, (int)Param.SOUNDFIELD].GetData();
				}

				m_iStrDataIF.PutXMTunerPresetSettings(ref m_pXMTunerPreset, iToIPSTR);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Mirrors SetXMDataToIF for SIRIUS, writing only channel number and sound field per
		/// preset.
		/// </summary>
		public bool SetSRDataToIF(int iToIPSTR)
		{
			try
			{

				if (m_pSRTunerPreset.m_SR == null)
				{
					m_iStrDataIF.GetSRTunerPresetSettings(out m_pSRTunerPreset, iToIPSTR);
				}

				for (int nIndex = 0; nIndex < m_iCHCount; nIndex++)
				{
					m_pSRTunerPreset.m_SR[nIndex].m_nCHNumber = m_SIRIUSListData[nIndex, (int)Param.CHNUMBER].GetData();
					m_pSRTunerPreset.m_SR[nIndex].m_nSF = m_SIRIUSListData[nIndex, (int)Param.SOUNDFIELD].GetData();
				}

				m_iStrDataIF.PutSRTunerPresetSettings(ref m_pSRTunerPreset, iToIPSTR);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Fills the SIRIUS side with fixed test data. Masks of 3 in words 0 to 2 give channels 0,
		/// 1, 16, 17, 32 and 33, names run "NameSR1" to "NameSR254", and every preset is set to
		/// channel 0. The channel list is appended without clearing.
		/// </summary>
		private void SetDefaultSIRIUSData()
		{
			m_iSIRIUSAvailable[0] = 3;
			m_iSIRIUSAvailable[1] = 3;
			m_iSIRIUSAvailable[2] = 3;

			for (int nIndex = 0; nIndex < m_SIRIUSAvailableCount; nIndex++)
			{
				for (int nBit = 0; nBit < 16; nBit++)
				{
					if ((m_iSIRIUSAvailable[nIndex] & 1 << nBit) == 1 << nBit)
					{
						m_strarySIRIUSCHList.Add(nIndex * 16 + nBit);
					}
				}
			}

			m_AvailableSIRIUS = new strctChanelSetting[256];
			for (int iIndex = 1; iIndex < 255; iIndex++)
			{
				m_AvailableSIRIUS[iIndex].m_strCHName = "NameSR" + iIndex.ToString();
				m_AvailableSIRIUS[iIndex].m_strCHCategory = "CategorySR" + iIndex.ToString();
			}

			m_strSIRIUSID = "TEST SR";

			for (int nIndex = 0; nIndex < m_ItemSIRIUS.Length; nIndex++)
			{
				m_SIRIUSListData[nIndex, (int)Param.CHNUMBER].UpdateData(0);
				// Entry 0 is never named, so each preset name becomes null.
				m_SIRIUSListData[nIndex, (int)Param.CHNAME].UpdateData(m_AvailableSIRIUS[0].m_strCHName);
				m_SIRIUSListData[nIndex, (int)Param.SOUNDFIELD].SetDataNoFlag(0);
				
			}
		}

		private void SetTableIndexPositionData(int iRow, int iColum)
		{
			m_TablePosition.Row = iRow;
			m_TablePosition.Colum = iColum;
		}

		/// <summary>
		/// AppearEditWindow reads this stored position to locate the clicked item and subitem.
		/// </summary>
		public void SetMousePoint(object sender, MouseEventArgs e)
		{
			m_MousePos.X = e.X;
			m_MousePos.Y = e.Y;
		}

		public void SetTabIndex(object sender, System.EventArgs e)
		{
			m_iTabIndex = ((System.Windows.Forms.TabControl)sender).SelectedIndex;
		}

		/// <summary>
		/// Opens the editor for the clicked cell. It returns early when the tuner is unavailable or
		/// the click is not on an item and subitem. The loop scans rows until it reaches the one
		/// whose cells match, and each pass through the else branch closes any open editor,
		/// committing its value, before comparing.
		/// </summary>
		public void AppearEditWindow(object sender, LabelEditEventArgs e)
		{
			m_listViewTnr = (ListView)sender;

			if (m_listViewTnr == m_listViewTnrXM)
			{
				if (m_iXMAvailableFlag == 0)
					return;
			}
			else
			{
				if (m_iSIRIUSAvailableFlag == 0)
					return;
			}

			ListViewItem lviSelect = m_listViewTnr.GetItemAt(m_MousePos.X, m_MousePos.Y);

			if (lviSelect == null)
			{
				return;
			}

			ListViewItem.ListViewSubItem lvsiSelect = lviSelect.GetSubItemAt(m_MousePos.X, m_MousePos.Y);

			if (lvsiSelect == null)
			{
				return;
			}

			for (int nRow = 0; nRow < m_listViewTnr.Items.Count; nRow++)
			{

				// A click on the preset column of the scanned row only closes open editors,
				// committing their values.
				if (lvsiSelect.Equals(m_listViewTnr.Items[nRow].SubItems[(int)Param.CHNUMBER]))
				{
					DestroyAllEditWindow(true);
					return;
				}
				else
				{
					m_LVITM = lviSelect;
					m_LVSBITM = lvsiSelect;
					DestroyAllEditWindow(true);

					//1)set update flag, for the cells that have an editor

					if (lvsiSelect.Equals(lviSelect.SubItems[(int)Param.CHNUMBER + 1]) ||
						lvsiSelect.Equals(lviSelect.SubItems[(int)Param.SOUNDFIELD + 1]))
					{
						if (m_listViewTnr == m_listViewTnrXM)
						{
							XMParamUpdated(true);
						}
						else
						{
							SRParamUpdated(true);
						}
					}


					// The column is stored as a Param index (0, 1 or 2), not as a subitem index. A
					// CH name cell records its position but opens no editor.
					if (lvsiSelect.Equals(m_listViewTnr.Items[nRow].SubItems[(int)Param.CHNUMBER + 1]))
					{
						SetTableIndexPositionData(nRow, 0);
						AppearCHNumberEdit();
						return;
					}

					if (lvsiSelect.Equals(m_listViewTnr.Items[nRow].SubItems[(int)Param.CHNAME + 1]))
					{
						SetTableIndexPositionData(nRow, 1);
						return;
					}

					if (lvsiSelect.Equals(m_listViewTnr.Items[nRow].SubItems[(int)Param.SOUNDFIELD + 1]))
					{
						SetTableIndexPositionData(nRow, 2);
						AppearSoundFieldEdit();
						return;
					}

				}

			}

		}

		/// <summary>
		/// Builds the pull-down once, so a call while one is open does nothing. It returns without
		/// an editor when no channels have been decoded, for example before GetXMDataFromIF(1).
		/// </summary>
		private void AppearCHNumberEdit()
		{
			if (m_PullDownCHNumber == null)
			{
				string[] stringCHNumber = null;

				if (m_listViewTnr == m_listViewTnrXM)
				{
					if (m_straryXMCHList.Count == 0)
						return;
					else
					{
						stringCHNumber = new string[m_straryXMCHList.Count];

						for (int nIndex = 0; nIndex < m_straryXMCHList.Count; nIndex++)
						{
							stringCHNumber[nIndex] = m_straryXMCHList[nIndex].ToString();
						}
					}
				}
				else
				{
					if (m_strarySIRIUSCHList.Count == 0)
						return;
					else
					{

						stringCHNumber = new string[m_strarySIRIUSCHList.Count];

						for (int nIndex = 0; nIndex < m_strarySIRIUSCHList.Count; nIndex++)
						{
							stringCHNumber[nIndex] = m_strarySIRIUSCHList[nIndex].ToString();
						}
					}
				}

				// A choice commits through m_PullDown_Choiced. Losing focus discards through
				// DestroyAllEditWindow(false).
				m_PullDownCHNumber = new PullDownEdit(m_listViewTnr, m_LVSBITM, stringCHNumber);
				m_PullDownCHNumber.Choiced += new EventHandler(m_PullDown_Choiced);
				m_PullDownCHNumber.LostFocus += new EventHandler(m_PullDownCHNumber_LostFocus);
			}
		}
			
		private void m_PullDownCHNumber_LostFocus(object sender, EventArgs e)
		{
			DestroyAllEditWindow(false);
		}

		//pulldown被选定时，发的事件的执行方法
		private void m_PullDown_Choiced(object sender, EventArgs e)
		{
			DestroyAllEditWindow(true);
		}

		/// <summary>
		/// Entry order does not decide the stored code: SetSFDlna converts the chosen text, so
		/// "Multi Stereo" stores 3 wherever it appears. Model checks swap HD-D.C.S. for the four
		/// Cinema Studio and V.Multi entries, and Hall for the two D.Concert Hall entries.
		/// </summary>
		private void AppearSoundFieldEdit()
		{

			if (m_PullDownSoundField == null)
			{
				System.Collections.ArrayList aryFields = new System.Collections.ArrayList();

				aryFields.Add("2ch Stereo");
				aryFields.Add("2ch Analog Direct");
				aryFields.Add("A.F.D. Auto");
				aryFields.Add("Enhanced Surround");
				aryFields.Add("Multi Stereo");

				if (ModelInfo.IsSoundFieldHDDCSEnabled())
				{
					aryFields.Add("HD-D.C.S.");
				}
				else
				{
					aryFields.Add("Cinema Studio EX A");
					aryFields.Add("Cinema Studio EX B");
					aryFields.Add("Cinema Studio EX C");
					aryFields.Add("V.Multi Dimension");
				}

				if (ModelInfo.IsSoundFieldHallEnabled())
				{
					aryFields.Add("Hall");
				}
				else
				{
					aryFields.Add("D.Concert Hall A");
					aryFields.Add("D.Concert Hall B");
				}

				aryFields.Add("Jazz Club");
				aryFields.Add("Live Concert");
				aryFields.Add("Stadium");
				aryFields.Add("Sports");
				aryFields.Add("Portable Audio");

				string[] strValues = new string[aryFields.Count];
				aryFields.CopyTo(strValues);

				m_PullDownSoundField = new PullDownEdit(m_listViewTnr, m_LVSBITM, strValues);
				m_PullDownSoundField.Choiced += new EventHandler(m_PullDown_Choiced);
				m_PullDownSoundField.LostFocus += new EventHandler(m_PullDownSoundField_LostFocus);
			}
		}

		private void m_PullDownSoundField_LostFocus(object sender, EventArgs e)
		{
			DestroyAllEditWindow(false);
		}

		private void m_TextBoxCHName_LostFocus(object sender, EventArgs e)
		{
			DestroyAllEditWindow(true);
		}

		private void m_TextBoxCategory_LostFocus(object sender, EventArgs e)
		{
			DestroyAllEditWindow(true);
		}

		/// <summary>
		/// Closes at most one editor per call, checking the CH number pull-down first. With
		/// bUpdateValue true, the pull-down's text is committed into the grid before the editor is
		/// destroyed.
		/// </summary>
		public void DestroyAllEditWindow(bool bUpdateValue)
		{

			if (m_PullDownCHNumber != null)
			{
				if (bUpdateValue)
				{
					// The pull-down entries are channel numbers, so text such as "17" parses to 17
					// and indexes the channel table.
					int inew = int.Parse(m_PullDownCHNumber.GetString());

					if (m_listViewTnr == m_listViewTnrXM)
					{
						m_listViewTnr.FocusedItem.Selected = false;
						// Colum is 0 on this path, so the writes land in the CHNUMBER, CHNAME and
						// SOUNDFIELD cells. The category goes into the SOUNDFIELD cell's string,
						// which the display does not read, because ToSFString uses the int.
						m_XMListData[m_TablePosition.Row, m_TablePosition.Colum].UpdateData(inew);
						m_XMListData[m_TablePosition.Row, m_TablePosition.Colum + 1].UpdateData(m_AvailableXM[inew].m_strCHName);
						m_XMListData[m_TablePosition.Row, m_TablePosition.Colum + 2].UpdateData(m_AvailableXM[inew].m_strCHCategory);
					}
					else
					{
						m_listViewTnrSIRIUS.FocusedItem.Selected = false;
						m_SIRIUSListData[m_TablePosition.Row, m_TablePosition.Colum].UpdateData(inew);
						m_SIRIUSListData[m_TablePosition.Row, m_TablePosition.Colum + 1].UpdateData(m_AvailableSIRIUS[inew].m_strCHName);
						m_SIRIUSListData[m_TablePosition.Row, m_TablePosition.Colum + 2].UpdateData(m_AvailableSIRIUS[inew].m_strCHCategory);
					}
				}

				m_PullDownCHNumber.Destroy();
				m_PullDownCHNumber = null;

				// Only this path refreshes both lists, so the new name appears. The sound-field
				// path updates a single subitem.
				DisplayData();
			}

			else if (m_PullDownSoundField != null)
			{
				if (bUpdateValue)
				{

					if (m_listViewTnr == m_listViewTnrXM)
					{
						m_XMListData[m_TablePosition.Row, m_TablePosition.Colum].SetSFDlna(m_PullDownSoundField.GetString());
						// Colum is 2 on this path, so subitem 3, the Sound Field column, is
						// rewritten.
						m_ItemXM[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = m_XMListData[m_TablePosition.Row, m_TablePosition.Colum].ToSFString();
					}
					else
					{
						m_SIRIUSListData[m_TablePosition.Row, m_TablePosition.Colum].SetSFDlna(m_PullDownSoundField.GetString());
						m_ItemSIRIUS[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = m_SIRIUSListData[m_TablePosition.Row, m_TablePosition.Colum].ToSFString();
					}

				}

				m_PullDownSoundField.Destroy();
				m_PullDownSoundField = null;

			}
		}

		/// <summary>
		/// Owner-draw handler for each subitem. It sets the fore colour of the edited row's name
		/// and sound-field cells to the waiting colour of the list chosen by the tab index, paints
		/// even rows light blue, and leaves the actual drawing to the default renderer.
		/// </summary>
		public void DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			// Only changes are set: Mono's list view redraws on every set, even of the same value.
			// An empty colour reads back as the list's own, so that is what is compared.
			Color shownXM = m_colorXMWaiting.IsEmpty ? ((ListView)sender).ForeColor : m_colorXMWaiting;
			Color shownSIRIUS = m_colorSIRIUSWaiting.IsEmpty ? ((ListView)sender).ForeColor : m_colorSIRIUSWaiting;

			if (m_iTabIndex == (int)TabIndex.XM)
			{
				if (((ListView)sender).Items[m_TablePosition.Row].SubItems[(int)Param.CHNAME + 1].ForeColor != shownXM) ((ListView)sender).Items[m_TablePosition.Row].SubItems[(int)Param.CHNAME + 1].ForeColor = m_colorXMWaiting;
				if (((ListView)sender).Items[m_TablePosition.Row].SubItems[(int)Param.SOUNDFIELD + 1].ForeColor != shownXM) ((ListView)sender).Items[m_TablePosition.Row].SubItems[(int)Param.SOUNDFIELD + 1].ForeColor = m_colorXMWaiting;

			}
			else
			{
				if (((ListView)sender).Items[m_TablePosition.Row].SubItems[(int)Param.CHNAME + 1].ForeColor != shownSIRIUS) ((ListView)sender).Items[m_TablePosition.Row].SubItems[(int)Param.CHNAME + 1].ForeColor = m_colorSIRIUSWaiting;
				if (((ListView)sender).Items[m_TablePosition.Row].SubItems[(int)Param.SOUNDFIELD + 1].ForeColor != shownSIRIUS) ((ListView)sender).Items[m_TablePosition.Row].SubItems[(int)Param.SOUNDFIELD + 1].ForeColor = m_colorSIRIUSWaiting;
			}


			if (e.ItemIndex % 2 == 0)
			{
				// Same colour as in Init, compared first for the reason given above.
				if (e.SubItem.BackColor != Color.FromArgb(0xD9, 0xE7, 0xF7)) e.SubItem.BackColor = Color.FromArgb(0xD9, 0xE7, 0xF7);
			}

			e.DrawDefault = true;

		}

		/// <summary>
		/// When XM is available, checks that every nonzero preset channel appears in the decoded
		/// channel list. The first failing row goes to nErrorIndex and the method returns false.
		/// Channel 0 (N/A) always passes, and an unavailable tuner returns true with -1.
		/// </summary>
		public bool IsXMValidParam(out int nErrorIndex)
		{
			nErrorIndex = -1;

			if (m_iXMAvailableFlag != 0)
			{
				for (int iLoop = 0; iLoop < m_iCHCount; iLoop++)
				{
					int iCHNumberCur = m_XMListData[iLoop, (int)Param.CHNUMBER].GetData();

					if (iCHNumberCur != 0)
					{
						int iIndex = 0;

						for (; iIndex < m_straryXMCHList.Count; iIndex++)
						{
							// The list holds boxed ints, and Equals compares them by value with
							// the int.
							if (m_straryXMCHList[iIndex].Equals(iCHNumberCur))
							{
								break;
							}
						}

						if (iIndex == m_straryXMCHList.Count)
						{

							nErrorIndex = iLoop;
							return false;
						}

					}

				}

			}

			return true;

		}

		/// <summary>
		/// Mirrors IsXMValidParam against the SIRIUS channel list and flag.
		/// </summary>
		public bool IsSIRIUSValidParam(out int nErrorIndex)
		{
			nErrorIndex = -1;

			if (m_iSIRIUSAvailableFlag != 0)
			{
				for (int iLoop = 0; iLoop < m_iCHCount; iLoop++)
				{
					int iCHNumberCur = m_SIRIUSListData[iLoop, (int)Param.CHNUMBER].GetData();

					if (iCHNumberCur != 0)
					{
						int iIndex = 0;

						for (; iIndex < m_strarySIRIUSCHList.Count; iIndex++)
						{
							if (m_strarySIRIUSCHList[iIndex].Equals(iCHNumberCur))
							{
								break;
							}
						}

						if (iIndex == m_strarySIRIUSCHList.Count)
						{

							nErrorIndex = iLoop;
							return false;
						}

					}

				}
			}

			return true;

		}
	}
	#endregion
}
