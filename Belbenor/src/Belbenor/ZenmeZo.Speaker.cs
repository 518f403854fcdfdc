/*
 * Backs a speaker-settings page. For each of three seating positions it keeps the level, distance
 * and size of every speaker, plus per-position and shared options, all as small integer codes. It
 * reads and writes those codes through the IPSTRSettings interface and shows them in a list view
 * and combo boxes that Init receives. Each value lives in a SpeakerData struct that converts
 * between its code and the text shown or chosen in the UI. A label-edit request on a cell opens an
 * in-place up/down or pull-down editor, and DestroyAllEditWindow commits its value into the code
 * table and redraws. Most methods act on the position in m_TablePosition.TabIndex, so SetTabIndex
 * must run before another position is edited, and the distance setters rely on the distance text
 * having been shown first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace Belbenor
{
    /// <summary>
    /// Holds no controls or data source until Init has run; every other public method assumes Init
    /// was called. The public methods taking a sender and event arguments have WinForms
    /// event-handler signatures.
    /// </summary>
    class Speaker
    {
        #region Data types

        /// <summary>
        /// One setting held as an integer code in m_iData. The To...String methods turn the code
        /// into UI text and the Set...Dlna methods turn UI text back into the code. Being a struct,
        /// it changes in place only when reached through a field or an array element, which is how
        /// every call in this class reaches it. The text-keyed setters store code 0 for an
        /// unrecognised string, and the code-to-text methods return an empty string for an
        /// unrecognised code.
        /// </summary>
        private struct SpeakerData
        {
            /// <summary>
            /// The raw code. Its meaning depends on the setting: half-dB steps for level, 10000 per
            /// metre for distance, and a list index for the others.
            /// </summary>
            int m_iData;
            /// <summary>
            /// Last distance shown in feet, stored as feet plus inches/100 (9 ft 10 in is 9.10), so
            /// the fraction counts inches, not parts of a foot. SetDistanceFeetDlna measures its
            /// change from this value.
            /// </summary>
            decimal m_decOldInch;
            /// <summary>
            /// Last distance shown in metres, stored as metres plus centimetres/100 (3 m 25 cm is
            /// 3.25). SetDistanceMeterDlna measures its change from this value.
            /// </summary>
            decimal m_decOldMeter;

            /// <summary>
            /// Returns true only when the code actually changes, so a caller can tell a real edit
            /// from a repeat of the same value. Several callers ignore the result.
            /// </summary>
            public bool SetData(int iNewData)
            {
                if (this.m_iData != iNewData)
                {
                    this.m_iData = iNewData;
                    return true;
                }
                return false;
            }

            public int GetData()
            {
                return this.m_iData;
            }

            public bool SetLevelData(string strData)
            {
                // Stores the dB text in half-dB steps. The cast truncates toward zero, so "-3.5"
                // gives -7 and "2.7" gives 5 (2.5 dB). The text must be a bare number without the
                // "dB" suffix, or double.Parse throws.
                int iData = (int)(double.Parse(strData) / 0.5);
                return this.SetData(iData);
            }

            public string ToLevelString()
            {
                // Inverse of SetLevelData: code -7 becomes "-3.5dB" and code 0 becomes "0dB".
                return ((double)this.m_iData * 0.5).ToString() + "dB";
            }

            public string ToInpedanceString()
            {
                string str = "";
                switch (this.m_iData)
                {
                    case 0: str = "4ohm"; break;
                    case 1: str = "8ohm"; break;
                }
                return str;
            }

            /// <summary>
            /// Any string other than "4ohm" or "8ohm" also stores code 0, the 4 ohm value.
            /// </summary>
            public bool SetInpedanceDlna(string strData)
            {
                int iData = 0;
                switch (strData)
                {
                    case "4ohm": iData = 0; break;
                    case "8ohm": iData = 1; break;
                }
                return this.SetData(iData);
            }

            /// <summary>
            /// Codes 0..15 follow the SpPat order. An unknown code gives an empty string, which
            /// matches no case in SetSpkCenterDownMix or SetSpkSurBackAssign, so both of those
            /// combos end up disabled.
            /// </summary>
            public string ToSpkPatternString()
            {
                string str = "";
                switch (this.m_iData)
                {
                    case 0: str = "2/0"; break;//Speaker2_0ch
                    case 1: str = "2/0.1"; break;//Speaker2_01ch
                    case 2: str = "3/0"; break;//Speaker3_0ch
                    case 3: str = "3/0.1"; break;//Speaker3_01ch
                    case 4: str = "2/2"; break;//Speaker2_2ch
                    case 5: str = "2/2.1"; break;//Speaker2_21ch
                    case 6: str = "2/3"; break;//Speaker2_3ch
                    case 7: str = "2/3.1"; break;//Speaker2_31ch
                    case 8: str = "3/2"; break;//Speaker3_2ch
                    case 9: str = "3/2.1"; break;//Speaker3_21ch
                    case 10: str = "2/4"; break;//Speaker2_4ch
                    case 11: str = "2/4.1"; break;//Speaker2_41ch
                    case 12: str = "3/3"; break;//Speaker3_3ch
                    case 13: str = "3/3.1"; break;//Speaker3_31ch
                    case 14: str = "3/4"; break;//Speaker3_4ch
                    case 15: str = "3/4.1"; break;//Speaker3_41ch
                }
                return str;
            }

            /// <summary>
            /// Unknown text falls back to code 0 (2/0) instead of leaving the pattern unchanged.
            /// </summary>
            public bool SetSpkPatternDlna(string strInData)
            {
                int iData = 0;
                switch (strInData)
                {
                    case "2/0": iData = (int)SpPat.Speaker2_0ch; break;
                    case "2/0.1": iData = (int)SpPat.Speaker2_01ch; break;
                    case "3/0": iData = (int)SpPat.Speaker3_0ch; break;
                    case "3/0.1": iData = (int)SpPat.Speaker3_01ch; break;
                    case "2/2": iData = (int)SpPat.Speaker2_2ch; break;
                    case "2/2.1": iData = (int)SpPat.Speaker2_21ch; break;
                    case "2/3": iData = (int)SpPat.Speaker2_3ch; break;
                    case "2/3.1": iData = (int)SpPat.Speaker2_31ch; break;
                    case "3/2": iData = (int)SpPat.Speaker3_2ch; break;
                    case "3/2.1": iData = (int)SpPat.Speaker3_21ch; break;
                    case "2/4": iData = (int)SpPat.Speaker2_4ch; break;
                    case "2/4.1": iData = (int)SpPat.Speaker2_41ch; break;
                    case "3/3": iData = (int)SpPat.Speaker3_3ch; break;
                    case "3/3.1": iData = (int)SpPat.Speaker3_31ch; break;
                    case "3/4": iData = (int)SpPat.Speaker3_4ch; break;
                    case "3/4.1": iData = (int)SpPat.Speaker3_41ch; break;
                }

                return this.SetData(iData);
            }

            /// <summary>
            /// Codes 0 to 2. CheckAndChangeSurrBackSpeakerPattern and SetSpkSurBackAssign test
            /// against the "OFF" text produced here.
            /// </summary>
            public string ToSurBkAsgnString()
            {
                string str = "";
                switch (this.m_iData)
                {
                    case 0: str = "OFF"; break;
                    case 1: str = "Bi-AMP"; break;
                    case 2: str = "ZONE2"; break;
                }
                return str;
            }

            public bool SetSurBkAsgnDlna(string strInData)
            {
                int iData = 0;
                switch (strInData)
                {
                    case "OFF": iData = 0; break;
                    case "Bi-AMP": iData = 1; break;
                    case "ZONE2": iData = 2; break;
                }
                return this.SetData(iData);
            }

            /// <summary>
            /// Code 0 is metres and 1 is feet. DisplayData uses the same code as the unit combo's
            /// SelectedIndex.
            /// </summary>
            public string ToDistUnitString()
            {
                string str = "";
                switch (this.m_iData)
                {
                    case 0: str = "meter"; break;
                    case 1: str = "feet"; break;
                }
                return str;
            }

            public bool SetDistUnitDlna(string strInData)
            {
                int iData = 0;
                switch (strInData)
                {
                    case "meter": iData = 0; break;
                    case "feet": iData = 1; break;
                }
                return this.SetData(iData);
            }

            /// <summary>
            /// Clamps a distance read from the interface to 10000..100000, which is 1 m to 10 m on
            /// the scale used by ToDistanceMeterString. A value of 0, a negative value or any other
            /// outside value is pulled to the nearer limit before it is stored.
            /// </summary>
            public bool SetDistanceFormIF(int iIFData)
            {
                if (iIFData > 100000)
                {
                    iIFData = 100000;
                }
                if (iIFData < 10000)
                {
                    iIFData = 10000;
                }

                return this.SetData(iIFData);
            }

            /// <summary>
            /// Splits the code into whole metres and whole centimetres and drops anything under a
            /// centimetre. For example, 32567 gives 3 m and 25 cm, shown as "3m25cm". The method
            /// also caches 3.25, so calling it is what prepares SetDistanceMeterDlna.
            /// </summary>
            public string ToDistanceMeterString()
            {
                int iMeter = (this.m_iData) / 10000;
                int iCM = (this.m_iData % 10000) / 100;

                // The cache holds the truncated displayed value, not the exact code, so a later
                // edit is measured from what the user saw.
                this.m_decOldMeter = (decimal)iMeter + (decimal)iCM / 100;
                
                return iMeter.ToString() + "m" + iCM.ToString() + "cm" ;
            }

            /// <summary>
            /// Applies the edit as a difference from the cached m_decOldMeter instead of rebuilding
            /// the code from the new value, so the sub-centimetre remainder already in the code is
            /// kept. Example: cache 3.25 for code 32567 and new value 3.40 give ix = 0 and iy = 15,
            /// so 1500 is added, giving 34067 ("3m40cm"). A value of 10 or more goes to 100000, and
            /// a value of 1 or less goes to 10000.
            /// </summary>
            public bool SetDistanceMeterDlna(decimal decValue)
            {
                int iData;
                iData = this.m_iData;
                if (decValue >= 10)
                {
                    iData = 100000;
                }
                else if (decValue <= 1)
                {
                    iData = 10000;
                }
                else
                {
                    // Whole-metre difference plus centimetre difference. A borrow across a metre
                    // works because iy can be negative: going from 3.90 to 4.05 gives ix = 1 and
                    // iy = -85, so iCM = 15.
                    int ix = (int)decValue - (int)this.m_decOldMeter;
                    int iy = (int)((decValue - (int)decValue - (this.m_decOldMeter - (int)this.m_decOldMeter)) * 100);

                    int iCM = ix*100 + iy;
                    iData += (iCM * 100);
                }

                // The new value becomes the base for the next edit, even when the code was set to
                // one of the limits.
                this.m_decOldMeter = decValue;

                return this.SetData(iData);
            }

            public string ToDistanceFeetString()
            {
                // 3048 codes make a foot and 254 make an inch, on the same scale as the metre
                // display. Example: 30000 is 9 ft (27432) with 2568 left over, which is 10 in,
                // shown as "9ft10in" and cached as 9.10. Remainders under an inch are dropped from
                // the text but stay in the code.
                int iFeet = (this.m_iData) / 3048;
                int iInch = (this.m_iData % 3048) / 254;

                this.m_decOldInch = (decimal)iFeet + (decimal)iInch / 100;
                
                return iFeet.ToString() + "ft" + iInch.ToString() + "in";
            }

            /// <summary>
            /// Uses the same difference method as the metre setter, except that the fraction of
            /// both values counts inches, so a foot is 12 of those steps. Example: cache 9.10 for
            /// code 30000 and new value 9.11 give ix = 0 and iy = 1, so 254 is added, giving 30254
            /// ("9ft11in").
            /// </summary>
            public bool SetDistanceFeetDlna(decimal decValue)
            {
                int iData;
                iData = this.m_iData;
                // The limits 32.09 and 3.03 mean 32 ft 9 in and 3 ft 3 in, which is how codes
                // 100000 and 10000 display.
                if ( decValue >= (decimal)32.09)
                {
                    iData = 100000;
                }
                else if ( decValue <= (decimal)3.03)
                {
                    iData = 10000;
                }
                else
                {
                    // Crossing a foot: going from 9.11 to 10.00 gives ix = 1 and iy = -11, so 12 -
                    // 11 = 1 inch is added.
                    int ix = (int)decValue - (int)this.m_decOldInch;
                    int iy = (int)((decValue - (int)decValue - (this.m_decOldInch - (int)this.m_decOldInch))*100);

                    int iInch = ix*12 + iy;
                    iData += (iInch * 254);
                }

                this.m_decOldInch = decValue;

                return this.SetData(iData);
            }

            /// <summary>
            /// Code 0 is LARGE and 1 is SMALL, in SpSize order. DrawSubItem, DisplayCrossoverFreq
            /// and the size editor all compare against these two strings.
            /// </summary>
            public string ToSizeString()
            {
                string str = "";
                switch (this.m_iData)
                {
                    case 0: str = "LARGE"; break;
                    case 1: str = "SMALL"; break;
                }
                return str;
            }

            public bool SetSizeDlna(string strData)
            {
                int iData = 0;
                switch (strData)
                {
                    case "LARGE": iData = (int)SpSize.LARGE; break;
                    case "SMALL": iData = (int)SpSize.SMALL; break;
                }
                return this.SetData(iData);
            }

            /// <summary>
            /// Crossover code 0..16 maps to "40".."200" in steps of 10, the same rule ToFreqValue
            /// computes, so the two must agree.
            /// </summary>
            public string ToFreaqString()
            {
                string str = "";
                switch (this.m_iData)
                {
                    case 0: str = "40"; break;
                    case 1: str = "50"; break;
                    case 2: str = "60"; break;
                    case 3: str = "70"; break;
                    case 4: str = "80"; break;
                    case 5: str = "90"; break;
                    case 6: str = "100"; break;
                    case 7: str = "110"; break;
                    case 8: str = "120"; break;
                    case 9: str = "130"; break;
                    case 10: str = "140"; break;
                    case 11: str = "150"; break;
                    case 12: str = "160"; break;
                    case 13: str = "170"; break;
                    case 14: str = "180"; break;
                    case 15: str = "190"; break;
                    case 16: str = "200"; break;
                }
                return str;
            }
            /// <summary>
            /// A string outside the list stores code 0, which is the 40 step.
            /// </summary>
            public bool SetFreaqDlna(string strData)
            {
                int iData = 0;
                switch (strData)
                {
                    case "40": iData = 0; break;
                    case "50": iData = 1; break;
                    case "60": iData = 2; break;
                    case "70": iData = 3; break;
                    case "80": iData = 4; break;
                    case "90": iData = 5; break;
                    case "100": iData = 6; break;
                    case "110": iData = 7; break;
                    case "120": iData = 8; break;
                    case "130": iData = 9; break;
                    case "140": iData = 10; break;
                    case "150": iData = 11; break;
                    case "160": iData = 12; break;
                    case "170": iData = 13; break;
                    case "180": iData = 14; break;
                    case "190": iData = 15; break;
                    case "200": iData = 16; break;
                }
                return this.SetData(iData);
            }

            /// <summary>
            /// Converts the value passed in, not m_iData.
            /// </summary>
            public string ToDrangeCompString(int iDlnaData)
            {
                string str = "";
                switch (iDlnaData)
                {
                    case 0: str = "OFF"; break;
                    case 1: str = "STD"; break;
                    case 2: str = "MAX"; break;
                    case 3: str = "AUTO"; break;
                }
                return str;
            }

            public void SetDrangeCompDlna(string strData)
            {
                int iData = 0;
                switch (strData)
                {
                    case "OFF": iData = 0; break;
                    case "STD": iData = 1; break;
                    case "MAX": iData = 2; break;
                    case "AUTO": iData = 3; break;
                }
                this.SetData(iData);
            }

            /// <summary>
            /// Like ToDrangeCompString, this converts its argument and ignores the stored code.
            /// </summary>
            public string ToOnOffString(int iDlnaData)
            {
                string str = "";
                switch (iDlnaData)
                {
                    case 0: str = "OFF"; break;
                    case 1: str = "ON"; break;
                }
                return str;
            }

            public void SetOnOffDlna(string strData)
            {
                int iData = 0;
                switch (strData)
                {
                    case "OFF": iData = 0; break;
                    case "ON": iData = 1; break;
                }
                this.SetData(iData);
            }

            /// <summary>
            /// Numeric form of the crossover code for the up/down controls. Code 8, the default,
            /// gives 120.
            /// </summary>
            public int ToFreqValue()
            {
                return 40 + this.m_iData * 10;
            }
        }

        /// <summary>
        /// Third index of m_strSpeakerData. Plus one, it is also the list view column of that
        /// value, since column 0 holds the speaker name.
        /// </summary>
        enum Param
        {
            Level = 0,
            Distance,
            Size,
        }

        /// <summary>
        /// The values 0..15 are the stored pattern codes and the row index into bSpeakerCapable, so
        /// this enum, that table and ToSpkPatternString must stay in step.
        /// </summary>
        enum SpPat
        {
            Speaker2_0ch,   //   2/0ch
            Speaker2_01ch,  // 2/0.1ch
            Speaker3_0ch,   //   3/0ch
            Speaker3_01ch,  // 3/0.1ch
            Speaker2_2ch,   //   2/2ch
            Speaker2_21ch,  // 2/2.1ch
            Speaker2_3ch,   //   2/3ch
            Speaker2_31ch,  // 2/3.1ch
            Speaker3_2ch,   //   3/2ch
            Speaker3_21ch,  // 3/2.1ch
            Speaker2_4ch,   //   2/4ch
            Speaker2_41ch,  // 2/4.1ch
            Speaker3_3ch,   //   3/3ch
            Speaker3_31ch,  // 3/3.1ch
            Speaker3_4ch,   //   3/4ch
            Speaker3_41ch,  // 3/4.1ch
        }

        /// <summary>
        /// Second index of m_strSpeakerData, column index of bSpeakerCapable and row index in the
        /// list view. Init adds the rows in this order, so all three stay aligned.
        /// </summary>
        private enum SpPos
        {
            FrontL,
            Center,
            FrontR,
            SurroundL,
            SurroundR, //4
            SurroundBack, //5
            SurroundBackL, //6
            SurroundBackR, //7
            SubWoofer //8
        }

        enum SpSize
        {
            LARGE = 0,
            SMALL
        }

        /// <summary>
        /// TabIndex is the seating position (0..2) that almost every method works on. Row and
        /// Column record the cell being edited so DestroyAllEditWindow knows where to commit.
        /// Column follows Param, not the list view column.
        /// </summary>
        struct TablePosition
        {
            public int TabIndex;
            public int Row;
            public int Column;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Set when the user changes something and read through IsParamUpdated. Inside this class
        /// it is cleared only by a ParamUpdated(false) call.
        /// </summary>
        bool m_bUpdateParam = false;

        /// <summary>
        /// Remembered back-assign choice, restored when a pattern without surround-back speakers
        /// re-enables the combo. It is recorded only while the combo is enabled, so the forced OFF
        /// does not erase it.
        /// </summary>
        int m_OldSurrBackAssign = 0;
        /// <summary>
        /// Last selected row whose speaker exists in the current pattern. SelectCapable uses it for
        /// the direction of travel and as a fallback.
        /// </summary>
        int m_iOldSelectedIndex;
        /// <summary>
        /// When set, SelectCapable refuses a row with a missing speaker instead of skipping past
        /// it. The flag is cleared after each selection.
        /// </summary>
        bool m_bMouseCaptureChanged;

        ListViewItem m_LVITM;
        /// <summary>
        /// Sub-item under the open editor. Its text gives the editor's start value and is
        /// overwritten when the edit is committed.
        /// </summary>
        ListViewItem.ListViewSubItem m_LVSBITM;

        /// <summary>
        /// A non-null editor field means that editor is open. Before opening a new one,
        /// AppearUpDownEditWindow calls DestroyAllEditWindow, so normally only one is open at a
        /// time.
        /// </summary>
        UpDownEdit m_UpDownEditLevel;
        UpDownEdit m_UpDownEditDistance;
        PullDownEdit m_PullDownEditSize;

        /// <summary>
        /// Client coordinates from the last SetMousePoint call. AppearUpDownEditWindow finds the
        /// clicked cell from them.
        /// </summary>
        Point m_MousePos;

        int m_iSpeakerGroup; //0:Front 1:Center 2:Surround 3:Surround Back

        private TablePosition m_TablePosition = new TablePosition();
        /// <summary>
        /// Indexed [seating position, SpPos, Param]: 3 positions, 9 speakers, and level, distance
        /// and size.
        /// </summary>
        private SpeakerData[, ,] m_strSpeakerData = new SpeakerData[3, 9, 3];
        private SpeakerData m_SpkImpedance = new SpeakerData();
        /// <summary>
        /// Per-position settings are arrays of 3 indexed by TabIndex.
        /// </summary>
        private SpeakerData[] m_SpkSpeakerPattern = new SpeakerData[3];
        private SpeakerData[] m_SpkCenterDownMix = new SpeakerData[3];
        private SpeakerData[] m_SpkCrossFreqFront = new SpeakerData[3];
        private SpeakerData[] m_SpkCrossFreqCenter = new SpeakerData[3];
        private SpeakerData[] m_SpkCrossFreqSurround = new SpeakerData[3];
        /// <summary>
        /// These single values are shared by all positions, so changing one affects every tab.
        /// </summary>
        private SpeakerData m_SpkSurBackAssign = new SpeakerData();
        private SpeakerData m_SpkDistanceUnit = new SpeakerData();
        private SpeakerData m_SpkDrangeComp = new SpeakerData();

        ListViewItem m_itemFrontL;
        ListViewItem m_itemCenter;
        ListViewItem m_itemFrontR;
        ListViewItem m_itemSurroundL;
        ListViewItem m_itemSurroundR;
        ListViewItem m_itemSurroundBack;
        ListViewItem m_itemSurroundBackL;
        ListViewItem m_itemSurroundBackR;
        ListViewItem m_itemSubWoofer;

        /// <summary>
        /// Chooses the distance display and editor. It starts in feet and changes only in
        /// SetDistanceMode, independently of the unit code read from the interface.
        /// </summary>
        private bool m_bFeetMode = true;

        /// <summary>
        /// Row is the pattern code and column is the SpPos value; true means that speaker exists in
        /// the pattern. The subwoofer column is true only for the .1 patterns. Rows 2/3 and 3/3 use
        /// the single Surround Back, while 2/4 and 3/4 use Surround Back L and R.
        /// </summary>
        bool[,] bSpeakerCapable = new bool[16, 9] {
	{ true,false,true,false,false,false,false,false,false },//2/0ch
	{ true,false,true,false,false,false,false,false,true },//2/0.1ch
	{ true,true,true,false,false,false,false,false,false },//3/0ch
	{ true,true,true,false,false,false,false,false,true },//3/0.1ch
	{ true,false,true,true,true,false,false,false,false },//2/2ch
	{ true,false,true,true,true,false,false,false,true },//2/2.1ch
	{ true,false,true,true,true,true,false,false,false },//2/3ch
	{ true,false,true,true,true,true,false,false,true },//2/3.1ch
	{ true,true,true,true,true,false,false,false,false },//3/2ch
	{ true,true,true,true,true,false,false,false,true },//3/2.1ch
	{ true,false,true,true,true,false,true,true,false },//2/4ch
	{ true,false,true,true,true,false,true,true,true },//2/4.1ch
	{ true,true,true,true,true,true,false,false,false },//3/3ch
	{ true,true,true,true,true,true,false,false,true },//3/3.1ch
	{ true,true,true,true,true,false,true,true,false },//3/4ch
	{ true,true,true,true,true,false,true,true,true }};//3/4.1ch

        /// <summary>
        /// Size shown when the pull-down opened. The commit does nothing when the choice equals it.
        /// </summary>
        string m_strOldSelectedSize = "";
        /// <summary>
        /// Per position: 2 means the surrounds were turned SMALL as a side effect of making the
        /// fronts SMALL, and 1 means any other case. A later change of the fronts back to LARGE
        /// restores the surrounds only in case 2.
        /// </summary>
        int[] m_iSmallType = new int[3];
        /// <summary>
        /// Remembered centre downmix choice per position, restored when a pattern without a centre
        /// speaker enables the combo.
        /// </summary>
        int[] m_OldCentADownMix = new int[3];
        /// <summary>
        /// Cleared around writes the code makes to the seating-name text box, so
        /// PositionNameChanged does not store a placeholder or echoed text. PositionNameChanged
        /// sets it back.
        /// </summary>
        bool m_bPosNameChangeEnable = true;

        /// <summary>
        /// Whether the front, centre and surround groups are large on the current tab.
        /// SetSpkCenterMixAndSurBackAssign rebuilds them from the data, and the size pull-down
        /// keeps them in step.
        /// </summary>
        bool m_bFrontSize = true;
        bool m_bCenterSize = true;
        bool m_bSurroundSize = true;

        /// <summary>
        /// Interface-side copy of all settings. SetDataToIF writes the codes back into it before
        /// sending it, so fields this class does not hold keep the values last read.
        /// </summary>
        IPSTRDataIFLib.SPEAKER_SETTINGS m_pSpeaker = new IPSTRDataIFLib.SPEAKER_SETTINGS();
        IPSTRDataIFLib.IPSTRSettings m_iStrDataIF = null;

        /// <summary>
        /// Number of seating positions exchanged with the interface. The arrays here hold 3, so it
        /// must not exceed that.
        /// </summary>
        int m_iTabMax = 3;
        /// <summary>
        /// User names of the positions, null until read or typed. A blank entry is shown as "Pos.N"
        /// but stays blank here.
        /// </summary>
        string[] m_strSeatingPosition = new string[3];

        /// <summary>
        /// DrawSubItem switches sub-items between these two fonts instead of creating fonts on each
        /// draw.
        /// </summary>
        Font m_BoldFont = new Font("Arial", 9.0f, FontStyle.Bold);
        Font m_RegularFont = new Font("Arial", 9.0f, FontStyle.Regular);

        ListView m_listViewSpkSpkSetting;
        ComboBox m_comboBoxSpkSpkImpedance;
        ComboBox m_comboSpkSpeakerPattern;
        ComboBox m_comboBoxSpkCentADownMix;
        NumericUpDown m_numericUpDownSpkFront;
        NumericUpDown m_numericUpDownSpkCenter;
        NumericUpDown m_numericUpDownSpkSurround;
        ComboBox m_comboBoxSpkSurBackAssign;
        ComboBox m_comboBoxSpkDrangeComp;
        ComboBox m_comboBoxSpkDistanceUnit;
        Label m_labelSpkSeatingName;
        TextBox m_textBoxSpkSeatingPosition;

        #endregion

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="SpeakerCtl"></param>
        public void Init(strctSpeakerControl SpeakerCtl)
        {
            // Wires this object to the caller's controls and data source, builds the speaker
            // table, loads defaults and draws them. Only references to the controls are kept, and
            // every later display and edit method works on them.
            m_iStrDataIF = SpeakerCtl.iStrDataIF;
            m_listViewSpkSpkSetting = SpeakerCtl.listViewSpkSpkSetting;
            m_comboBoxSpkSpkImpedance = SpeakerCtl.comboBoxSpkSpkInpedance;
            m_comboSpkSpeakerPattern = SpeakerCtl.comboSpkSpeakerPattern;
            m_comboBoxSpkCentADownMix = SpeakerCtl.comboBoxSpkCentADownMix;
            m_numericUpDownSpkFront = SpeakerCtl.numericUpDownSpkFront;
            m_numericUpDownSpkCenter = SpeakerCtl.numericUpDownSpkCenter;
            m_numericUpDownSpkSurround = SpeakerCtl.numericUpDownSpkSurround;
            m_comboBoxSpkSurBackAssign = SpeakerCtl.comboBoxSpkSurBackAssign;
            m_comboBoxSpkDrangeComp = SpeakerCtl.comboBoxSpkDrangeComp;
            m_comboBoxSpkDistanceUnit = SpeakerCtl.comboBoxSpkDistanceUnit;
            m_labelSpkSeatingName = SpeakerCtl.labelSpkSeatingName;
            m_textBoxSpkSeatingPosition = SpeakerCtl.textBoxSpkSeatingPosition;

            //ListView Init
            m_listViewSpkSpkSetting.View = System.Windows.Forms.View.Details;
            // Column order must be Param plus one: Level at 1, Distance at 2 and Size at 3,
            // because DisplaySpeakerTable, ChangeSizeGroup and DrawSubItem address cells by those
            // indexes.
            m_listViewSpkSpkSetting.Columns.Add("Speaker", 200, HorizontalAlignment.Center);
            m_listViewSpkSpkSetting.Columns.Add("Level", 120, HorizontalAlignment.Center);
            m_listViewSpkSpkSetting.Columns.Add("Distance", 127, HorizontalAlignment.Center);
            m_listViewSpkSpkSetting.Columns.Add("Size", 110, HorizontalAlignment.Center);
            m_listViewSpkSpkSetting.Font = new Font("Arial", 9);

            // Front L, Front R, Surround R, Surround Back L and Subwoofer get the tinted
            // background that DrawSubItem paints again with the same colour. Each item carries a
            // spare fifth text.
            this.m_itemFrontL = new ListViewItem(new string[] { "Front L", "", "", "", "" }, -1,
                System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(217, 231, 247), null);
            this.m_itemCenter = new ListViewItem(new string[] { "Center", "", "", "", "" });
            this.m_itemFrontR = new ListViewItem(new string[] { "Front R", "", "", "", "" }, -1, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(217, 231, 247), null);
            this.m_itemSurroundL = new ListViewItem(new string[] { "Surround L", "", "", "", "" });
            this.m_itemSurroundR = new ListViewItem(new string[] { "Surround R", "", "", "", "" }, -1, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(217, 231, 247), null);
            this.m_itemSurroundBack = new ListViewItem(new string[] { "Surround Back", "", "", "", "" });
            this.m_itemSurroundBackL = new ListViewItem(new string[] { "Surround Back L", "", "", "", "" }, -1, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(217, 231, 247), null);
            this.m_itemSurroundBackR = new ListViewItem(new string[] { "Surround Back R", "", "", "", "" });
            this.m_itemSubWoofer = new ListViewItem(new string[] { "Subwoofer", "", "", "", "" }, -1, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(217, 231, 247), null);

            // Rows are added in SpPos order because the row index is used as the speaker index
            // throughout.
            m_listViewSpkSpkSetting.Items.Add(m_itemFrontL);
            m_listViewSpkSpkSetting.Items.Add(m_itemCenter);
            m_listViewSpkSpkSetting.Items.Add(m_itemFrontR);
            m_listViewSpkSpkSetting.Items.Add(m_itemSurroundL);
            m_listViewSpkSpkSetting.Items.Add(m_itemSurroundR);
            m_listViewSpkSpkSetting.Items.Add(m_itemSurroundBack);
            m_listViewSpkSpkSetting.Items.Add(m_itemSurroundBackL);
            m_listViewSpkSpkSetting.Items.Add(m_itemSurroundBackR);
            m_listViewSpkSpkSetting.Items.Add(m_itemSubWoofer);

            // OwnerDraw leaves painting to the DrawSubItem-style handler, and LabelEdit enables
            // the label-edit event that AppearUpDownEditWindow's signature matches.
            m_listViewSpkSpkSetting.LabelEdit = true;
            m_listViewSpkSpkSetting.OwnerDraw = true;

            // Defaults are loaded first so the displays below have values before GetDataFromIF
            // runs.
            this.SetDefaultData();

            this.SetSpkCenterMixAndSurBackAssign();

            // Every position starts at type 1. The first fronts-to-SMALL change while the
            // surrounds are large then turns them SMALL and marks the position as type 2.
            for (int i = 0; i < 3; i++)
            {
                this.m_iSmallType[i] = 1;
            }

            bool enabled = ModelInfo.IsSeatingPositionRenameEnabled();
            m_labelSpkSeatingName.Visible = enabled;
            m_textBoxSpkSeatingPosition.Visible = enabled;
            // With renaming off, the pattern label, pattern combo and channel label shift left by
            // the gap between the pattern label and the hidden name label, taking its place.
            if (!enabled)
            {
                var labelLoc = SpeakerCtl.labelSpkSpeakerPattern.Location;
                int diffLoc = labelLoc.X - m_labelSpkSeatingName.Location.X;
                SpeakerCtl.labelSpkSpeakerPattern.Location = new Point(SpeakerCtl.labelSpkSpeakerPattern.Location.X - diffLoc, SpeakerCtl.labelSpkSpeakerPattern.Location.Y);
                SpeakerCtl.comboSpkSpeakerPattern.Location = new Point(SpeakerCtl.comboSpkSpeakerPattern.Location.X - diffLoc, SpeakerCtl.comboSpkSpeakerPattern.Location.Y);
                SpeakerCtl.labelSpkCh.Location = new Point(SpeakerCtl.labelSpkCh.Location.X - diffLoc, SpeakerCtl.labelSpkCh.Location.Y);
            }

            DisplayData();
        }

        /// <summary>
        /// IsUpdated
        /// </summary>
        /// <param name="bflag"></param>
        public void ParamUpdated(bool bflag)
        {
            this.m_bUpdateParam = bflag;
        }

        /// <summary>
        /// Lets the owner see whether anything was edited since it last cleared the flag.
        /// </summary>
        public bool IsParamUpdated()
        {
            return this.m_bUpdateParam;
        }

        /// <summary>
        /// Fills every position with level 0 dB, distance 30000 (3 m, shown as 9ft10in), size
        /// LARGE, pattern 3/4.1 and crossover code 8 (120). The shared values become 8 ohm,
        /// back-assign OFF, feet and compression code 0. SetData is used directly, so no change
        /// flag is raised.
        /// </summary>
        private void SetDefaultData()
        {
            for (int iPositon = 0; iPositon < 3; iPositon++)
            {
                for (int iPattern = 0; iPattern < 9; iPattern++)
                {
                    this.m_strSpeakerData[iPositon, iPattern, 0].SetData(0);
                    this.m_strSpeakerData[iPositon, iPattern, 1].SetData(30000);
                    this.m_strSpeakerData[iPositon, iPattern, 2].SetData(0);
                }
            }

            for (int iPositon = 0; iPositon < 3; iPositon++)
            {
                this.m_SpkSpeakerPattern[iPositon].SetData((int)SpPat.Speaker3_41ch);//3/4.1ch
            }

            this.m_SpkImpedance.SetData(1);//8ohm

            for (int iPositon = 0; iPositon < 3; iPositon++)
            {
                this.m_SpkCrossFreqFront[iPositon].SetData(8);
                this.m_SpkCrossFreqCenter[iPositon].SetData(8);
                this.m_SpkCrossFreqSurround[iPositon].SetData(8);
            }

            this.m_SpkSurBackAssign.SetData(0);//OFF
            this.m_SpkDistanceUnit.SetData(1);//feet
            this.m_SpkDrangeComp.SetData(0);

            for (int iPositon = 0; iPositon < 3; iPositon++)
            {
                this.m_SpkCenterDownMix[this.m_TablePosition.TabIndex].SetData(0);//OFF;
            }
        }

        /// <summary>
        /// Reads the settings for the given source and copies them into the code tables for each
        /// position. Distances are clamped by SetDistanceFormIF, and the subwoofer size is not read
        /// because the table never shows it. Any exception returns false and leaves whatever was
        /// copied before it in place. The controls are not touched here.
        /// </summary>
        public bool GetDataFromIF(int iFromIPSTR)
        {
            try
            {
                this.m_iStrDataIF.GetSpeakerSettings(out this.m_pSpeaker, iFromIPSTR);
                for (int iPositon = 0; iPositon < this.m_iTabMax; iPositon++)
                {
                    // Names are copied only when renaming is supported. Otherwise the stored names
                    // keep their current values.
                    if (ModelInfo.IsSeatingPositionRenameEnabled())
                    {
                        this.m_strSeatingPosition[iPositon] = this.m_pSpeaker.m_Pos[iPositon].m_strPosition_Name;
                    }

                    this.m_strSpeakerData[iPositon, (int)SpPos.FrontL, (int)Param.Level].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nFrontL_Level);
                    this.m_strSpeakerData[iPositon, (int)SpPos.FrontL, (int)Param.Distance].SetDistanceFormIF(this.m_pSpeaker.m_Pos[iPositon].m_nFrontL_Distance);
                    this.m_strSpeakerData[iPositon, (int)SpPos.FrontL, (int)Param.Size].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nFrontL_Size);

                    this.m_strSpeakerData[iPositon, (int)SpPos.Center, (int)Param.Level].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nCenter_Level);
                    this.m_strSpeakerData[iPositon, (int)SpPos.Center, (int)Param.Distance].SetDistanceFormIF(this.m_pSpeaker.m_Pos[iPositon].m_nCenter_Distance);
                    this.m_strSpeakerData[iPositon, (int)SpPos.Center, (int)Param.Size].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nCenter_Size);

                    this.m_strSpeakerData[iPositon, (int)SpPos.FrontR, (int)Param.Level].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nFrontR_Level);
                    this.m_strSpeakerData[iPositon, (int)SpPos.FrontR, (int)Param.Distance].SetDistanceFormIF(this.m_pSpeaker.m_Pos[iPositon].m_nFrontR_Distance);
                    this.m_strSpeakerData[iPositon, (int)SpPos.FrontR, (int)Param.Size].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nFrontR_Size);

                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundL, (int)Param.Level].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundL_Level);
                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundL, (int)Param.Distance].SetDistanceFormIF(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundL_Distance);
                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundL, (int)Param.Size].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundL_Size);

                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundR, (int)Param.Level].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundR_Level);
                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundR, (int)Param.Distance].SetDistanceFormIF(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundR_Distance);
                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundR, (int)Param.Size].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundR_Size);

                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBack, (int)Param.Level].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBack_Level);
                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBack, (int)Param.Distance].SetDistanceFormIF(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBack_Distance);
                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBack, (int)Param.Size].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBack_Size);

                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBackL, (int)Param.Level].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBackL_Level);
                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBackL, (int)Param.Distance].SetDistanceFormIF(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBackL_Distance);
                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBackL, (int)Param.Size].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBackL_Size);

                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBackR, (int)Param.Level].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBackR_Level);
                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBackR, (int)Param.Distance].SetDistanceFormIF(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBackR_Distance);
                    this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBackR, (int)Param.Size].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBackR_Size);

                    this.m_strSpeakerData[iPositon, (int)SpPos.SubWoofer, (int)Param.Level].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nSubWoofer_Level);
                    this.m_strSpeakerData[iPositon, (int)SpPos.SubWoofer, (int)Param.Distance].SetDistanceFormIF(this.m_pSpeaker.m_Pos[iPositon].m_nSubWoofer_Distance);

                    this.m_SpkSpeakerPattern[iPositon].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nSpeakerPattern);

                    // The downmix and back-assign values read here also become the remembered
                    // choices, so a later pattern change restores what was read.
                    this.m_SpkCenterDownMix[iPositon].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nCenterADownMix);
                    this.m_OldCentADownMix[iPositon] = this.m_pSpeaker.m_Pos[iPositon].m_nCenterADownMix;

                    this.m_SpkCrossFreqFront[iPositon].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nCrossoverFreq_Front);
                    this.m_SpkCrossFreqCenter[iPositon].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nCrossoverFreq_Center);
                    this.m_SpkCrossFreqSurround[iPositon].SetData(this.m_pSpeaker.m_Pos[iPositon].m_nCrossoverFreq_Surround);
                }

                this.m_SpkImpedance.SetData(this.m_pSpeaker.m_Common.m_nSpeakerImpedance);
                this.m_SpkSurBackAssign.SetData(this.m_pSpeaker.m_Common.m_nSurroundBackAssign);
                this.m_OldSurrBackAssign = this.m_pSpeaker.m_Common.m_nSurroundBackAssign;

                this.m_SpkDistanceUnit.SetData(this.m_pSpeaker.m_Common.m_nDistanceUnit);
                this.m_SpkDrangeComp.SetData(this.m_pSpeaker.m_Common.m_nDRangeComp);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the code tables into m_pSpeaker and sends it with PutSpeakerSettings. When
        /// nothing has been read yet, the structure is fetched first, so m_Pos exists and fields
        /// this class does not hold (such as the subwoofer size) carry the fetched values. Returns
        /// false on any exception from the fetch, the copy or the send.
        /// </summary>
        public bool SetDataToIF(int iToIPSTR)
        {
            try
            {
                if (this.m_pSpeaker.m_Pos == null)
                {
                    this.m_iStrDataIF.GetSpeakerSettings(out this.m_pSpeaker, iToIPSTR);
                }

                for (int iPositon = 0; iPositon < this.m_iTabMax; iPositon++)
                {
                    if (ModelInfo.IsSeatingPositionRenameEnabled())
                    {
                        var posName = this.m_strSeatingPosition[iPositon] ?? "";
                        // Names are padded with spaces to at least 8 characters (a name never read
                        // or typed is written blank). Longer names are passed through unchanged.
                        while (posName.Length < 8)
                        {
                            posName += " ";
                        }
                        this.m_pSpeaker.m_Pos[iPositon].m_strPosition_Name = posName;
                    }

                    this.m_pSpeaker.m_Pos[iPositon].m_nFrontL_Level = this.m_strSpeakerData[iPositon, (int)SpPos.FrontL, (int)Param.Level].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nFrontL_Distance = this.m_strSpeakerData[iPositon, (int)SpPos.FrontL, (int)Param.Distance].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nFrontL_Size = this.m_strSpeakerData[iPositon, (int)SpPos.FrontL, (int)Param.Size].GetData();

                    this.m_pSpeaker.m_Pos[iPositon].m_nCenter_Level = this.m_strSpeakerData[iPositon, (int)SpPos.Center, (int)Param.Level].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nCenter_Distance = this.m_strSpeakerData[iPositon, (int)SpPos.Center, (int)Param.Distance].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nCenter_Size = this.m_strSpeakerData[iPositon, (int)SpPos.Center, (int)Param.Size].GetData();

                    this.m_pSpeaker.m_Pos[iPositon].m_nFrontR_Level = this.m_strSpeakerData[iPositon, (int)SpPos.FrontR, (int)Param.Level].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nFrontR_Distance = this.m_strSpeakerData[iPositon, (int)SpPos.FrontR, (int)Param.Distance].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nFrontR_Size = this.m_strSpeakerData[iPositon, (int)SpPos.FrontR, (int)Param.Size].GetData();

                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundL_Level = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundL, (int)Param.Level].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundL_Distance = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundL, (int)Param.Distance].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundL_Size = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundL, (int)Param.Size].GetData();

                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundR_Level = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundR, (int)Param.Level].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundR_Distance = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundR, (int)Param.Distance].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundR_Size = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundR, (int)Param.Size].GetData();

                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBack_Level = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBack, (int)Param.Level].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBack_Distance = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBack, (int)Param.Distance].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBack_Size = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBack, (int)Param.Size].GetData();

                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBackL_Level = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBackL, (int)Param.Level].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBackL_Distance = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBackL, (int)Param.Distance].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBackL_Size = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBackL, (int)Param.Size].GetData();

                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBackR_Level = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBackR, (int)Param.Level].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBackR_Distance = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBackR, (int)Param.Distance].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nSurroundBackR_Size = this.m_strSpeakerData[iPositon, (int)SpPos.SurroundBackR, (int)Param.Size].GetData();

                    this.m_pSpeaker.m_Pos[iPositon].m_nSubWoofer_Level = this.m_strSpeakerData[iPositon, (int)SpPos.SubWoofer, (int)Param.Level].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nSubWoofer_Distance = this.m_strSpeakerData[iPositon, (int)SpPos.SubWoofer, (int)Param.Distance].GetData();

                    this.m_pSpeaker.m_Pos[iPositon].m_nSpeakerPattern = this.m_SpkSpeakerPattern[iPositon].GetData();

                    this.m_pSpeaker.m_Pos[iPositon].m_nCrossoverFreq_Front = this.m_SpkCrossFreqFront[iPositon].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nCrossoverFreq_Center = this.m_SpkCrossFreqCenter[iPositon].GetData();
                    this.m_pSpeaker.m_Pos[iPositon].m_nCrossoverFreq_Surround = this.m_SpkCrossFreqSurround[iPositon].GetData();

                    this.m_pSpeaker.m_Pos[iPositon].m_nCenterADownMix = this.m_SpkCenterDownMix[iPositon].GetData();
                }
                this.m_pSpeaker.m_Common.m_nSpeakerImpedance = this.m_SpkImpedance.GetData();
                this.m_pSpeaker.m_Common.m_nSurroundBackAssign = this.m_SpkSurBackAssign.GetData();
                this.m_pSpeaker.m_Common.m_nDistanceUnit = this.m_SpkDistanceUnit.GetData();
                this.m_pSpeaker.m_Common.m_nDRangeComp = this.m_SpkDrangeComp.GetData();

                this.m_iStrDataIF.PutSpeakerSettings(ref this.m_pSpeaker, iToIPSTR);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <param name="Index"></param>
        public void SetTabIndex(int Index)
        {
            // Every later call works on this position, so the order below matters. The pattern is
            // first trimmed to fit the shared back-assign, then the size flags and combos are
            // rebuilt, and then the tab is redrawn.
            this.m_TablePosition.TabIndex = Index;

            CheckAndChangeSurrBackSpeakerPattern(this.m_TablePosition.TabIndex);

            this.SetSpkCenterMixAndSurBackAssign();
            this.DisplayTabErea();
        }

        /// <summary>
        /// When back-assign is not OFF, a pattern with surround-back speakers is reduced to the
        /// same pattern without them, keeping the front count and the subwoofer: 3/4.1 becomes
        /// 3/2.1 and 2/3 becomes 2/2. These are exactly the patterns for which
        /// IsSurroundBackLREnable is true. SetSpeakerPatern acts on the current tab, so iPosition
        /// must be that tab, as SetTabIndex passes it. Other positions are trimmed only when their
        /// tab is shown.
        /// </summary>
        private void CheckAndChangeSurrBackSpeakerPattern(int iPosition)
        {
            string strBackAssignSetting;
            strBackAssignSetting = this.m_SpkSurBackAssign.ToSurBkAsgnString();
            if (strBackAssignSetting != "OFF")
            {
                string strSpkPattern = this.m_SpkSpeakerPattern[iPosition].ToSpkPatternString();
                switch (strSpkPattern)
                {
                    case "2/3": this.SetSpeakerPatern("2/2"); break;
                    case "2/3.1": this.SetSpeakerPatern("2/2.1"); break;
                    case "2/4": this.SetSpeakerPatern("2/2"); break;
                    case "2/4.1": this.SetSpeakerPatern("2/2.1"); break;
                    case "3/3": this.SetSpeakerPatern("3/2"); break;
                    case "3/3.1": this.SetSpeakerPatern("3/2.1"); break;
                    case "3/4": this.SetSpeakerPatern("3/2"); break;
                    case "3/4.1": this.SetSpeakerPatern("3/2.1"); break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Derives the three size flags from the current tab, treating anything not SMALL as large.
        /// It then reapplies the enable rules of the downmix and back-assign combos for the tab's
        /// pattern.
        /// </summary>
        private void SetSpkCenterMixAndSurBackAssign()
        {
            this.m_bFrontSize = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.FrontL, (int)Param.Size].ToSizeString() == "SMALL" ? false : true;
            this.m_bCenterSize = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.Center, (int)Param.Size].ToSizeString() == "SMALL" ? false : true;
            this.m_bSurroundSize = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundL, (int)Param.Size].ToSizeString() == "SMALL" ? false : true;

            this.SetSpkCenterDownMix(this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].ToSpkPatternString());
            this.SetSpkSurBackAssign(this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].ToSpkPatternString());
        }

        /// <summary>
        /// Does nothing when the pattern is already set. Otherwise it stores the new pattern
        /// (unknown text becomes 2/0) and resets every speaker but the subwoofer on this tab to
        /// LARGE, discarding sizes chosen under the old layout. m_iSmallType is left unchanged.
        /// </summary>
        public void SetSpeakerPatern(string str)
        {
            if (str == this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].ToSpkPatternString())
            {
                return;
            }

            this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].SetSpkPatternDlna(str);
            SetSpkCenterDownMix(str);

            this.m_bFrontSize = true;
            this.m_bCenterSize = true;
            this.m_bSurroundSize = true;
            // Group 4 is every speaker but the subwoofer, and column 3 is the Size column.
            this.ChangeSizeGroup(4, 3, "LARGE");

            // The redraw comes after the new pattern and sizes are stored so the table and
            // crossover controls reflect both.
            this.DisplayTabErea();

            // Back-assign is checked last. For a layout with surround-back speakers it is forced
            // OFF, which affects every position.
            this.SetSpkSurBackAssign(str);
        }

        /// <summary>
        /// Centre downmix applies only to the "2/" patterns, which have no centre speaker
        /// (bSpeakerCapable column 1 is false for all of them). For those, the remembered choice
        /// for this tab goes back into the combo and the data. Otherwise the combo is disabled and
        /// the value forced OFF.
        /// </summary>
        public void SetSpkCenterDownMix(string strSpkPattern)
        {
            if (strSpkPattern == "2/0" ||
                strSpkPattern == "2/0.1" ||
                strSpkPattern == "2/2" ||
                strSpkPattern == "2/2.1" ||
                strSpkPattern == "2/3" ||
                strSpkPattern == "2/3.1" ||
                strSpkPattern == "2/4" ||
                strSpkPattern == "2/4.1")
            {
                m_comboBoxSpkCentADownMix.Enabled = true;
                m_comboBoxSpkCentADownMix.SelectedIndex = this.m_OldCentADownMix[m_TablePosition.TabIndex];
                this.m_SpkCenterDownMix[this.m_TablePosition.TabIndex].SetData(this.m_OldCentADownMix[m_TablePosition.TabIndex]);
            }
            else
            {
                // Enabled is cleared before the index is forced to 0. SetCenterDownMixToDlnaData
                // records the combo index only while the combo is enabled, so a call to it on this
                // change keeps the earlier choice.
                m_comboBoxSpkCentADownMix.Enabled = false;
                m_comboBoxSpkCentADownMix.SelectedIndex = 0;
                this.m_SpkCenterDownMix[this.m_TablePosition.TabIndex].SetOnOffDlna("OFF");
            }
        }

        /// <summary>
        /// Back-assign is allowed only for layouts without surround-back speakers, and there the
        /// remembered choice is restored. Otherwise it is forced to OFF, and because the setting
        /// is shared by all positions, this affects all of them.
        /// </summary>
        public void SetSpkSurBackAssign(string strSpkPattern)
        {
            if (strSpkPattern == "2/0" ||
                strSpkPattern == "2/0.1" ||
                strSpkPattern == "3/0" ||
                strSpkPattern == "3/0.1" ||
                strSpkPattern == "2/2" ||
                strSpkPattern == "2/2.1" ||
                strSpkPattern == "3/2" ||
                strSpkPattern == "3/2.1")
            {
                m_comboBoxSpkSurBackAssign.Enabled = true;
                try
                {
                    // The remembered code is used directly as the combo index. An index outside
                    // the item list throws, and the message box shows the error.
                    m_comboBoxSpkSurBackAssign.SelectedIndex = this.m_OldSurrBackAssign;
                    this.m_SpkSurBackAssign.SetData(this.m_OldSurrBackAssign);
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message, "Error");
                }
            }
            else
            {
                // As with the downmix combo, disabling first keeps
                // SetSpeakerSurBackAssignToDlnaData from recording the forced 0 as the remembered
                // choice.
                m_comboBoxSpkSurBackAssign.Enabled = false;
                m_comboBoxSpkSurBackAssign.SelectedIndex = 0;
                this.m_SpkSurBackAssign.SetSurBkAsgnDlna("OFF");
            }
        }

        /// <summary>
        /// Display Data
        /// </summary>
        public void DisplayData()
        {
            // Stored codes are used directly as combo indexes, so these combos must list their
            // items in code order: 4ohm, 8ohm; meter, feet; OFF, STD, MAX, AUTO; OFF, ON.
            m_comboBoxSpkSpkImpedance.SelectedIndex = this.m_SpkImpedance.GetData();

            m_comboBoxSpkDistanceUnit.SelectedIndex = this.m_SpkDistanceUnit.GetData();

            this.DisplayTabAndDrangeAndDistance();

            // Runs after the tab is drawn, so the downmix and back-assign combos end with the
            // enable state and remembered values for the current pattern.
            this.SetSpkCenterMixAndSurBackAssign();
        }

        /// <summary>
        /// Redraws the current tab, then the shared compression and unit combos.
        /// </summary>
        private void DisplayTabAndDrangeAndDistance()
        {
            this.DisplayTabErea();

            m_comboBoxSpkDrangeComp.SelectedIndex = this.m_SpkDrangeComp.GetData();
            m_comboBoxSpkDistanceUnit.SelectedIndex = this.m_SpkDistanceUnit.GetData();
        }


        /// <summary>
        /// Redraws everything that belongs to the current seating position: pattern, downmix, name,
        /// speaker table and crossover controls.
        /// </summary>
        private void DisplayTabErea()
        {
            //This is tab sectino.
            m_comboSpkSpeakerPattern.Text = this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].ToSpkPatternString();

            //CenterAdownMix
            this.m_comboBoxSpkCentADownMix.SelectedIndex = this.m_SpkCenterDownMix[this.m_TablePosition.TabIndex].GetData();

            string name = this.m_strSeatingPosition[this.m_TablePosition.TabIndex];
            // A missing or blank name is shown as "Pos." plus the one-based position, so tab 0
            // shows "Pos.1". The flag around the write keeps PositionNameChanged from storing that
            // placeholder, so the stored name stays blank.
            if (name == null || name.Trim().Length == 0)
            {
                int p = this.m_TablePosition.TabIndex + 1;
                name = "Pos." + p.ToString();
            }
            this.m_bPosNameChangeEnable = false;
            m_textBoxSpkSeatingPosition.Text = name;
            this.m_bPosNameChangeEnable = true;

            this.DisplaySpeakerTable();
            this.DisplayCrossoverFreq();
        }

        /// <summary>
        /// Writes the level, distance and size text of the current tab into columns 1 to 3 of every
        /// row. Each value's column is its Param index plus one.
        /// </summary>
        private void DisplaySpeakerTable()
        {
            int icol;
            int iColInd;

            //This is level section.
            icol = (int)Param.Level;
            this.m_itemFrontL.SubItems[icol + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.FrontL, icol].ToLevelString();
            this.m_itemCenter.SubItems[icol + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.Center, icol].ToLevelString();
            this.m_itemFrontR.SubItems[icol + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.FrontR, icol].ToLevelString();
            this.m_itemSurroundL.SubItems[icol + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundL, icol].ToLevelString();
            this.m_itemSurroundR.SubItems[icol + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundR, icol].ToLevelString();
            this.m_itemSurroundBack.SubItems[icol + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBack, icol].ToLevelString();
            this.m_itemSurroundBackL.SubItems[icol + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBackL, icol].ToLevelString();
            this.m_itemSurroundBackR.SubItems[icol + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBackR, icol].ToLevelString();
            this.m_itemSubWoofer.SubItems[icol + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SubWoofer, icol].ToLevelString();

            //This is distance section.
            this.DisplayDistance();


            //This is size section.
            iColInd = (int)Param.Size;
            this.m_itemFrontL.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.FrontL, iColInd].ToSizeString();
            this.m_itemCenter.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.Center, iColInd].ToSizeString();
            this.m_itemFrontR.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.FrontR, iColInd].ToSizeString();
            this.m_itemSurroundL.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundL, iColInd].ToSizeString();
            this.m_itemSurroundR.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundR, iColInd].ToSizeString();
            this.m_itemSurroundBack.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBack, iColInd].ToSizeString();
            this.m_itemSurroundBackL.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBackL, iColInd].ToSizeString();
            this.m_itemSurroundBackR.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBackR, iColInd].ToSizeString();
            // The subwoofer has no editable size, so its cell always reads a grey "N/A" instead of
            // its stored code.
            this.m_itemSubWoofer.SubItems[iColInd + 1].Text = "N/A";
            this.m_itemSubWoofer.SubItems[iColInd + 1].ForeColor = Color.Gray;
        }

        /// <summary>
        /// Display distance
        /// </summary>
        private void DisplayDistance()
        {
            int iColInd;
            //This is distance section.
            iColInd = (int)Param.Distance;
            // Producing the text also caches the displayed value in each SpeakerData, which the
            // distance setters use as the base of their change. After the unit changes, this must
            // run before the next distance edit.
            if (this.m_bFeetMode)
            {
                this.m_itemFrontL.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.FrontL, iColInd].ToDistanceFeetString();
                this.m_itemCenter.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.Center, iColInd].ToDistanceFeetString();
                this.m_itemFrontR.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.FrontR, iColInd].ToDistanceFeetString();
                this.m_itemSurroundL.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundL, iColInd].ToDistanceFeetString();
                this.m_itemSurroundR.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundR, iColInd].ToDistanceFeetString();
                this.m_itemSurroundBack.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBack, iColInd].ToDistanceFeetString();
                this.m_itemSurroundBackL.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBackL, iColInd].ToDistanceFeetString();
                this.m_itemSurroundBackR.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBackR, iColInd].ToDistanceFeetString();
                this.m_itemSubWoofer.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SubWoofer, iColInd].ToDistanceFeetString();
            }
            else
            {
                this.m_itemFrontL.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.FrontL, iColInd].ToDistanceMeterString();
                this.m_itemCenter.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.Center, iColInd].ToDistanceMeterString();
                this.m_itemFrontR.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.FrontR, iColInd].ToDistanceMeterString();
                this.m_itemSurroundL.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundL, iColInd].ToDistanceMeterString();
                this.m_itemSurroundR.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundR, iColInd].ToDistanceMeterString();
                this.m_itemSurroundBack.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBack, iColInd].ToDistanceMeterString();
                this.m_itemSurroundBackL.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBackL, iColInd].ToDistanceMeterString();
                this.m_itemSurroundBackR.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBackR, iColInd].ToDistanceMeterString();
                this.m_itemSubWoofer.SubItems[iColInd + 1].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SubWoofer, iColInd].ToDistanceMeterString();
            }
        }

        public void SetMousePoint(object sender, MouseEventArgs e)
        {
            // Recorded because the label-edit event handled by AppearUpDownEditWindow carries only
            // the item, not the clicked column.
            this.m_MousePos.X = e.X;
            this.m_MousePos.Y = e.Y;
        }

        public void MouseCaptureChanged(bool bMouseCapture)
        {
            // Sets the flag SelectCapable uses to choose between refusing a row and skipping past
            // it.
            this.m_bMouseCaptureChanged = bMouseCapture;
        }

        /// <summary>
        /// Keeps the selection off rows whose speaker is missing from the current pattern, while a
        /// valid row is remembered and focused. For a missing row with the flag set, the selection
        /// is simply dropped. Otherwise the next row in the direction of travel is selected,
        /// downward when the new row is below the remembered one. If that row does not exist, the
        /// indexer throws and the remembered row is selected again.
        /// </summary>
        public void SelectCapable(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                if (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), e.ItemIndex] == true)
                {
                    this.m_iOldSelectedIndex = e.ItemIndex;
                    e.Item.Focused = true;
                }
                else
                {
                    if (this.m_bMouseCaptureChanged)
                    {
                        e.Item.Selected = false;
                    }
                    else
                    {
                        try
                        {
                            // Example with pattern 3/2 and row 4 remembered: moving to row 5
                            // selects row 6. If the handler runs for each newly selected row, it
                            // steps on to 7 and 8. From 8, row 9 does not exist, so row 4 is
                            // selected again.
                            int iRowDic = e.ItemIndex > this.m_iOldSelectedIndex ? 1 : -1;
                            ((ListView)sender).Items[e.ItemIndex + iRowDic].Selected = true;
                        }
                        catch
                        {
                            ((ListView)sender).Items[this.m_iOldSelectedIndex].Selected = true;
                        }
                    }
                }
                // Cleared after every selection so the flag applies to one change only.
                this.m_bMouseCaptureChanged = false;
            }
        }

        /// <summary>
        /// Opens the editor for the cell under the last recorded mouse position. Nothing opens when
        /// no row is hit, when the row's speaker is missing, or when no sub-item is hit. The loop
        /// matches only on the row that owns the clicked sub-item, so i ends up as that row's
        /// index.
        /// </summary>
        public void AppearUpDownEditWindow(object sender, LabelEditEventArgs e)
        {
            ListViewItem lvi = this.m_listViewSpkSpkSetting.GetItemAt(this.m_MousePos.X, this.m_MousePos.Y);
            if (lvi == null)
            {
                return;
            }

            if (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), lvi.Index] != true)
            {
                return;
            }

            ListViewItem.ListViewSubItem lvsi = lvi.GetSubItemAt(this.m_MousePos.X, this.m_MousePos.Y);
            if (lvsi == null)
            {
                return;
            }

            for (int i = 0; i < this.m_listViewSpkSpkSetting.Items.Count; i++)
            {
                // A click on the name column commits any open editor and opens none.
                if (lvsi.Equals(lvi.SubItems[0]))
                {
                    this.DestroyAllEditWindow(true);
                    return;
                }

                // An open editor is committed before its references are replaced. The change flag
                // is raised before it is known whether a size edit will be allowed.
                this.DestroyAllEditWindow(true);
                this.m_LVITM = lvi;
                this.m_LVSBITM = lvsi;

                this.ParamUpdated(true);
                if (lvsi.Equals(this.m_listViewSpkSpkSetting.Items[i].SubItems[1]))
                {
                    this.SetTableIndexPositionData(i, 0);

                    // Front L and R get a lower limit of -10 dB and every other speaker -20 dB.
                    // The upper limit passed is 10 in both cases.
                    if (i == 0 || i == 2)
                    {
                        this.AppearLevelEdit(-10);
                    }
                    else
                    {
                        this.AppearLevelEdit(-20);
                    }
                    return;
                }
                else if (lvsi.Equals(this.m_listViewSpkSpkSetting.Items[i].SubItems[2]))
                {
                    this.SetTableIndexPositionData(i, 1);

                    this.AppearDistanceEdit();
                    return;
                }
                else if (lvsi.Equals(this.m_listViewSpkSpkSetting.Items[i].SubItems[3]))
                {
                    this.SetTableIndexPositionData(i, 2);

                    // Size edits follow the grouping rules: fronts may change only when the
                    // pattern has a subwoofer, centre and surrounds only while the fronts are not
                    // SMALL, and the subwoofer never. The front test reads the Size text shown in
                    // row 0, so it relies on the table being current.
                    switch (i)
                    {
                        case (int)SpPos.FrontL:
                        case (int)SpPos.FrontR:
                            this.m_iSpeakerGroup = 0; //Front
                            if (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), 8] == false)
                            {
                                return;
                            }
                            break;
                        case (int)SpPos.Center:
                            this.m_iSpeakerGroup = 1; //Center
                            if (this.m_listViewSpkSpkSetting.Items[0].SubItems[3].Text == "SMALL")
                            {
                                return;
                            }
                            break;
                        case (int)SpPos.SurroundL:
                        case (int)SpPos.SurroundR:
                        case (int)SpPos.SurroundBack:
                        case (int)SpPos.SurroundBackL:
                        case (int)SpPos.SurroundBackR:
                            this.m_iSpeakerGroup = 2; //Surround
                            if (this.m_listViewSpkSpkSetting.Items[0].SubItems[3].Text == "SMALL")
                            {
                                return;
                            }
                            break;
                        case (int)SpPos.SubWoofer:
                            return;
                    }
                    this.AppearSizeEdit(this.m_listViewSpkSpkSetting.Items[i].SubItems[3].Text);
                    return;
                }
            }
        }

        /// <summary>
        /// Row is the list row and SpPos value. Column is the Param value (0 level, 1 distance, 2
        /// size), not the list column.
        /// </summary>
        private void SetTableIndexPositionData(int iRow, int iColum)
        {
            this.m_TablePosition.Row = iRow;
            this.m_TablePosition.Column = iColum;
        }

        /// <summary>
        /// Opens the level editor once. The start value is the cell text without its two-character
        /// "dB" suffix ("-3.5dB" gives -3.5), and a bare "0" is taken as 0. Losing focus commits
        /// through DestroyAllEditWindow(true).
        /// </summary>
        private void AppearLevelEdit(int iLowLevel)
        {
            if (this.m_UpDownEditLevel == null)
            {
                decimal value;
                value = 0;
                if (!this.m_LVSBITM.Text.Equals("0"))
                {
                    value = decimal.Parse(this.m_LVSBITM.Text.Remove(this.m_LVSBITM.Text.Length - 2));
                }

                this.m_UpDownEditLevel = new UpDownEdit(this.m_listViewSpkSpkSetting, this.m_LVSBITM, value, 1, (decimal)0.5, iLowLevel, 10, false);
                this.m_UpDownEditLevel.LostFocus += new EventHandler(this.m_UpDownEdit_LostFocus);
            }
            return;
        }

        /// <summary>
        /// Shared by the level and distance editors, so losing focus always stores their value.
        /// </summary>
        private void m_UpDownEdit_LostFocus(object sender, EventArgs e)
        {
            this.DestroyAllEditWindow(true);
        }

        /// <summary>
        /// Parses the shown distance back into the feet.inches or metres.centimetres form, clamps
        /// it into the range also passed to the editor, and opens the editor once. A cell reading
        /// "0" gets no editor.
        /// </summary>
        private void AppearDistanceEdit()
        {
            //Distance
            if (this.m_UpDownEditDistance == null && !this.m_LVSBITM.Text.Equals("0"))
            {
                string[] str;
                decimal decValueFeet;
                decimal decValueMeter;
                if (this.m_bFeetMode)
                {
                    // "9ft10in" splits on 't' into "9f" and "10in". Trimming gives 9 and 10, so
                    // the value is 9.10, meaning 10 inches and not a tenth of a foot.
                    str = this.m_LVSBITM.Text.Split('t');
                    str[0] = str[0].Remove(str[0].Length - 1);
                    str[1] = str[1].Remove(str[1].Length - 2);

                    // The clamp keeps a value shown from an out-of-range code within the editor's
                    // 3.03..32.09 range.
                    decValueFeet = decimal.Parse(str[0]) + decimal.Parse(str[1]) / 100;
                    if (decValueFeet < (decimal)3.03)
                    {
                        decValueFeet = (decimal)3.03;
                    }
                    else if (decValueFeet > (decimal)32.09)
                    {
                        decValueFeet = (decimal)32.09;
                    }
                    this.m_UpDownEditDistance = new UpDownEdit(this.m_listViewSpkSpkSetting, this.m_LVSBITM, decValueFeet, 2, (decimal)0.01, (decimal)3.03, (decimal)32.09, true);
                }
                else
                {
                    // "3m25cm" splits on 'm' into "3", "25c" and an empty tail. Trimming the 'c'
                    // gives 3.25.
                    str = this.m_LVSBITM.Text.Split('m');
                    str[1] = str[1].Remove(str[1].Length - 1);

                    decValueMeter = decimal.Parse(str[0]) + decimal.Parse(str[1]) / 100;
                    if (decValueMeter < 1)
                    {
                        decValueMeter = 1;
                    }
                    else if (decValueMeter > 10)
                    {
                        decValueMeter = 10;
                    }
                    this.m_UpDownEditDistance = new UpDownEdit(this.m_listViewSpkSpkSetting, this.m_LVSBITM, decValueMeter, 2, (decimal)0.01, (decimal)1.00, 10, false);
                }
                this.m_UpDownEditDistance.LostFocus += new EventHandler(this.m_UpDownEdit_LostFocus);
            }
        }

        /// <summary>
        /// Remembers the current size so the commit can tell whether it changed. Choosing an item
        /// and losing focus both commit the pull-down's choice.
        /// </summary>
        private void AppearSizeEdit(string strOldSize)
        {
            if (this.m_PullDownEditSize == null)
            {
                this.m_strOldSelectedSize = strOldSize;
                string[] pdListData = new string[] { "SMALL", "LARGE" };
                this.m_PullDownEditSize = new PullDownEdit(this.m_listViewSpkSpkSetting, this.m_LVSBITM, pdListData);
                this.m_PullDownEditSize.Choiced += new EventHandler(this.m_PullDownEditSize_Choiced);
                this.m_PullDownEditSize.LostFocus += new EventHandler(this.m_PullDownEditSize_LostFocus);
            }
        }

        /// <summary>
        /// The false argument affects only level and distance editors; the size choice is still
        /// applied.
        /// </summary>
        private void m_PullDownEditSize_LostFocus(object sender, EventArgs e)
        {
            this.DestroyAllEditWindow(false);
        }

        private void m_PullDownEditSize_Choiced(object sender, EventArgs e)
        {
            this.DestroyAllEditWindow(false);
        }

        /// <summary>
        /// Closes whichever editor is open, checking level, then distance, then size, and handles
        /// only the first one found. bUpdateValue decides whether a level or distance value is
        /// stored. A size choice is applied either way when it differs from the size the pull-down
        /// opened with. Values go to the cell recorded in m_TablePosition on the current tab.
        /// </summary>
        public void DestroyAllEditWindow(bool bUpdateValue)
        {
            if (this.m_UpDownEditLevel != null)
            {
                if (bUpdateValue)
                {
                    // An edit on row 5 (Surround Back) or row 6 (Surround Back L) is written to
                    // both rows, and the whole table is redrawn so both cells show it.
                    if (this.m_TablePosition.Row == 5 || this.m_TablePosition.Row == 6)
                    {
                        this.m_strSpeakerData[this.m_TablePosition.TabIndex, 5, this.m_TablePosition.Column].SetLevelData(this.m_UpDownEditLevel.GetUpDownString());
                        this.m_LVSBITM.Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, 5, this.m_TablePosition.Column].ToLevelString();
                        this.m_strSpeakerData[this.m_TablePosition.TabIndex, 6, this.m_TablePosition.Column].SetLevelData(this.m_UpDownEditLevel.GetUpDownString());
                        this.m_LVSBITM.Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, 6, this.m_TablePosition.Column].ToLevelString();
                        this.DisplaySpeakerTable();
                    }
                    else
                    {
                        this.m_strSpeakerData[this.m_TablePosition.TabIndex, this.m_TablePosition.Row, this.m_TablePosition.Column].SetLevelData(this.m_UpDownEditLevel.GetUpDownString());
                        this.m_LVSBITM.Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, this.m_TablePosition.Row, this.m_TablePosition.Column].ToLevelString();
                    }
                }

                this.m_UpDownEditLevel.Destroy();
                this.m_UpDownEditLevel = null;
            }
            else if (this.m_UpDownEditDistance != null)
            {
                if (bUpdateValue)
                {
                    // The feet or metre setter is chosen by the current display mode, matching how
                    // the editor's value was parsed. For rows 5 and 6, each row's change is
                    // measured from its own cached value, so both show the edited value even if
                    // their hidden remainders differ.
                    if (this.m_bFeetMode)
                    {
                        if (this.m_TablePosition.Row == 5 || this.m_TablePosition.Row == 6)
                        {
                            this.m_strSpeakerData[this.m_TablePosition.TabIndex, 5, this.m_TablePosition.Column].SetDistanceFeetDlna(this.m_UpDownEditDistance.GetValue());
                            this.m_LVSBITM.Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, 5, this.m_TablePosition.Column].ToDistanceFeetString();
                            this.m_strSpeakerData[this.m_TablePosition.TabIndex, 6, this.m_TablePosition.Column].SetDistanceFeetDlna(this.m_UpDownEditDistance.GetValue());
                            this.m_LVSBITM.Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, 6, this.m_TablePosition.Column].ToDistanceFeetString();
                            this.DisplaySpeakerTable();
                        }
                        else
                        {
                            this.m_strSpeakerData[this.m_TablePosition.TabIndex, this.m_TablePosition.Row, this.m_TablePosition.Column].SetDistanceFeetDlna(this.m_UpDownEditDistance.GetValue());
                            this.m_LVSBITM.Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, this.m_TablePosition.Row, this.m_TablePosition.Column].ToDistanceFeetString();
                        }
                    }
                    else
                    {
                        if (this.m_TablePosition.Row == 5 || this.m_TablePosition.Row == 6)
                        {
                            this.m_strSpeakerData[this.m_TablePosition.TabIndex, 5, this.m_TablePosition.Column].SetDistanceMeterDlna(this.m_UpDownEditDistance.GetValue());
                            this.m_LVSBITM.Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, 5, this.m_TablePosition.Column].ToDistanceMeterString();
                            this.m_strSpeakerData[this.m_TablePosition.TabIndex, 6, this.m_TablePosition.Column].SetDistanceMeterDlna(this.m_UpDownEditDistance.GetValue());
                            this.m_LVSBITM.Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, 6, this.m_TablePosition.Column].ToDistanceMeterString();
                            this.DisplaySpeakerTable();
                        }
                        else
                        {
                            this.m_strSpeakerData[this.m_TablePosition.TabIndex, this.m_TablePosition.Row, this.m_TablePosition.Column].SetDistanceMeterDlna(this.m_UpDownEditDistance.GetValue());
                            this.m_LVSBITM.Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, this.m_TablePosition.Row, this.m_TablePosition.Column].ToDistanceMeterString();
                        }
                    }
                }
                this.m_UpDownEditDistance.Destroy();
                this.m_UpDownEditDistance = null;
            }
            else if (this.m_PullDownEditSize != null)
            {
                string strNewSelectedSize;
                int iGroupNumber = 0;
                strNewSelectedSize = this.m_PullDownEditSize.GetString();
                // The group decides which speakers change with the chosen one, and ChangeSizeGroup
                // then applies the size to that group.
                if (this.m_strOldSelectedSize != strNewSelectedSize)
                {
                    switch (this.m_iSpeakerGroup)
                    {
                        // Fronts SMALL makes every speaker but the subwoofer SMALL and, if the
                        // surrounds were large, records type 2. Fronts LARGE restores only front
                        // and centre (group 5) when the type is 1, and all eight speakers (group
                        // 4) when it is 2. Example: surrounds set SMALL first, then fronts SMALL,
                        // then fronts LARGE leaves the surrounds SMALL. With the surrounds
                        // untouched, the same steps return all eight to LARGE.
                        case 0: //Front
                            if (strNewSelectedSize == "SMALL")
                            {
                                iGroupNumber = 4;
                                this.m_bFrontSize = false;
                                this.m_bCenterSize = false;
                                if (this.m_bSurroundSize == true)
                                {
                                    this.m_bSurroundSize = false;
                                    this.m_iSmallType[this.m_TablePosition.TabIndex] = 2;
                                }
                            }
                            else
                            {
                                this.m_bFrontSize = true;
                                if (this.m_iSmallType[this.m_TablePosition.TabIndex] == 1)
                                {
                                    iGroupNumber = 5;
                                    this.m_bSurroundSize = false;
                                }
                                else
                                {
                                    iGroupNumber = 4;
                                    this.m_bSurroundSize = true;
                                }
                                this.m_bCenterSize = true;
                            }
                            break;
                        case 1: //Center
                            iGroupNumber = 1;
                            this.m_bCenterSize = strNewSelectedSize == "SMALL" ? false : true;
                            break;
                        case 2: //Surround
                            iGroupNumber = 2;
                            // A direct surround change sets type 1, so a later fronts-to-LARGE no
                            // longer brings the surrounds back.
                            this.m_iSmallType[this.m_TablePosition.TabIndex] = 1;
                            this.m_bSurroundSize = strNewSelectedSize == "SMALL" ? false : true;
                            break;
                        case 3: //SurroundBack
                            iGroupNumber = 3;
                            break;
                    }
                    // Column 3 is the list's Size column.
                    this.ChangeSizeGroup(iGroupNumber, 3, strNewSelectedSize);
                }
                // The pull-down is closed whether or not the size changed.
                this.m_PullDownEditSize.Destroy();
                this.m_PullDownEditSize = null;
            }
        }

        /// <summary>
        /// Writes the size to every speaker of the group on the current tab and shows it in the
        /// given list column. It then refreshes the crossover controls, whose enable state depends
        /// on sizes. An unknown group number returns without changing anything.
        /// </summary>
        private void ChangeSizeGroup(int iGroupNumber, int iColumNumber, string strSetting)
        {
            int[] iItemSizeGroup = null;
            switch (iGroupNumber)
            {
                case 0: //Front
                    iItemSizeGroup = new int[] { (int)SpPos.FrontL, (int)SpPos.FrontR }; break;
                case 1: //Center
                    iItemSizeGroup = new int[] { (int)SpPos.Center }; break;
                case 2: //Surround
                    iItemSizeGroup = new int[] { (int)SpPos.SurroundL, (int)SpPos.SurroundR, (int)SpPos.SurroundBack, (int)SpPos.SurroundBackL, (int)SpPos.SurroundBackR }; break;
                case 3: //Subwoofer
                    iItemSizeGroup = new int[] { (int)SpPos.SubWoofer }; break;
                case 4: //All but subwoofer
                    iItemSizeGroup = new int[] { (int)SpPos.FrontL, (int)SpPos.FrontR, (int)SpPos.Center, (int)SpPos.SurroundL, (int)SpPos.SurroundR, (int)SpPos.SurroundBack, (int)SpPos.SurroundBackL, (int)SpPos.SurroundBackR }; break;
                case 5: //Front and center
                    iItemSizeGroup = new int[] { (int)SpPos.FrontL, (int)SpPos.FrontR, (int)SpPos.Center }; break;
                default:
                    return;
            }

            for (int i = 0; i < iItemSizeGroup.Length; i++)
            {
                // Index 2 is Param.Size, and the cell text is taken back from the stored code, so
                // unknown setting text shows as LARGE.
                this.m_strSpeakerData[this.m_TablePosition.TabIndex, iItemSizeGroup[i], 2].SetSizeDlna(strSetting);
                this.m_listViewSpkSpkSetting.Items[iItemSizeGroup[i]].SubItems[iColumNumber].Text = this.m_strSpeakerData[this.m_TablePosition.TabIndex, iItemSizeGroup[i], 2].ToSizeString();
            }
            this.DisplayCrossoverFreq();
        }

        /// <summary>
        /// A crossover control is enabled only when its group has a speaker that exists in the
        /// pattern and is SMALL. For the surround group, any of the five surround speakers counts.
        /// </summary>
        private void DisplayCrossoverFreq()
        {
            if ((this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), (int)SpPos.FrontL] == true &&
                 this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.FrontL, (int)Param.Size].ToSizeString() == "SMALL") ||
                (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), (int)SpPos.FrontR] == true &&
                 this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.FrontR, (int)Param.Size].ToSizeString() == "SMALL"))
            {
                this.m_numericUpDownSpkFront.Enabled = true;
                this.m_numericUpDownSpkFront.BackColor = Color.White;
            }
            else
            {
                this.m_numericUpDownSpkFront.Enabled = false;
                this.m_numericUpDownSpkFront.BackColor = Color.Empty;
            }
            // The value is shown from the stored code whether or not the control is enabled; code
            // 8 shows 120.
            this.m_numericUpDownSpkFront.Value = this.m_SpkCrossFreqFront[this.m_TablePosition.TabIndex].ToFreqValue();

            if (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), (int)SpPos.Center] == true)
            {
                if (this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.Center, (int)Param.Size].ToSizeString() == "SMALL")
                {
                    this.m_numericUpDownSpkCenter.Enabled = true;
                    this.m_numericUpDownSpkCenter.BackColor = Color.White;
                }
                else
                {
                    this.m_numericUpDownSpkCenter.Enabled = false;
                    this.m_numericUpDownSpkCenter.BackColor = Color.Empty;
                }
            }
            else
            {
                this.m_numericUpDownSpkCenter.Enabled = false;
                this.m_numericUpDownSpkCenter.BackColor = Color.Empty;
            }
            this.m_numericUpDownSpkCenter.Value = this.m_SpkCrossFreqCenter[this.m_TablePosition.TabIndex].ToFreqValue();

            if ((this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), (int)SpPos.SurroundL] == true &&
                 this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundL, (int)Param.Size].ToSizeString() == "SMALL") ||
                (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), (int)SpPos.SurroundR] == true &&
                 this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundR, (int)Param.Size].ToSizeString() == "SMALL") ||
                (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), (int)SpPos.SurroundBack] == true &&
                 this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBack, (int)Param.Size].ToSizeString() == "SMALL") ||
                (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), (int)SpPos.SurroundBackL] == true &&
                 this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBackL, (int)Param.Size].ToSizeString() == "SMALL") ||
                (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), (int)SpPos.SurroundBackR] == true &&
                 this.m_strSpeakerData[this.m_TablePosition.TabIndex, (int)SpPos.SurroundBackR, (int)Param.Size].ToSizeString() == "SMALL"))
            {
                this.m_numericUpDownSpkSurround.Enabled = true;
                this.m_numericUpDownSpkSurround.BackColor = Color.White;
            }
            else
            {
                this.m_numericUpDownSpkSurround.Enabled = false;
                this.m_numericUpDownSpkSurround.BackColor = Color.Empty;
            }
            this.m_numericUpDownSpkSurround.Value = this.m_SpkCrossFreqSurround[this.m_TablePosition.TabIndex].ToFreqValue();
        }

        /// <summary>
        /// True when the current pattern has a single Surround Back or both Surround Back L and R.
        /// That is the eight patterns 2/3, 3/3, 2/4 and 3/4 with and without .1, the same set
        /// CheckAndChangeSurrBackSpeakerPattern reduces.
        /// </summary>
        public bool IsSurroundBackLREnable()
        {
            if (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), 5] == true ||
                (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), 6] == true &&
                 this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), 7] == true))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// SubItem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Only changes are set: Mono's list view redraws on every set, even of the same value.
            bool bDraw;
            // True when the row's speaker exists in the current pattern. Missing speakers are
            // drawn in regular light grey.
            bDraw = this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), e.ItemIndex];

            // Read from the shown text, like the size-edit test, so the greying matches what
            // AppearUpDownEditWindow allows.
            bool bFrontSmall = (this.m_itemFrontL.SubItems[3].Text == "SMALL");

            //Size column text is gray
            bool bDistanceColorChangeToGray = false;

            // The grey rules for the size column mirror the size-edit rules: front rows grey out
            // without a subwoofer, centre and surround rows while the fronts are SMALL, the
            // subwoofer always, and any row whose speaker is missing. Rows 0, 2, 4, 6 and 8 also
            // get back the tint Init gave them.
            switch (e.ItemIndex)
            {
                case 0://Front L
                    bDistanceColorChangeToGray = (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), 8] == false || bDraw == false);
                    if (e.SubItem.BackColor != Color.FromArgb(217, 231, 247)) e.SubItem.BackColor = Color.FromArgb(217, 231, 247);
                    break;
                case 1://Center
                    bDistanceColorChangeToGray = (bFrontSmall == true || bDraw == false);
                    break;
                case 2://Front R
                    bDistanceColorChangeToGray = (this.bSpeakerCapable[this.m_SpkSpeakerPattern[this.m_TablePosition.TabIndex].GetData(), 8] == false || bDraw == false);
                    if (e.SubItem.BackColor != Color.FromArgb(217, 231, 247)) e.SubItem.BackColor = Color.FromArgb(217, 231, 247);
                    break;
                case 3://Surround L
                    bDistanceColorChangeToGray = (bFrontSmall == true || bDraw == false);
                    break;
                case 4://Surround R
                    bDistanceColorChangeToGray = (bFrontSmall == true || bDraw == false);
                    if (e.SubItem.BackColor != Color.FromArgb(217, 231, 247)) e.SubItem.BackColor = Color.FromArgb(217, 231, 247);
                    break;
                case 5://Surround Back
                    bDistanceColorChangeToGray = (bFrontSmall == true || bDraw == false);
                    break;
                case 6://Surround Back L
                    bDistanceColorChangeToGray = (bFrontSmall == true || bDraw == false);
                    if (e.SubItem.BackColor != Color.FromArgb(217, 231, 247)) e.SubItem.BackColor = Color.FromArgb(217, 231, 247);
                    break;
                case 7://Surround Back R
                    bDistanceColorChangeToGray = (bFrontSmall == true || bDraw == false);
                    break;
                case 8://Sub Woofer
                    bDistanceColorChangeToGray = true;
                    if (e.SubItem.BackColor != Color.FromArgb(217, 231, 247)) e.SubItem.BackColor = Color.FromArgb(217, 231, 247);
                    break;
                default:
                    break;
            }

            // Selected rows are filled with the highlight colour instead of the normal background.
            if ((e.ItemState & ListViewItemStates.Selected) != 0)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            }
            else
            {
                e.DrawBackground();
            }

            Color cl;
            Font ft;
            // Column 3 is Size. A greyed size is regular grey, or light grey when the speaker is
            // missing. Every other cell of a present speaker is bold black, or highlight text when
            // selected.
            if (e.ColumnIndex != 3)
            {
                if (bDraw)
                {
                    cl = (e.ItemState & ListViewItemStates.Selected) != 0 ? SystemColors.HighlightText : Color.Black;
                    ft = this.m_BoldFont;
                }
                else
                {
                    cl = Color.LightGray;
                    ft = this.m_RegularFont;
                }
            }
            else
            {
                if (bDistanceColorChangeToGray == true)
                {
                    if (bDraw)
                    {
                        cl = Color.Gray;
                    }
                    else
                    {
                        cl = Color.LightGray;
                    }
                    ft = this.m_RegularFont;
                }
                else
                {
                    cl = (e.ItemState & ListViewItemStates.Selected) != 0 ? SystemColors.HighlightText : Color.Black;
                    ft = this.m_BoldFont;
                }
            }
            if (e.SubItem.ForeColor != cl) e.SubItem.ForeColor = cl;
            if (e.SubItem.Font != ft) e.SubItem.Font = ft;

            if (e.ColumnIndex == 0)
            {
                e.DrawText(TextFormatFlags.Default);
            }
            else
            {
                e.DrawText();
            }
        }

        /// <summary>
        /// Any combo text other than "feet" selects metres, and the unit code follows the same
        /// text, so unknown text stores meter. The distances are redrawn at once, which also
        /// refreshes the cached values the distance setters start from, and the change flag is
        /// raised.
        /// </summary>
        public void SetDistanceMode(object sender, EventArgs e)
        {
            if (((ComboBox)sender).Text == "feet")
            {
                this.m_bFeetMode = true;
            }
            else
            {
                this.m_bFeetMode = false;
            }
            this.m_SpkDistanceUnit.SetDistUnitDlna(((ComboBox)sender).Text);

            this.DisplayDistance();
            this.ParamUpdated(true);
        }

        /// <summary>
        /// Only the code changes; unlike the crossover setters, this does not raise the change
        /// flag.
        /// </summary>
        public void SetSpeakerInpedanceToDlnaData(string strData)
        {
            this.m_SpkImpedance.SetInpedanceDlna(strData);
        }

        /// <summary>
        /// Compares with the current text first, so repeating the same value does not raise the
        /// change flag. Unknown text stores code 0, the 40 step.
        /// </summary>
        public void SetSpeakerFrontToDlnaData(string strData)
        {
            string str = this.m_SpkCrossFreqFront[this.m_TablePosition.TabIndex].ToFreaqString();
            if (str != strData)
            {
                this.m_SpkCrossFreqFront[this.m_TablePosition.TabIndex].SetFreaqDlna(strData);
                this.ParamUpdated(true);
            }
        }

        public void SetSpeakerCenterToDlnaData(string strData)
        {
            string str = this.m_SpkCrossFreqCenter[this.m_TablePosition.TabIndex].ToFreaqString();
            if (str != strData)
            {
                this.m_SpkCrossFreqCenter[this.m_TablePosition.TabIndex].SetFreaqDlna(strData);
                this.ParamUpdated(true);
            }
        }

        public void SetSpeakerSurroundToDlnaData(string strData)
        {
            string str = this.m_SpkCrossFreqSurround[this.m_TablePosition.TabIndex].ToFreaqString();
            if (str != strData)
            {
                this.m_SpkCrossFreqSurround[this.m_TablePosition.TabIndex].SetFreaqDlna(strData);
                this.ParamUpdated(true);
            }
        }

        /// <summary>
        /// Stores the choice for all positions. The combo index is remembered only while the combo
        /// is enabled, so a forced OFF does not replace the choice restored later. That index is
        /// later used directly as the code, so the combo items must be in code order.
        /// </summary>
        public void SetSpeakerSurBackAssignToDlnaData(string strData)
        {
            this.m_SpkSurBackAssign.SetSurBkAsgnDlna(strData);
            if (this.m_comboBoxSpkSurBackAssign.Enabled)
            {
                this.m_OldSurrBackAssign = this.m_comboBoxSpkSurBackAssign.SelectedIndex;
            }
        }

        public void SetSpeakerDrangeCompToDlnaData(string strData)
        {
            this.m_SpkDrangeComp.SetDrangeCompDlna(strData);
        }

        /// <summary>
        /// Per-position counterpart of the back-assign setter: it stores ON or OFF for the current
        /// tab and remembers the combo index only while the combo is enabled.
        /// </summary>
        public void SetCenterDownMixToDlnaData(string strData)
        {
            this.m_SpkCenterDownMix[this.m_TablePosition.TabIndex].SetOnOffDlna(strData);
            if (this.m_comboBoxSpkCentADownMix.Enabled)
            {
                this.m_OldCentADownMix[this.m_TablePosition.TabIndex] = this.m_comboBoxSpkCentADownMix.SelectedIndex;
            }
        }

        /// <summary>
        /// Stores the text box's text as the current tab's name unless the flag shows the change
        /// came from code. Returns true only when a name was stored.
        /// </summary>
        public bool PositionNameChanged(object sender, EventArgs e)
        {
            bool ret = false;
            if (this.m_bPosNameChangeEnable)
            {
                string name = ((TextBox)sender).Text;
                if (name.Contains("^"))
                {
                    ((TextBox)sender).Text = name.Replace("^", "");
                    // A name containing '^' is not stored by this call; the character is removed
                    // from the box and a message is shown.
                    MessageBox.Show(Belbenor.Properties.Resources.CantContain, "Speaker Settings");
                }
                else
                {
                    this.m_strSeatingPosition[this.m_TablePosition.TabIndex] = name;
                    ret = true;
                }
            }
            // Re-armed on every call, so a cleared flag suppresses exactly one change.
            this.m_bPosNameChangeEnable = true;
            return ret;
        }

        /// <summary>
        /// On entering the box, the placeholder is replaced by the stored name (empty if none),
        /// written with the flag cleared so it is not stored again.
        /// </summary>
        public void SpkSeatingPosition_Enter(object sender, EventArgs e)
        {
            string text = this.m_strSeatingPosition[this.m_TablePosition.TabIndex];
            this.m_bPosNameChangeEnable = false;
            ((TextBox)sender).Text = text;
            this.m_bPosNameChangeEnable = true;
        }

        /// <summary>
        /// On leaving, a blank name is shown as "Pos.N" without storing it. A real name is written
        /// back with the flag set, so if PositionNameChanged runs it stores the same name again.
        /// </summary>
        public void SpkSeatingPosition_Leave(object sender, EventArgs e)
        {
            string name = this.m_strSeatingPosition[this.m_TablePosition.TabIndex];
            if (name == null || name.Trim().Length == 0)
            {
                int p = this.m_TablePosition.TabIndex + 1;
                name = "Pos." + p.ToString();
                this.m_bPosNameChangeEnable = false;
                m_textBoxSpkSeatingPosition.Text = name;
                this.m_bPosNameChangeEnable = true;
            }
            else
            {
                m_textBoxSpkSeatingPosition.Text = name;
            }
        }

        public void SpkSeatingPosition_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}
