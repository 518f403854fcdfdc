/*
 * Keeps the FM and AM preset tables of a tuner settings screen. It reads them from an
 * IPSTRSettings object into SetData grids, shows them in two ListViews, lets the user edit one
 * cell at a time in a floating editor, and writes the grids back. Init must run first. After it
 * come GetFMDataFromIF/GetAMDataFromIF and then DisplayData. AppearEditWindow finds the clicked
 * cell from the point that SetMousePoint stored and opens an editor on it. DestroyAllEditWindow
 * copies the editor's value into the grid and the row text. m_listViewTnr, m_LVSBITM and
 * m_TablePosition together name the cell being edited.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Belbenor.Properties;

using IPSTRSETTINGS = IPSTRDataIFLib.IPSTRSettings;
using AM_TUNER_SETTINGS = IPSTRDataIFLib.AM_TUNER_SETTINGS;
using FM_TUNER_SETTINGS = IPSTRDataIFLib.FM_TUNER_SETTINGS;
using IIPSTRSETTINGS = IPSTRDataIFLib.IIPSTRSettings;

namespace Belbenor
{
    /// <summary>
    /// The AM step selector that ModelInfo.GetTunerAMStep takes.
    /// </summary>
    enum AMFreqStepIndex
    {
        /// <summary>
        /// These values are passed as the step index to ModelInfo.GetTunerAMStep in AppearFreqEdit.
        /// The device's m_nAM_FrequencyStep uses the opposite coding (0 means 10 kHz, 1 means 9
        /// kHz), so the two must not be interchanged.
        /// </summary>
        Step9K = 0,
        Step10K = 1,
    };

    /// <summary>
    /// Where the settings are read from: 1 is the receiver itself, 0 the library's buffer.
    /// </summary>
    enum StreamingCodes
    {
        /// <summary>
        /// GetAMDataFromIF compares its source argument with this value to decide whether to force
        /// the AM step for one model family.
        /// </summary>
        IDS_IPSTR_FE0 = 1,
    };

    /// <summary>
    /// Holds the grids, list rows, editor objects and the library structs for both bands. Every
    /// public method except the flag accessors expects Init to have run. Edits touch only the grids
    /// and rows until SetFMDataToIF or SetAMDataToIF is called.
    /// </summary>
    class Tuner
    {
        //////////////////////////////
        enum TabIndex
        {
            FM =0, 
            AM =1,       
        };

        //////////////////////////////
        enum ParamFM
        {
            /// <summary>
            /// Column index into the second dimension of m_FMListData. The ListView subitem for a
            /// column is the value plus one, because subitem 0 is the preset number.
            /// AppearEditWindow uses these values for the AM list too.
            /// </summary>
            Name =0, 
            Frequency =1,
            FMMode = 2, 
            SoundField = 3,
        };

        //////////////////////////////
        enum ParamAM
        {
            /// <summary>
            /// AM grid columns. SoundField is 2, the same number as ParamFM.FMMode, so
            /// AppearEditWindow's FMMode branch stores the correct column when it opens the sound
            /// field editor on the AM list.
            /// </summary>
            Name = 0,
            Frequency = 1,
            SoundField = 2,
        };
		
        //////////////////////////////
        int m_iFMChCount = 30;
        /// <summary>
        /// The number of preset rows in each band. It sizes the grids, the default-name flags, the
        /// name arrays and the ListView rows, and it bounds the read and write loops.
        /// </summary>
        int m_iAMChCount = 30;
        /// <summary>
        /// These column counts match the member counts of ParamFM (4) and ParamAM (3). They size
        /// the second dimension of the grids.
        /// </summary>
        int m_iFMMaxColum = 4;
        int m_iAMMaxColum = 3;

        //////////////////////////////
        struct SetData 
        {
            /// <summary>
            /// Only the Name column uses the string half. Every other column keeps an integer code
            /// or step index in m_iData.
            /// </summary>
            string m_strData;
            int m_iData;
            /// <summary>
            /// UpdateData sets this flag and the SetDataNoFlag overloads leave it alone. Values
            /// loaded from the device or from defaults therefore do not mark a cell, and user
            /// commits do.
            /// </summary>
            bool m_bUpdate;
            /// <summary>
            /// Init resets the integer and the flag but leaves m_strData unchanged. SetData is a
            /// struct, so calls such as m_FMListData[i,j].UpdateData(...) change the array element
            /// in place. Copying an element into a local first would lose the change.
            /// </summary>
            public void Init() { m_iData = 0; m_bUpdate = false;}
            public void SetDataNoFlag(int iNewData){ m_iData = iNewData;}
            public void SetDataNoFlag(string strNewData) { m_strData = strNewData; }
            public bool UpdateData(string strNewData) { m_strData = strNewData; m_bUpdate = true; return true; }
            public bool UpdateData(int iNewData){ m_iData = iNewData; m_bUpdate = true; return true;}
            public int GetData(){ return m_iData;}
            public string GetstrData() { return m_strData; }
            public void SetUpdateFlag(bool bNewUpdate) { m_bUpdate = bNewUpdate; }
            public bool GetUpdateFlag() { return m_bUpdate; }
            /// <summary>
            /// Turns megahertz into a count of steps above 87.5 MHz, where dStep is in kHz.
            /// Example: 89.1 MHz with step 50 gives (1.6*1000)/50 = 32. With step 100 it gives 16.
            /// </summary>
            public void SetFMFreqDlna(decimal dData, decimal dStep)
            {
                // The int cast truncates toward zero, so a value between steps falls to the lower
                // step.
                int iData = (int)((dData - (decimal)87.5)*(decimal)1000/dStep);
                UpdateData(iData);
            }
            /// <summary>
            /// The reverse of SetFMFreqDlna: with step 50, index 32 gives 32*50/1000+87.5 = 89.1. A
            /// step of exactly 10 is formatted with one decimal and any other step with two, so
            /// this example gives "89.10MHz". "F" formatting follows the current culture, and
            /// AppearFreqEdit parses the text back with the same culture.
            /// </summary>
            public string ToFMFreqString(decimal dStep) 
            {
                double dData = m_iData*(double)dStep/1000.0+87.5;
                if(dStep == (decimal)10)
		{
                    return dData.ToString("F1")+"MHz";
                }
                else
	        {
                    return dData.ToString("F2")+"MHz";
                }
            }
            /// <summary>
            /// Turns kHz into the 10 kHz index counted from 530. Example: 1000 kHz gives
            /// (1000-530)/10 = 47, and ToAM10KFreqString turns 47 back into "1000kHz". The cast and
            /// the integer division both drop remainders.
            /// </summary>
            public void SetAM10KFreqDlna(decimal dData)
            {
                int iData = ((int)dData-530)/10;
                UpdateData(iData);
            }
            public string ToAM10KFreqString()
            {
                int iData = m_iData*10+530;
                string data = iData.ToString();
                // Inserting at Length appends the unit. AppearFreqEdit relies on this
                // three-character suffix when it strips it off.
                return data.Insert(data.Length,"kHz");
            }
            /// <summary>
            /// Turns kHz into the 9 kHz index counted from 531. Example: 999 kHz gives (999-531)/9
            /// = 52, and 52*9+531 = 999.
            /// </summary>
            public void SetAM9KFreqDlna(decimal dData)
            {
                int iData = ((int)dData-531)/9;
                UpdateData(iData);
            }
            public string ToAM9KFreqString()
            {
                int iData = m_iData*9+531;
                string data = iData.ToString();
                return data.Insert(data.Length,"kHz");
            }
            /// <summary>
            /// Any string other than STEREO or MONO falls through to code 0, and the update flag is
            /// still set.
            /// </summary>
            public void SetFMModeDlna(string strInData)
            {
                int iData = 0;
                switch(strInData)
                {
        		case "STEREO":
                            iData = 0;
                            break;
                        case "MONO":
                            iData = 1;
                            break;
                }
                UpdateData(iData);
            }
            /// <summary>
            /// Codes other than 0 and 1 give an empty cell text.
            /// </summary>
            public string ToFMModeString()
            {
                string  strData = "";
                switch(m_iData)
                {
                    case 0:
                        strData = "STEREO";
                        break;
                    case 1:
                        strData = "MONO";
                        break;
                }
                return strData;
            }
            /// <summary>
            /// Maps a sound field label to its device code, 0 to 17. An unmatched label becomes 0.
            /// The codes come from the text, not from a list position: AppearSoundFieldEdit lists
            /// "Enhanced Surround" before "Multi Stereo", yet they map to 4 and 3.
            /// </summary>
            public void SetSFDlna(string strInData)
            {
                int iData = 0;
                switch(strInData)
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
                }
                UpdateData(iData);
            }
            /// <summary>
            /// The reverse of SetSFDlna. Any code outside 0 to 17 shows as an empty string.
            /// </summary>
            public string ToSFString()
            {
                string strData = "";
                switch(m_iData)
                {
                    case 0:
                        strData = "2ch Stereo";
                        break;
                    case 1:
                        strData = "2ch Analog Direct";
                        break;
                    case 2:
                        strData = "A.F.D. Auto";
                        break;
                    case 3:
                        strData = "Multi Stereo";
                        break;
                    case 4:
                        strData = "Enhanced Surround";
                        break;
                    case 5:
                       	strData = "Cinema Studio EX A";
                        break;
                    case 6:
                        strData = "Cinema Studio EX B";
                        break;
                    case 7:
                        strData = "Cinema Studio EX C";
                        break;
                    case 8:
                        strData = "V.Multi Dimension";
                        break;
                    case 9:
                        strData = "D.Concert Hall A";
                       break;
                    case 10:
                        strData = "D.Concert Hall B";
                        break;
                    case 11:
                        strData = "Jazz Club";
                        break;
                    case 12:
                        strData = "Live Concert";
                        break;
                    case 13:
                        strData = "Stadium";
                        break;
                    case 14:
                        strData = "Sports";
                        break;
                    case 15:
                        strData = "Portable Audio";
                        break;
                    case 16:
                        strData = "HD-D.C.S.";
                        break;
                    case 17:
                        strData = "Hall";
                        break;
                }
                return strData;
            }
        }
        //////////////////////////////
        private SetData[,] m_FMListData;
        private SetData[,] m_AMListData;

        /// <summary>
        /// True when the device name is null or eight spaces, or for AM after SetDafaultData. While
        /// it is true, the table shows the generated "FM  n"/"AM  n" text instead of the stored
        /// name.
        /// </summary>
        private bool[] m_bIsFMNameDefault;
        private bool[] m_bIsAMNameDefault;
        /// <summary>
        /// Built at the end of Init as the band prefix, two spaces and the 1-based preset number.
        /// For example, row 0 becomes "FM  1".
        /// </summary>
        private string[] m_strDefaultFMName;
        private string[] m_strDefaultAMName;

        /// <summary>
        /// The list whose cell is being edited, set on every AppearEditWindow call. The editor and
        /// commit code compares it with m_listViewFM to pick FM or AM data.
        /// </summary>
        System.Windows.Forms.ListView m_listViewTnr;
        System.Windows.Forms.ListView m_listViewFM;
        /// <summary>
        /// The row objects are kept so the display and commit code can write SubItems directly by
        /// preset index.
        /// </summary>
        System.Windows.Forms.ListViewItem[] m_ItemFM;

        System.Windows.Forms.ListView m_listViewTnrAM;
        System.Windows.Forms.ListViewItem[] m_ItemAM;

        private System.Windows.Forms.RadioButton m_radioButtonTnrAM10;
        private System.Windows.Forms.RadioButton m_radioButtonTnrAM9;
        private System.Windows.Forms.Label m_labelTnrAM;

        /// <summary>
        /// True selects the 10 kHz conversions for AM. It maps to device step code 0 on read and on
        /// write.
        /// </summary>
        private bool m_bFreqStep10K = true;
        /// <summary>
        /// While false, SetAMFreqStep skips its confirmation and only sets this flag back to true.
        /// Code clears it around its own changes to the radio buttons' Checked state.
        /// </summary>
        private bool m_bFreqStepChanged = true;

        /// <summary>
        /// The row and cell last clicked. New editors are placed over m_LVSBITM, and AppearNameEdit
        /// and AppearFreqEdit read its starting text.
        /// </summary>
        private System.Windows.Forms.ListViewItem m_LVITM;
        private System.Windows.Forms.ListViewItem.ListViewSubItem m_LVSBITM;

        /// <summary>
        /// Each editor field is non-null only while that editor is shown. DestroyAllEditWindow
        /// reads its value, destroys it and sets the field back to null, which lets the matching
        /// Appear method create a new one.
        /// </summary>
        TextBoxEdit m_TextBoxName;
        UpDownEdit m_UpDownFreq;
        PullDownEdit m_PullDownMode;
        PullDownEdit m_PullDownSoundField;

        /// <summary>
        /// Row is the preset index. Colum is the grid column (ParamFM/ParamAM value), and the
        /// ListView subitem is Colum + 1.
        /// </summary>
        struct TablePosition
        {
            public int Row;
            public int Colum;
        }
		private TablePosition m_TablePosition = new TablePosition();
        /// <summary>
        /// The last mouse point in list client coordinates. AppearEditWindow hit-tests with it
        /// because the label-edit event does not say which cell was clicked.
        /// </summary>
        private Point m_MousePos;

		/// <summary>
		/// Set to true when an editor is opened on that band's list, and for AM also when the step
		/// radio buttons change. Only the setter methods clear these flags.
		/// </summary>
		private bool m_bFMUpdateParam = false;
        private bool m_bAMUpdateParam = false;

       /// <summary>
       /// m_pFMTuner and m_pAMTuner keep the structs from the last read. The Set*DataToIF methods
       /// reuse them, so any field not held in the grids is written back with the value that was
       /// read.
       /// </summary>
       IPSTRSETTINGS        m_iStrDataIF = null;
       FM_TUNER_SETTINGS    m_pFMTuner;
       AM_TUNER_SETTINGS    m_pAMTuner;

        /// <summary>
        /// Builds everything in a fixed order. It binds the controls, creates the FM grid and rows,
        /// and seeds FM defaults. It then adjusts the AM step controls, creates the AM grid and
        /// rows, and fills AM defaults. Last it builds the default names. SetDafaultData has to
        /// come after the AM arrays are allocated, because it writes into them.
        /// </summary>
        public void Init(strctTunerFMAMControl TunerFMAMCtl)
        {
            m_iStrDataIF    = TunerFMAMCtl.iStrDataIF;
            m_listViewFM    = TunerFMAMCtl.listViewFM;
            m_listViewTnrAM = TunerFMAMCtl.listViewTnrAM;
            m_radioButtonTnrAM10 = TunerFMAMCtl.radioButtonTnrAM10;
            m_radioButtonTnrAM9  = TunerFMAMCtl.radioButtonTnrAM9;
            m_labelTnrAM    = TunerFMAMCtl.labelTnrAM;

            m_FMListData = new SetData[m_iFMChCount, m_iFMMaxColum];
            m_ItemFM = new ListViewItem[m_iFMChCount];
            m_bIsFMNameDefault = new bool[m_iFMChCount];

            m_listViewFM.View = View.Details;
            m_listViewFM.LabelEdit = true;
            m_listViewFM.Columns.Add("Preset", 70, HorizontalAlignment.Center);
            m_listViewFM.Columns.Add("Name", 82, HorizontalAlignment.Center);
            m_listViewFM.Columns.Add("Frequency", 105, HorizontalAlignment.Center);
            m_listViewFM.Columns.Add("FM Mode", 80, HorizontalAlignment.Center);
            m_listViewFM.Columns.Add("Sound Field", 200, HorizontalAlignment.Center);

            for (int i = 0; i < m_iFMChCount; i++)
            {                
                // Even rows use this constructor to get a light-blue back colour, which stripes
                // the table. Image index -1 means no image, and the null font keeps the list's
                // font.
                if (i%2 == 0) m_ItemFM[i] = new ListViewItem(new string[] { (i+1).ToString() }, -1, Color.Empty, Color.FromArgb(217, 231, 247), null);
                else m_ItemFM[i] = new ListViewItem((i+1).ToString());

                // These subitems reserve indices 1 to 4 (Name through Sound Field), so the display
                // code can index SubItems[column + 1] without bounds checks.
                m_ItemFM[i].SubItems.Add("");
                m_ItemFM[i].SubItems.Add("");
                m_ItemFM[i].SubItems.Add("");
                m_ItemFM[i].SubItems.Add("");
            }

            for (int i = 0; i < m_iFMChCount; i++)
            {
                m_listViewFM.Items.Add(m_ItemFM[i]);
            }

            for (int i = 0; i < m_iFMChCount; i++)
            {
                // FM defaults: frequency index 0 is 87.5 MHz and sound field code 2 is "A.F.D.
                // Auto". A successful GetFMDataFromIF replaces them.
                m_FMListData[i, (int)ParamFM.Frequency].SetDataNoFlag(0);
                m_FMListData[i, (int)ParamFM.SoundField].SetDataNoFlag(0x02);
            }

            //////////////////////////////////
            if (ModelInfo.IsTunerAMStepEnabled())
            {
                // The AM step can be chosen on this model, so the label and both radio buttons are
                // shown.
                m_labelTnrAM.Visible = true;
                m_radioButtonTnrAM10.Visible = true;
                m_radioButtonTnrAM9.Visible = true;
            }
            else
            {
                // Without step selection, the step controls are hidden and the AM list takes the
                // same size and position as the FM list.
                m_labelTnrAM.Visible = false;
                m_radioButtonTnrAM10.Visible = false;
                m_radioButtonTnrAM9.Visible = false;

                m_listViewTnrAM.Size = m_listViewFM.Size;
                m_listViewTnrAM.Location = m_listViewFM.Location;
                
            }
            //////////////////////////////////
            m_AMListData = new SetData[m_iAMChCount, m_iAMMaxColum];
            m_ItemAM = new ListViewItem[m_iAMChCount];
            m_bIsAMNameDefault = new bool[m_iAMChCount];

            m_listViewTnrAM.View = View.Details;
            m_listViewTnrAM.LabelEdit = true;
            m_listViewTnrAM.Columns.Add("Preset", 70, HorizontalAlignment.Center);
            m_listViewTnrAM.Columns.Add("Name", 82, HorizontalAlignment.Center);
            m_listViewTnrAM.Columns.Add("Frequency", 105, HorizontalAlignment.Center);
            m_listViewTnrAM.Columns.Add("Sound Field", 280, HorizontalAlignment.Center);

            for (int i = 0; i < m_iAMChCount; i++)
            {
                if (i % 2 == 0) m_ItemAM[i] = new ListViewItem(new string[] { (i + 1).ToString() }, -1, Color.Empty, Color.FromArgb(217, 231, 247), null);
                else m_ItemAM[i] = new ListViewItem((i + 1).ToString());

                m_ItemAM[i].SubItems.Add("");
                m_ItemAM[i].SubItems.Add("");
                m_ItemAM[i].SubItems.Add("");
                m_ItemAM[i].SubItems.Add("");
            }

            for (int i = 0; i < m_iAMChCount; i++)
            {
                m_listViewTnrAM.Items.Add(m_ItemAM[i]);
            }

            // Fills AM presets with defaults (empty names flagged as default, index 0, sound field
            // 2) before any device read.
            SetDafaultData();

            m_strDefaultFMName = new string[m_iFMChCount];
            for (int i = 0; i < m_iFMChCount; i++)
	        {
                // Two spaces sit between the prefix and the number, giving "FM  1" to "FM  30".
                m_strDefaultFMName[i] = "FM  " + (i+1).ToString();
	        }          

            m_strDefaultAMName = new string[m_iAMChCount];
            for (int i = 0; i < m_iAMChCount; i++)
	        {
                m_strDefaultAMName[i] = "AM  " + (i + 1).ToString();
	        }
        }  

        /// <summary>
        /// AppearEditWindow and SetAMFreqStep pass true. Passing false is the only way the flag is
        /// cleared.
        /// </summary>
        public void FMParamUpdated(bool bflag)
		
        {
            m_bFMUpdateParam = bflag;
        }

        public bool IsFMParamUpdated()
        {
            return m_bFMUpdateParam;
        }
		public void AMParamUpdated(bool bflag)
		{
		    m_bAMUpdateParam = bflag;
		}
		public bool IsAMParamUpdated()
		{
		    return m_bAMUpdateParam;
		}

        /// <summary>
        /// Redraws both tables from the grids. SetAMFreqStep calls it after resetting AM data.
        /// </summary>
        public void DisplayData()
        {
            DisplayFMData();
            DisplayAMData();
        }

        /// <summary>
        /// The grids are untouched and false is returned only when the library read throws.
        /// Otherwise every preset is copied in with SetDataNoFlag, so cells do not count as edited.
        /// </summary>
        public bool GetFMDataFromIF(int iFromIPSTR)
        {
            try
            {
                m_iStrDataIF.GetFMTunerSettings(out m_pFMTuner, iFromIPSTR);
            }
            catch
            {
                return false;
            }

            for(int i = 0 ; i < m_iFMChCount; i++)
            {
                string strName = m_pFMTuner.m_FM[i].m_strName;
                // A null name or eight spaces (the blank form that DestroyAllEditWindow stores)
                // counts as unnamed. The raw string is still kept in the grid.
                if (strName == null || strName == "        ")
                {
                    m_bIsFMNameDefault[i] = true;
                }
                else
                {
                    m_bIsFMNameDefault[i] = false;
                }
                // The literal column indices 0 to 3 follow ParamFM order: name, frequency, mode,
                // sound field.
                m_FMListData[i,0].SetDataNoFlag(strName);                
                m_FMListData[i,1].SetDataNoFlag(m_pFMTuner.m_FM[i].m_nFrequency);
                m_FMListData[i,2].SetDataNoFlag(m_pFMTuner.m_FM[i].m_nMode);
                m_FMListData[i,3].SetDataNoFlag(m_pFMTuner.m_FM[i].m_nSF);
            }
            return true;
        }

        public bool GetAMDataFromIF(int iFromIPSTR)
        {
            try
            {
                m_iStrDataIF.GetAMTunerSettings(out m_pAMTuner, iFromIPSTR);
            }
            catch
            {
                return false;
            }
            // When reading from the receiver on a model where IsA64EU holds, the step code is
            // forced to 1 before it is turned into m_bFreqStep10K. This selects 9 kHz.
            if (iFromIPSTR == (int)StreamingCodes.IDS_IPSTR_FE0
                && ModelInfo.IsA64EU()
                )
                {
                    m_pAMTuner.m_nAM_FrequencyStep = 1;
                }

            // Code 0 means 10 kHz, and any other value is treated as 9 kHz.
            m_bFreqStep10K = m_pAMTuner.m_nAM_FrequencyStep==0 ? true : false;

            for(int i = 0; i < m_iAMChCount; i++)
            {
                string strName = m_pAMTuner.m_AM[i].m_strName;
                if (strName == null || strName == "        ")
                {
                    m_bIsAMNameDefault[i] = true;
                }
                else
                {
                    m_bIsAMNameDefault[i] = false;
                }
                m_AMListData[i,0].SetDataNoFlag(strName);
                m_AMListData[i,1].SetDataNoFlag(m_pAMTuner.m_AM[i].m_nFrequency);
                m_AMListData[i,2].SetDataNoFlag(m_pAMTuner.m_AM[i].m_nSF);
            }
            return true;
        }

        /// <summary>
        /// If nothing was read before (m_FM is null), it first reads from the same target so that a
        /// complete struct exists. It then overwrites name, frequency, mode and sound field for
        /// each preset and puts the struct back. Any exception returns false. PutFMTunerSettings is
        /// the last call, so nothing is written if an earlier step throws.
        /// </summary>
        public bool SetFMDataToIF(int iToIPSTR)
        {
            try
            {
                if(m_pFMTuner.m_FM == null)
                {
                    m_iStrDataIF.GetFMTunerSettings(out m_pFMTuner, iToIPSTR);
                }
                for (int i = 0; i < m_iFMChCount; i++)
                {
                    // Names go out as stored. Blank presets are eight spaces and edited names are
                    // right-padded to eight characters by DestroyAllEditWindow.
                    m_pFMTuner.m_FM[i].m_strName       = m_FMListData[i,0].GetstrData();
                    m_pFMTuner.m_FM[i].m_nFrequency    = m_FMListData[i,1].GetData();
                    m_pFMTuner.m_FM[i].m_nMode         = m_FMListData[i,2].GetData();
                    m_pFMTuner.m_FM[i].m_nSF           = m_FMListData[i,3].GetData();
                }

                m_iStrDataIF.PutFMTunerSettings(ref m_pFMTuner, iToIPSTR);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool SetAMDataToIF(int iToIPSTR)
        {
            try
            {
                if (m_pAMTuner.m_AM == null)
                {
                    m_iStrDataIF.GetAMTunerSettings(out m_pAMTuner, iToIPSTR);
                }
                // Turns the bool back into the device code: 10 kHz gives 0 and 9 kHz gives 1.
                m_pAMTuner.m_nAM_FrequencyStep = m_bFreqStep10K ? 0 : 1;

                for (int i = 0; i < m_iAMChCount; i++)
                {
                    m_pAMTuner.m_AM[i].m_strName    = m_AMListData[i,0].GetstrData();
                    m_pAMTuner.m_AM[i].m_nFrequency   = m_AMListData[i,1].GetData();
                    m_pAMTuner.m_AM[i].m_nSF        = m_AMListData[i,2].GetData();

                    // This put is inside the loop, so it runs once per preset and each time sends
                    // the whole struct. The last call carries every preset. An exception here
                    // returns false after the earlier puts have already been sent.
                    m_iStrDataIF.PutAMTunerSettings(ref m_pAMTuner, iToIPSTR);
                }                
            }
            catch
            {
                return false;
            }
            return true;            
        }

        /// <summary>
        /// Rewrites every FM row from the grid. The FM step is read from ModelInfo for each row, so
        /// the text always uses the current model step.
        /// </summary>
        public void DisplayFMData()
        {            
            for (int i = 0; i < m_iFMChCount; i++)
            {
                string strTemp = m_FMListData[i, 0].GetstrData();
                if (m_bIsFMNameDefault[i])
                {
                    m_ItemFM[i].SubItems[(int)ParamFM.Name + 1].Text = m_strDefaultFMName[i];
                }
                else
                {

                    m_ItemFM[i].SubItems[(int)ParamFM.Name + 1].Text = m_FMListData[i, 0].GetstrData();
                }
                m_ItemFM[i].SubItems[(int)ParamFM.Frequency + 1].Text = m_FMListData[i, 1].ToFMFreqString(ModelInfo.GetTunerFMStep());
                m_ItemFM[i].SubItems[(int)ParamFM.FMMode + 1].Text = m_FMListData[i, 2].ToFMModeString();
                m_ItemFM[i].SubItems[(int)ParamFM.SoundField + 1].Text = m_FMListData[i, 3].ToSFString();
            }
        }

        public void DisplayAMData()
        {            
            // Cleared while the Checked values are set, so SetAMFreqStep does not prompt. It is
            // set to true again before the rows are drawn.
            m_bFreqStepChanged = false;
            m_radioButtonTnrAM10.Checked = m_bFreqStep10K;
            m_radioButtonTnrAM9.Checked = !m_radioButtonTnrAM10.Checked;
            m_bFreqStepChanged = true;
            for (int i = 0; i < m_iFMChCount; i++)
            {
                string strTemp = m_AMListData[i, 0].GetstrData();
                if (m_bIsAMNameDefault[i])
                {
                    m_ItemAM[i].SubItems[(int)ParamAM.Name + 1].Text = m_strDefaultAMName[i];
                }
                else
                {

                    m_ItemAM[i].SubItems[(int)ParamAM.Name + 1].Text = m_AMListData[i, 0].GetstrData();
                }
                // The same stored index means a different frequency for each step. For example,
                // index 47 is 1000 kHz at 10 kHz but 954 kHz at 9 kHz. This is why a step change
                // resets the AM data.
                if (m_bFreqStep10K)
                {
                    m_ItemAM[i].SubItems[(int)ParamAM.Frequency + 1].Text = m_AMListData[i, 1].ToAM10KFreqString();
                }
                else
                {
                    m_ItemAM[i].SubItems[(int)ParamAM.Frequency + 1].Text = m_AMListData[i, 1].ToAM9KFreqString();
                }
                m_ItemAM[i].SubItems[(int)ParamAM.SoundField + 1].Text = m_AMListData[i, 2].ToSFString();
            }
        }

        public void SetTabIndex(object sender, EventArgs e)
        {
        }

        private void SetTableIndexPositionData(int iRow, int iColum)
        {
            m_TablePosition.Row = iRow;
            m_TablePosition.Colum = iColum;
        }

        /// <summary>
        /// Records the point for the next AppearEditWindow hit test.
        /// </summary>
        public void SetMousePoint(object sender, MouseEventArgs e)
        {
            m_MousePos.X = e.X;
            m_MousePos.Y = e.Y;
        }

        /// <summary>
        /// Label-edit handler shared by both lists. It hit-tests the stored mouse point to find the
        /// clicked row and cell, then walks the rows to find the row index i whose subitem is that
        /// cell. It closes any open editor and opens the editor that fits the column.
        /// </summary>
        public void AppearEditWindow(object sender, LabelEditEventArgs e)
        {
            m_listViewTnr = (ListView)sender;
            ListViewItem lviItem = m_listViewTnr.GetItemAt(m_MousePos.X, m_MousePos.Y);
            if (lviItem == null) return ;

            ListViewItem.ListViewSubItem lvsItem = lviItem.GetSubItemAt(m_MousePos.X, m_MousePos.Y);
            if (lvsItem == null) return ;

            for(int i = 0; i < m_listViewTnr.Items.Count; i++)
            {
                // This compares against subitem 0 of the clicked row, the "Preset" number column. A
                // click there only closes any open editor and does not start a new one.
                if(lvsItem.Equals(lviItem.SubItems[(int)ParamFM.Name + 0]))
                {
                    DestroyAllEditWindow(true);
                    break;
                }
                // m_TablePosition still holds the previous cell when DestroyAllEditWindow runs
                // below, because it is only updated after that call.
                m_LVITM = lviItem;
                m_LVSBITM = lvsItem;

                DestroyAllEditWindow(true);

                // The band is marked as changed as soon as an editor opens, even if the value is
                // left as it was.
                if (m_listViewTnr == m_listViewFM) FMParamUpdated(true);
                else AMParamUpdated(true);


                // Subitem 1 is Name in both lists.
                if (lvsItem.Equals(m_listViewTnr.Items[i].SubItems[(int)ParamFM.Name + 1]))
                {
                    SetTableIndexPositionData(i, (int)ParamFM.Name);
                    AppearNameEdit();
                    break;
                }
                else if (lvsItem.Equals(m_listViewTnr.Items[i].SubItems[(int)ParamFM.Frequency + 1]))
                {
                    SetTableIndexPositionData(i, (int)ParamFM.Frequency);
                    AppearFreqEdit();
                    break;
                }
                else if (lvsItem.Equals(m_listViewTnr.Items[i].SubItems[(int)ParamFM.FMMode + 1]))
                {
                    SetTableIndexPositionData(i, (int)ParamFM.FMMode);
                    if (m_listViewTnr == m_listViewFM)
                    { 
                        AppearModeEdit();
                        break;
                    }
                    
                    else AppearSoundFieldEdit();
                    break;
                }
                else if ((m_listViewTnr == m_listViewFM) && lvsItem.Equals(m_listViewTnr.Items[i].SubItems[(int)ParamFM.SoundField + 1]))
                {
                    SetTableIndexPositionData(i, (int)ParamFM.SoundField);
                    AppearSoundFieldEdit();
                    break;
                }
            }
        }            

        /// <summary>
        /// For a preset flagged as default, the box starts empty instead of showing the generated
        /// "FM  n"/"AM  n" text.
        /// </summary>
        private void AppearNameEdit()
        {
            if (m_TextBoxName == null)
            {
                string data;

                bool bIsDefault = (m_listViewTnr == m_listViewFM) ? m_bIsFMNameDefault[m_TablePosition.Row] : m_bIsAMNameDefault[m_TablePosition.Row]; 

                if (bIsDefault)
                {
                    data = null;
                }
                else
                {
                    data = m_LVSBITM.Text;
                }
                m_TextBoxName = new TextBoxEdit(m_listViewTnr, m_LVSBITM, data, 8, false);
                m_TextBoxName.LostFocus += new EventHandler(m_TextBoxName_LostFocus);
                m_TextBoxName.TextChanged += new EventHandler(m_TextBoxName_TextChanged);
            }
        }

        /// <summary>
        /// True while the TextChanged handler runs. DestroyAllEditWindow returns at once while it
        /// is set, so close requests that arrive during the handler are ignored. One example is
        /// focus moving to the message box.
        /// </summary>
        bool bInTextChanged = false;
        void m_TextBoxName_TextChanged(object sender, EventArgs e)
        {
            bInTextChanged = true;
            string strNewText = ((TextBox)sender).Text;
            // The '^' is removed. Setting Text raises TextChanged again. That inner call finds no
            // '^' and clears the flag before the outer call does the same.
            if (strNewText.Contains("^"))
            {
                MessageBox.Show(Resources.CantContain, "Tuner Settings");
                ((TextBox)sender).Text = strNewText.Replace("^", "");
            }

            bInTextChanged = false;
        }

        /// <summary>
        /// Losing focus commits the typed name.
        /// </summary>
        void m_TextBoxName_LostFocus(object sender, EventArgs e)
        {
            DestroyAllEditWindow(true);
        }

        /// <summary>
        /// The starting value comes from the cell text with its three-character unit removed. For
        /// example, "89.10MHz" becomes 89.10. FM uses 87.5 to 108 MHz in steps of step/1000 MHz, so
        /// step 50 gives 0.05. AM uses 10 or 9 kHz steps with limits from ModelInfo.
        /// </summary>
        private void AppearFreqEdit()
        {
            if (m_UpDownFreq == null)
            {                
                int iDecimalPlace;
                decimal dValueNow = decimal.Parse(m_LVSBITM.Text.Remove(m_LVSBITM.Text.Length - 3));
                decimal dIncrement;
                decimal dMinimum;
                decimal dMaximum;
                if (m_listViewTnr == m_listViewFM)
                {
                    int sy  = ModelInfo.GetTunerFMStep();
                    iDecimalPlace = 2;
                    dIncrement = (decimal)ModelInfo.GetTunerFMStep()/1000;
                    dMinimum = (decimal)87.5 ;
                    dMaximum = (decimal)108;
                }
                else
                {
                    iDecimalPlace = 0;
                    dIncrement = m_bFreqStep10K ? 10: 9;
					int iMinimum, iMaximum;
					int iAMFreqStepIndex = m_bFreqStep10K? (int)AMFreqStepIndex.Step10K:(int)AMFreqStepIndex.Step9K;
					bool b = ModelInfo.GetTunerAMStep(out iMinimum, out iMaximum, iAMFreqStepIndex);
					if(!b)
					{
					    // If ModelInfo has no AM limits for this step, no editor is made and
					    // m_UpDownFreq stays null, so nothing needs closing later.
					    return;//error process
					}
                    dMinimum = iMinimum;
                    dMaximum = iMaximum;

                }
                
                m_UpDownFreq = new UpDownEdit(m_listViewTnr, m_LVSBITM, dValueNow, iDecimalPlace, dIncrement, dMinimum, dMaximum, false);

                m_UpDownFreq.LostFocus += new EventHandler(m_UpDownFreq_LostFocus);
            }
        }

        /// <summary>
        /// Losing focus commits the spun value.
        /// </summary>
        void m_UpDownFreq_LostFocus(object sender, EventArgs e)
        {
            DestroyAllEditWindow(true);
        }

        private void AppearModeEdit()
        {
            if (m_PullDownMode == null)
            {
                // These strings must match the keys of SetFMModeDlna, because the commit maps the
                // chosen text back to a code.
                string[] strModeList = new string[]{"STEREO" , "MONO"};

                m_PullDownMode = new PullDownEdit(m_listViewTnr, m_LVSBITM, strModeList);
                m_PullDownMode.Choiced += new EventHandler(m_PullDown_Choiced);
                m_PullDownMode.LostFocus += new EventHandler(m_PullDownMode_LostFocus);
            }
        }

        /// <summary>
        /// Losing focus drops the choice. Only the Choiced event commits it.
        /// </summary>
        void m_PullDownMode_LostFocus(object sender, EventArgs e)
        {
            DestroyAllEditWindow(false);
        }

        /// <summary>
        /// Shared by both pull-downs. A choice closes and commits whichever editor is open.
        /// </summary>
        void m_PullDown_Choiced(object sender, EventArgs e)
        {
            DestroyAllEditWindow(true);
        }

        /// <summary>
        /// The sound field choices depend on the model flags. With HD-D.C.S. enabled, it replaces
        /// the three Cinema Studio entries and V.Multi Dimension. With Hall enabled, it replaces
        /// the two D.Concert Hall entries. Each entry must match a SetSFDlna key exactly.
        /// </summary>
        private void AppearSoundFieldEdit()
        {
            if (m_PullDownSoundField == null)
            {
                System.Collections.ArrayList arraylist = new System.Collections.ArrayList();
                arraylist.Add("2ch Stereo");
                arraylist.Add("2ch Analog Direct");
                arraylist.Add("A.F.D. Auto");
                arraylist.Add("Enhanced Surround");
                arraylist.Add("Multi Stereo");
                if(ModelInfo.IsSoundFieldHDDCSEnabled())
                {
                    arraylist.Add("HD-D.C.S.");
                }
                else
                {
                    arraylist.Add("Cinema Studio EX A");
                    arraylist.Add("Cinema Studio EX B");
                    arraylist.Add("Cinema Studio EX C");
                    arraylist.Add("V.Multi Dimension");
                }
                if(ModelInfo.IsSoundFieldHallEnabled())
                {
                    arraylist.Add("Hall");
                }
                else
                {
                    arraylist.Add("D.Concert Hall A");
                    arraylist.Add("D.Concert Hall B");
                }
                arraylist.Add("Jazz Club");
                arraylist.Add("Live Concert");
                arraylist.Add("Stadium");
                arraylist.Add("Sports");
                arraylist.Add("Portable Audio");
                string[] strSFList = new string[arraylist.Count];
                arraylist.CopyTo(strSFList);
                m_PullDownSoundField = new PullDownEdit(m_listViewTnr, m_LVSBITM, strSFList);
                m_PullDownSoundField.Choiced += new EventHandler(m_PullDown_Choiced);
                m_PullDownSoundField.LostFocus += new EventHandler(m_PullDownSoundField_LostFocus);
            }
        }

        /// <summary>
        /// Losing focus drops the sound field choice, as with the mode pull-down.
        /// </summary>
        void m_PullDownSoundField_LostFocus(object sender, EventArgs e)
        {
            DestroyAllEditWindow(false);
        }

        /// <summary>
        /// Closes the first open editor in the order name, mode, frequency, sound field, and
        /// returns. At most one closes per call. bUpdateValue decides whether the mode, frequency
        /// and sound field values are committed. The name editor always commits.
        /// </summary>
        public void DestroyAllEditWindow(bool bUpdateValue)
        {
            if (bInTextChanged)
            {
                return;
            }
            if (m_TextBoxName != null)
            {
                string data = m_TextBoxName.GetString();
                #region use 
                string set;
                string showInTable;
                if (m_listViewTnr == m_listViewFM)
                {
                    // A blank or whitespace-only name is stored as eight spaces and flagged
                    // default, and the table shows "FM  n". Any other name is right-padded to
                    // eight characters, so "ABC" is stored and shown as "ABC" plus five spaces.
                    // Longer text is not cut here.
                    if (data.Trim().Length == 0)
                    {
                        set = "        ";
                        showInTable = m_strDefaultFMName[m_TablePosition.Row];
                        m_bIsFMNameDefault[m_TablePosition.Row] = true;
                    }
                    else
                    {
                        while (data.Length < 8)
                        {
                            data += " ";
                        }
                        set = data;
                        showInTable = data;
                        m_bIsFMNameDefault[m_TablePosition.Row] = false;
                    }

                    // UpdateData sets the cell's update flag. Colum here is the Name column, 0.
                    m_FMListData[m_TablePosition.Row, m_TablePosition.Colum].UpdateData(set);
                    m_ItemFM[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = showInTable;
                }
                else
                {
                    if (data.Trim().Length == 0)
                    {
                        set = "        ";
                        showInTable = m_strDefaultAMName[m_TablePosition.Row];
                        m_bIsAMNameDefault[m_TablePosition.Row] = true;
                    }
                    else
                    {
                        while (data.Length < 8)
                        {
                            data += " ";
                        }
                        set = data;
                        showInTable = data;
                        m_bIsAMNameDefault[m_TablePosition.Row] = false;
                    }

                    m_AMListData[m_TablePosition.Row, m_TablePosition.Colum].UpdateData(set);
                    m_ItemAM[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = showInTable;
                }
                #endregion

                // Setting the field to null after Destroy lets the next AppearNameEdit create a
                // new editor.
                m_TextBoxName.Destroy();
                m_TextBoxName = null;
                return;

            }

            if (m_PullDownMode != null)
            {
                if (m_listViewTnr == m_listViewFM)
                {
                    if (bUpdateValue)
                    {
                        // The chosen text is turned into a code and back, so the cell shows the
                        // canonical mode string.
                        m_FMListData[m_TablePosition.Row, m_TablePosition.Colum].SetFMModeDlna(m_PullDownMode.GetString());
                        m_ItemFM[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = m_FMListData[m_TablePosition.Row, m_TablePosition.Colum].ToFMModeString();
                    }
                }
                m_PullDownMode.Destroy();
                m_PullDownMode = null;
                return;
            }

            if (m_UpDownFreq != null)
            {
                if (bUpdateValue)
                {
                    if (m_listViewTnr == m_listViewFM)
                    {
                        // The value goes to an index and back to text at the same step. For
                        // example, 89.12 with step 50 gives (1.62*1000)/50 = 32.4, truncated to
                        // 32, which shows as "89.10MHz".
                        m_FMListData[m_TablePosition.Row, m_TablePosition.Colum].SetFMFreqDlna(m_UpDownFreq.GetValue(), ModelInfo.GetTunerFMStep());
                        m_ItemFM[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = m_FMListData[m_TablePosition.Row, m_TablePosition.Colum].ToFMFreqString(ModelInfo.GetTunerFMStep());
                    }
                    else
                    {
                        if (m_bFreqStep10K)
                        {
                            // At 10 kHz, 1005 gives (1005-530)/10 = 47 after truncation, and the
                            // cell is redrawn as "1000kHz".
                            m_AMListData[m_TablePosition.Row, m_TablePosition.Colum].SetAM10KFreqDlna(m_UpDownFreq.GetValue());
                            m_ItemAM[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = m_AMListData[m_TablePosition.Row, m_TablePosition.Colum].ToAM10KFreqString();
                        }
                        else
                        {
                            m_AMListData[m_TablePosition.Row, m_TablePosition.Colum].SetAM9KFreqDlna(m_UpDownFreq.GetValue());
                            m_ItemAM[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = m_AMListData[m_TablePosition.Row, m_TablePosition.Colum].ToAM9KFreqString();
                        }
                    }
                }
                m_UpDownFreq.Destroy();
                m_UpDownFreq = null;
                return;
            }

            if (m_PullDownSoundField != null)
            {
                if (bUpdateValue)
                {
                    if (m_listViewTnr == m_listViewFM)
                    {
                        m_FMListData[m_TablePosition.Row, m_TablePosition.Colum].SetSFDlna(m_PullDownSoundField.GetString());
                        m_ItemFM[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = m_FMListData[m_TablePosition.Row, m_TablePosition.Colum].ToSFString();
                    }
                    else
                    {
                        m_AMListData[m_TablePosition.Row, m_TablePosition.Colum].SetSFDlna(m_PullDownSoundField.GetString());
                        m_ItemAM[m_TablePosition.Row].SubItems[m_TablePosition.Colum + 1].Text = m_AMListData[m_TablePosition.Row, m_TablePosition.Colum].ToSFString();
                    }
                }
                m_PullDownSoundField.Destroy();
                m_PullDownSoundField = null;
                return;
            }
        }

        /// <summary>
        /// Handles the AM step radio buttons and reads the sender's Checked state as the 10 kHz
        /// choice. After the user confirms, every AM preset is reset to defaults and both tables
        /// are redrawn, because stored indices mean different frequencies under the other step.
        /// </summary>
        public void SetAMFreqStep(object sender, System.EventArgs e)
        {
            if (m_bFreqStepChanged)
            {
                AMParamUpdated(true);
                if (MessageBox.Show(Resources.ChangeFreq, "Tuner Settings - AM", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    m_bFreqStepChanged = true;
                    m_bFreqStep10K = ((RadioButton)sender).Checked;
                    SetDafaultData();
                    DisplayData();
                }
                else
                {
                    // Re-checking the previous button below raises this handler again. With the
                    // flag false, that nested call skips the prompt.
                    m_bFreqStepChanged = false;
                    if (m_bFreqStep10K)
                    {
                        m_radioButtonTnrAM10.Checked = true;
                        m_radioButtonTnrAM10.Focus();
                    }
                    else
                    {
                        m_radioButtonTnrAM9.Checked = true;
                        m_radioButtonTnrAM9.Focus();
                    }
                }
            }
            // The flag is always left true, so the next user-made change prompts again.
            m_bFreqStepChanged = true;

        }

        /// <summary>
        /// Resets AM presets only. Index 0 is 530 kHz at 10 kHz or 531 kHz at 9 kHz, and code 2 is
        /// "A.F.D. Auto". The name becomes "" with the default flag set, so "AM  n" is shown.
        /// SetDataNoFlag leaves the update flags unchanged.
        /// </summary>
        private void SetDafaultData()
        {
            
            for(int i = 0; i < m_iAMChCount; i++)
            {
                m_AMListData[i, 0].SetDataNoFlag("");
                m_AMListData[i, 1].SetDataNoFlag(0x00000000);
                m_AMListData[i, 2].SetDataNoFlag(0x00000002);
                m_bIsAMNameDefault[i] = true;
            }
        }
    }
}
