/*
 * Holds the surround settings (enhanced surround mode, three cinema levels and an HD DCS level) as
 * integer codes and moves them between an IPSTRSettings interface and a set of WinForms controls.
 * Init must run first, because it stores the interface and the controls that every other method
 * uses, and it picks one of two layouts. GetDataFromIF fills the code buffers from the interface,
 * and DisplayData turns the codes into combo box text. The change handlers parse combo text back
 * into codes, and SetDataToIF writes the codes back through the same shared transfer struct.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belbenor
{
    /// <summary>
    /// Each setting sits in an iData_Update buffer. Text-to-code and code-to-text conversion
    /// happens inside those buffers, so this class only routes values between the controls and the
    /// interface.
    /// </summary>
    internal class Surround
    {
        //----------------------------------------------------------------------
        //  Private Variables
        //----------------------------------------------------------------------

        //*** Form Control ***
        private ComboBox		m_comboBoxSurrAFDEnhSurMode;
        private GroupBox		m_groupSurroundMovie;
        private Label				m_labelSurCinemaA;
        private Label				m_labelSurCinemaB;
        private Label				m_labelSurCinemaC;
        private Label				m_labelSurHDDCS;
        private ComboBox		m_comboBoxSurrChinemaA;
        private ComboBox		m_comboBoxSurrChinemaB;
        private ComboBox		m_comboBoxSurrChinemaC;
        private ComboBox		m_comboBoxSurHDDCS;

        /// <summary>
        /// Nothing in this class changes this flag on its own. It starts false and changes only
        /// when a caller uses ParamUpdated; IsParamUpdated reads it back.
        /// </summary>
        private bool				m_bUpdateParam = false;

        //*** Param Up Date Check Buffer ***
        private struct iData_Update
        {
            /// <summary>
            /// A struct field starts at 0, so a buffer that has never been filled shows as
            /// "Dynamic" or "PLII/PLIIx".
            /// </summary>
            private int m_iData;

            /// <summary>
            /// Returns true only when the stored code actually changes. For example, if the buffer
            /// holds 20, SetData(20) returns false and leaves it alone, while SetData(16) stores 16
            /// and returns true.
            /// </summary>
            public bool SetData(int iNewData)
            {
                if (m_iData != iNewData)
                {
                    m_iData = iNewData;
                    return true;
                }
                return false;
            }

            public int GetData()
            {
                return m_iData;
            }

            /// <summary>
            /// Codes 0 to 2 are named level profiles. The percentage codes are one fifth of their
            /// percent, so 16 becomes "80%". Any code not listed shows as "NG".
            /// </summary>
            public string ToLevelString()
            {
                string strTmpData = "NG";
                switch (m_iData)
                {
                    case 0:
                        strTmpData = "Dynamic";
                        break;
                    case 1:
                        strTmpData = "Theater";
                        break;
                    case 2:
                        strTmpData = "Studio";
                        break;
                    case 10:
                        strTmpData = "50%";
                        break;
                    case 16:
                        strTmpData = "80%";
                        break;
                    case 20:
                        strTmpData = "100%";
                        break;
                    case 30:
                        strTmpData = "150%";
                        break;
                }
                return strTmpData;
            }

            /// <summary>
            /// This reverses ToLevelString. Text that matches no case, including "NG" or an empty
            /// string, leaves iTmpData at 0, so it stores the "Dynamic" code. The return value is
            /// SetData's change flag.
            /// </summary>
            public bool SetLevelDlna(string strData)
            {
                int iTmpData = 0;
                switch (strData)
                {
                    case "Dynamic":
                        iTmpData = 0;
                        break;
                    case "Theater":
                        iTmpData = 1;
                        break;
                    case "Studio":
                        iTmpData = 2;
                        break;
                    case "50%":
                        iTmpData = 10;
                        break;
                    case "80%":
                        iTmpData = 16;
                        break;
                    case "100%":
                        iTmpData = 20;
                        break;
                    case "150%":
                        iTmpData = 30;
                        break;
                }
                return SetData(iTmpData);
            }

            /// <summary>
            /// Only codes 0 to 3 have names; any other code comes back as "NG".
            /// </summary>
            public string ToModeString()
            {
                string strTmpData = "NG";
                switch (m_iData)
                {
                    case 0:
                        strTmpData = "PLII/PLIIx";
                        break;
                    case 1:
                        strTmpData = "Neo:6 Cinema";
                        break;
                    case 2:
                        strTmpData = "Neo:6 Music";
                        break;
                    case 3:
                        strTmpData = "Neural-THX";
                        break;
                }
                return strTmpData;
            }

            /// <summary>
            /// As with levels, text that is not recognised falls through to code 0, which is
            /// "PLII/PLIIx".
            /// </summary>
            public bool SetModeDlna(string strData)
            {
                int iTmpData = 0;
                switch (strData)
                {
                    case "PLII/PLIIx":
                        iTmpData = 0;
                        break;
                    case "Neo:6 Cinema":
                        iTmpData = 1;
                        break;
                    case "Neo:6 Music":
                        iTmpData = 2;
                        break;
                    case "Neural-THX":
                        iTmpData = 3;
                        break;
                }
                return SetData(iTmpData);
            }
        }

        iData_Update m_Enhanced_Surr_Mode = new iData_Update();
        /// <summary>
        /// Index 0, 1 and 2 hold cinema levels A, B and C, in that order. Struct elements are
        /// already zeroed, so no element needs its own new.
        /// </summary>
        iData_Update[] m_CinemaEX_Level = new iData_Update[3];
        iData_Update m_HD_DCS = new iData_Update();

        //*** IPSTR Communication -> Class ***
        IPSTRDataIFLib.IPSTRSettings				m_iStrDataIF;
        /// <summary>
        /// One transfer struct is shared by GetDataFromIF and SetDataToIF. SetDataToIF assigns only
        /// five of its fields before sending it, so any other fields keep what the last successful
        /// read left there.
        /// </summary>
        IPSTRDataIFLib.SURROUND_SETTINGS			m_pSurround = new IPSTRDataIFLib.SURROUND_SETTINGS();


        //***********************************************************************************************************************************
        //	Public Function
        //***********************************************************************************************************************************
        public void Init(strctSurroundControl SurrCtl)
        {
            // Every later method uses these references, so calling any of them before Init fails
            // on a null field.
            m_iStrDataIF = SurrCtl.iStrDataIF;

            //*** Form Control ***
            m_comboBoxSurrAFDEnhSurMode = SurrCtl.comboBoxSurrAFDEnhSurMode;
            m_groupSurroundMovie = SurrCtl.groupSurroundMovie;
            m_labelSurCinemaA = SurrCtl.labelSurCinemaA;
            m_labelSurCinemaB = SurrCtl.labelSurCinemaB;
            m_labelSurCinemaC = SurrCtl.labelSurCinemaC;
            m_labelSurHDDCS = SurrCtl.labelSurHDDCS;
            m_comboBoxSurrChinemaA = SurrCtl.comboBoxSurrChinemaA;
            m_comboBoxSurrChinemaB = SurrCtl.comboBoxSurrChinemaB;
            m_comboBoxSurrChinemaC = SurrCtl.comboBoxSurrChinemaC;
            m_comboBoxSurHDDCS = SurrCtl.comboBoxSurHDDCS;

            //*** View Count - Up Date ***
            if (ModelInfo.IsSoundFieldHDDCSEnabled())
            {
                //* CinemaAB - OFF *
                m_labelSurCinemaA.Visible = false;
                m_labelSurCinemaB.Visible = false;
                m_labelSurCinemaC.Visible = false;

                m_labelSurHDDCS.Visible = true;
                m_comboBoxSurrChinemaA.Visible = false;
                m_comboBoxSurrChinemaB.Visible = false;
                m_comboBoxSurrChinemaC.Visible = false;

                m_comboBoxSurHDDCS.Visible = true;

                //* GroupBox Resize & Control Move *
                Point tmpLabelPoint = m_labelSurHDDCS.Location;
                Point labelPoint = new Point(tmpLabelPoint.X, 32);
                Point comboPoint = new Point(m_comboBoxSurHDDCS.Location.X, 29);
                m_labelSurHDDCS.Location = labelPoint;
                m_comboBoxSurHDDCS.Location = comboPoint;

                m_groupSurroundMovie.Height = 72;
            }
            else
            {
                //* CinemaAB - ON *
                m_labelSurCinemaA.Visible = true;
                m_labelSurCinemaB.Visible = true;
                m_labelSurCinemaC.Visible = true;

                // This branch sets visibility and height only. It never moves the HD DCS controls
                // back, so their design-time positions stay as they were.
                m_labelSurHDDCS.Visible = false;
                m_comboBoxSurrChinemaA.Visible = true;
                m_comboBoxSurrChinemaB.Visible = true;
                m_comboBoxSurrChinemaC.Visible = true;

                m_comboBoxSurHDDCS.Visible = false;

                m_groupSurroundMovie.Height = 135;
            }
            return;
        }

        public void ParamUpdated(bool bflag)
        {
            m_bUpdateParam = bflag;
        }

        public bool IsParamUpdated()
        {
            return m_bUpdateParam;
        }

        public void DisplayData()
        {
            // All five combos get text, whichever layout Init chose, so the hidden controls are
            // kept in step too.
            m_comboBoxSurrAFDEnhSurMode.Text = m_Enhanced_Surr_Mode.ToModeString();
            m_comboBoxSurrChinemaA.Text = m_CinemaEX_Level[0].ToLevelString();
            m_comboBoxSurrChinemaB.Text = m_CinemaEX_Level[1].ToLevelString();
            m_comboBoxSurrChinemaC.Text = m_CinemaEX_Level[2].ToLevelString();
            m_comboBoxSurHDDCS.Text = m_HD_DCS.ToLevelString();
            return;
        }

        /// <summary>
        /// The iFromIPSTR argument is passed straight to the interface. If that call throws, the
        /// method returns false before any buffer is touched, so the old codes survive.
        /// </summary>
        public bool GetDataFromIF(int iFromIPSTR)
        {
            try
            {
                m_iStrDataIF.GetSurroundSettings(out m_pSurround, iFromIPSTR);
            }
            catch
            {
                return false;
            }

            // The change flags from SetData are discarded here. Every field is copied, whether or
            // not it changed.
            m_Enhanced_Surr_Mode.SetData(m_pSurround.m_nEnhanced_Surround_Mode);
            m_CinemaEX_Level[0].SetData(m_pSurround.m_nCinemaStudioEXA_Level);
            m_CinemaEX_Level[1].SetData(m_pSurround.m_nCinemaStudioEXB_Level);
            m_CinemaEX_Level[2].SetData(m_pSurround.m_nCinemaStudioEXC_Level);
            m_HD_DCS.SetData(m_pSurround.m_nHD_DCS);

            return true;
        }

        /// <summary>
        /// The buffers are copied into the shared struct first and then sent. If the put throws,
        /// the struct has already been overwritten, but the method still reports false.
        /// </summary>
        public bool SetDataToIF(int iToIPSTR)
        {
            try
            {
                m_pSurround.m_nEnhanced_Surround_Mode = m_Enhanced_Surr_Mode.GetData();
                m_pSurround.m_nCinemaStudioEXA_Level = m_CinemaEX_Level[0].GetData();
                m_pSurround.m_nCinemaStudioEXB_Level = m_CinemaEX_Level[1].GetData();
                m_pSurround.m_nCinemaStudioEXC_Level = m_CinemaEX_Level[2].GetData();
                m_pSurround.m_nHD_DCS = m_HD_DCS.GetData();
                m_iStrDataIF.PutSurroundSettings(ref m_pSurround, iToIPSTR);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /**********************************************/
        /*              DLNA Data Change              */
        /**********************************************/
        public void SetSurrEnhSurModeCompToDlnaData(string str)
        {
            m_Enhanced_Surr_Mode.SetModeDlna(str);
            return;
        }

        /// <summary>
        /// The sender must be a ComboBox, otherwise the cast throws. Handlers A, B and C write to
        /// array slots 0, 1 and 2, and each uses SetLevelDlna's parsing, including its fallback to
        /// code 0.
        /// </summary>
        public void ChinemaA_Changed(object sender, EventArgs e)
        {
            m_CinemaEX_Level[0].SetLevelDlna(((ComboBox)(sender)).Text);
            return;
        }

        public void ChinemaB_Changed(object sender, EventArgs e)
        {
            m_CinemaEX_Level[1].SetLevelDlna(((ComboBox)(sender)).Text);
            return;
        }

        public void ChinemaC_Changed(object sender, EventArgs e)
        {
            m_CinemaEX_Level[2].SetLevelDlna(((ComboBox)(sender)).Text);
            return;
        }

        /// <summary>
        /// HD DCS uses the same level table as the cinema combos, so it accepts the same strings.
        /// </summary>
        public void HDDCS_Changed(object sender, EventArgs e)
        {
            m_HD_DCS.SetLevelDlna(((ComboBox)(sender)).Text);
            return;
        }
    }
}
