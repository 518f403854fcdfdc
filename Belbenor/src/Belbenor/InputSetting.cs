/*
 * Manages the input settings page. Per-input values and global values are held in InpSetData
 * cells, loaded from and saved to the settings interface, shown in an owner-drawn list view and a
 * set of combo boxes, and edited in place through pop-up pull-downs and a name text box. Init must
 * run first to take the form's controls. SetInputSettingListViewItem then builds the columns and
 * rows, lays out the global controls and displays the data. A click is recorded by SetMousePoint
 * and handled by AppearTextEditWindow, which opens one editor; DestroyAllEditWindow saves or
 * discards its value and closes it. Values are stored as numbers and converted to and from text by
 * matching method pairs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Belbenor.Properties;

namespace Belbenor
{
    internal class InputSetting
    {
        /// <summary>
        /// Text shown in a list cell whose setting does not apply to that input type. It is also
        /// compared against cell text when deciding whether the Decode Priority cell is greyed,
        /// both in DisplayIndivData and after an audio assignment edit, so the same constant must
        /// be used everywhere.
        /// </summary>
        private const string cnstrNA = "N/A";
        /// <summary>
        /// Icon width in pixels, used only to centre the icon horizontally in its column in
        /// DrawIcon. The drawn width itself is worked out from the cell height, so changing this
        /// moves the icon but does not resize it.
        /// </summary>
        private const int ICONIMAGEWIDTH = 25;

        /// <summary>
        /// Settings table indexed by [input type, (int)Param]. Init sizes it to m_SourceListCount
        /// types by 10 parameters, one slot for each Param value, so every InpType value has a slot
        /// even when this model hides that input. List rows reach the first index only through
        /// IFDataOfRow, never directly.
        /// </summary>
        private InpSetData[,] m_strSourceListData;

        private ListView m_listViewInpSouceList;
        private ComboBox m_comboBoxInpDualMode;
        private ComboBox m_comboBoxInpDigitalFilter;
        private ComboBox m_comboBoxInpResolution;
        private ComboBox m_comboBoxInpZoneRes;
        private ComboBox m_comboBoxInpContHDMI;
        private ComboBox m_comboBoxInpAudioOut;
        private ComboBox m_comboBoxInpHATS;
        private ComboBox m_comboBoxInpVDirect;
        private ComboBox m_comboBoxInpNight;
        private Label m_labelDualMono;
        private Label m_labelDualNight;
        private Label m_labelDigitalFilter;
        private Label m_labelInpHATS;
        private Label m_labelInpSoundField;
        private ComboBox m_comboBoxInpSoundField;
        private Label m_labelInpPassThrough;
        private ComboBox m_comboBoxInpPassThrough;
        private Label m_labelInpSync;
        private ComboBox m_comboBoxInpSync;
        private Label m_labelInpZoneResolution;
        private GroupBox m_groupInpAudio;
        private GroupBox m_groupBoxInpHDMI;
        /// <summary>
        /// Row items of the list view, in display order. Index n is the same row as list item n and
        /// as m_arrayInputItem[n], so it is indexed by display row, not by input type.
        /// </summary>
        private ListViewItem[] m_Item;
        /// <summary>
        /// The item and sub-item under the last click, set in AppearTextEditWindow. Every editor is
        /// created over m_LVSBITM, so the editor appears over the cell that was clicked.
        /// </summary>
        private ListViewItem m_LVITM;
        private ListViewItem.ListViewSubItem m_LVSBITM;

        /// <summary>
        /// At most one of these editor fields is non-null at any time. Each Appear method creates
        /// its editor only while its own field is null, and DestroyAllEditWindow clears whichever
        /// one is set before another can open.
        /// </summary>
        private PullDownImgEdit m_PullDownIcon;
        private TextBoxEdit m_TextBoxName;
        private PullDownEdit m_PullDownVideoAssign;
        private PullDownEdit m_PullDownAudioAssign;
        private PullDownEdit m_PullDownSoundField;
        private PullDownEdit m_PullDownAVSync;
        private PullDownEdit m_PullDownDPriority;
        private PullDownEdit m_PullDownSWLevel;
        private PullDownEdit m_PullDownSWLPF;
        /// <summary>
        /// Last mouse position in list-view coordinates, written by SetMousePoint.
        /// AppearTextEditWindow hit-tests with this stored position instead of reading the mouse
        /// again.
        /// </summary>
        private Point m_MousePos;
        /// <summary>
        /// Row and column of the cell being edited. Row is a display row, not an input type, so
        /// anything that reads or writes stored data converts it with IFDataOfRow first. Colum
        /// holds a Param value.
        /// </summary>
        private TablePosition m_TablePosition = new TablePosition();
        /// <summary>
        /// Changed flags that callers read back through the Is... methods. The individual flag is
        /// also set to true whenever a click on a cell gets as far as the editor checks in
        /// AppearTextEditWindow. This class never clears either flag except through the public
        /// setters.
        /// </summary>
        private bool m_bIndivUpdateParam;
        private bool m_bGlobalUpdateParam;
        /// <summary>
        /// Number of InpType values. It sizes the first dimension of m_strSourceListData. The read
        /// and write loops in GetIndividualDataFromIF and SetIndividualDataToIF use the literal 22
        /// instead, so the enum, this field and those loops have to agree.
        /// </summary>
        private int m_SourceListCount = 22; // InpType
        private int m_iDestination;
        /// <summary>
        /// Settings interface used for every read and write. Init sets it, and none of the
        /// ...FromIF or ...ToIF methods work before that.
        /// </summary>
        private IPSTRDataIFLib.IPSTRSettings m_iStrDataIF;
        /// <summary>
        /// Structures last read from the interface. The ...ToIF methods assign fields of these same
        /// structures and hand them back, so a field this class does not assign goes back with
        /// whatever value it last held.
        /// </summary>
        private IPSTRDataIFLib.INDIVIDUAL_INPUT_SETTINGS m_pIndivInput;
        private IPSTRDataIFLib.GLOBAL_INPUT_SETTINGS m_pGlobalInput;
        /// <summary>
        /// True only while m_TextBoxName_TextChanged is running. DestroyAllEditWindow returns at
        /// once while it is set.
        /// </summary>
        private bool bInTextChanged;

        /// <summary>
        /// Global settings, one cell each. Each holds the number that is written to the matching
        /// interface field and is also used directly as the SelectedIndex of the matching combo
        /// box.
        /// </summary>
        InpSetData m_iDualMode = new InpSetData();
        InpSetData m_iDigitalFilter = new InpSetData();
        InpSetData m_iNightMode = new InpSetData();
        InpSetData m_iResolution = new InpSetData();
        InpSetData m_iZoneResolution = new InpSetData();
        InpSetData m_iControlHDMI = new InpSetData();
        InpSetData m_iAudioOut = new InpSetData();
        InpSetData m_iHATS = new InpSetData();
        InpSetData m_iVideoDirect = new InpSetData();
        InpSetData m_Sound_Field = new InpSetData();
        InpSetData m_24p_Sync = new InpSetData();
        InpSetData m_Pass_Through = new InpSetData();

        /// <summary>
        /// Input types shown in the list, in display order, stored as boxed ints.
        /// SetInputSettingListViewItem fills it. IFDataOfRow and RowOfIFData translate between rows
        /// and types through it, so its order decides what every row means.
        /// </summary>
        System.Collections.ArrayList m_arrayInputItem = new System.Collections.ArrayList();
        /// <summary>
        /// Font that DrawIcon puts on the Function sub-item and on the Name through Decode Priority
        /// sub-items. It is compared with the current font before assignment, so it is set only
        /// when it differs.
        /// </summary>
        private Font IndivFont = new Font("Arial", 9);

        private enum InpType
        {
            /// <summary>
            /// Values run from 0 to Tuner at 21, 22 in all, matching m_SourceListCount. Each value
            /// is both the first index of m_strSourceListData and the index into the interface's
            /// m_Input array. The display order is set separately by m_arrayInputItem.
            /// </summary>
            Video1 = 0,
            Video2,
            BD,
            DVD,
            SAT,
            TV,
            Tape,
            MD,
            SACD_CD,
            Phono,
            MultiIn,
            DMPORT1,
            DMPORT2,
            HDMI1,
            HDMI2,
            HDMI3,
            HDMI4,
            HDMI5,
            HDMI6,
            Server,
            Rhapsody,
            Tuner    
        }
        
        /// <summary>
        /// One stored setting, with a string part used for Function and Name and a number part used
        /// for everything else. The Set...Dlna methods turn display text into the number, and the
        /// To...String methods turn it back, so each pair must use the same table. The cells are
        /// array elements or fields, and the methods are called on them directly, so the changes
        /// land in the stored value and not in a copy.
        /// </summary>
        private struct InpSetData
        {
            private string m_strData;
            private int m_iData;

            /// <summary>
            /// Resets only the number to 0. The string part keeps its value.
            /// </summary>
            public void Init()
            {
                m_iData = 0;
            }

            public bool SetData(string strNewData)
            {
                // Returns true only when the value actually changed, so a caller can tell an edit
                // from a repeat of the same value.
                if (m_strData != strNewData)
                {
                    m_strData = strNewData;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Number overload with the same changed-or-not result as the string overload. Every
            /// caller in this class ignores the result.
            /// </summary>
            public bool SetData(int iNewData)
            {
                if (m_iData != iNewData)
                {
                    m_iData = iNewData;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Returns the number. A cell that has only ever been given a string returns 0.
            /// </summary>
            public int GetData()
            {
                return m_iData;
            }

            /// <summary>
            /// Returns null for a cell that has never been given a string. DisplayIndivData checks
            /// for that null on the Name column before trimming.
            /// </summary>
            public string GetstrData()
            {
                return m_strData;
            }

            public void SetIconDlna(string strInData)
            {
                int iData = 0;

                // Any file name not listed maps to 0, the same as ICON_COMPOUND.png. The numbers
                // double as image-list indexes in DrawIcon, so this table, ToIconString and the
                // item array in AppearIconEdit must keep the same order.
                switch (strInData)
                {
                    case "ICON_COMPOUND.png":
                        iData = 0;
                        break;
                    case "ICON_AMP.png":
                        iData = 1;
                        break;
                    case "ICON_PC.png":
                        iData = 2;
                        break;
                    case "ICON_GAME.png":
                        iData = 3;
                        break;
                    case "ICON_TV.png":
                        iData = 4;
                        break;
                    case "ICON_DISC.png":
                        iData = 5;
                        break;
                    case "ICON_MD.png":
                        iData = 6;
                        break;
                    case "ICON_TAPE.png":
                        iData = 7;
                        break;
                    case "ICON_PHONO.png":
                        iData = 8;
                        break;
                    case "ICON_HDMI.png":
                        iData = 9;
                        break;
                    case "ICON_MULTIIN.png":
                        iData = 10;
                        break;
                    case "ICON_DMPORT.png":
                        iData = 11;
                        break;
                    case "ICON_TUNER.png":
                        iData = 12;
                        break;
                    case "ICON_HADYCAM.png":
                        iData = 13;
                        break;
                    default:
                        break;
                }

                // The stored number is later used by DrawIcon as the image-list index. For
                // example, "ICON_TV.png" stores 4, so image 4 of the list is drawn.
                this.SetData(iData);
            }

            /// <summary>
            /// Reverse of SetIconDlna, using the same table. For example, 9 returns
            /// "ICON_HDMI.png".
            /// </summary>
            public string ToIconString()
            {
                string strData = "";

                // An unknown number returns an empty string instead of a file name.
                switch (m_iData)
                {
                    case 0:
                        strData = "ICON_COMPOUND.png";
                        break;
                    case 1:
                        strData = "ICON_AMP.png";
                        break;
                    case 2:
                        strData = "ICON_PC.png";
                        break;
                    case 3:
                        strData = "ICON_GAME.png";
                        break;
                    case 4:
                        strData = "ICON_TV.png";
                        break;
                    case 5:
                        strData = "ICON_DISC.png";
                        break;
                    case 6:
                        strData = "ICON_MD.png";
                        break;
                    case 7:
                        strData = "ICON_TAPE.png";
                        break;
                    case 8:
                        strData = "ICON_PHONO.png";
                        break;
                    case 9:
                        strData = "ICON_HDMI.png";
                        break;
                    case 10:
                        strData = "ICON_MULTIIN.png";
                        break;
                    case 11:
                        strData = "ICON_DMPORT.png";
                        break;
                    case 12:
                        strData = "ICON_TUNER.png";
                        break;
                    case 13:
                        strData = "ICON_HADYCAM.png";
                        break;
                    default:
                        break;
                }
                return strData;
            }

            /// <summary>
            /// Converts the text chosen in the video assignment pull-down into the stored number.
            /// For example, "HDMI3" stores 8, so the HDMI entries run from 6 to 11 in port order,
            /// and the Component entries from 12 to 14.
            /// </summary>
            public void SetVAssignDlna(string strInData)
            {
                int iData = 0;

                // An unknown string becomes 0 ("None"). The numbers are the interface values, not
                // positions in the pull-down list, which is ordered differently.
                switch (strInData)
                {
                    case "None":
                        iData = 0;
                        break;
                    case "Video1:Composite":
                        iData = 1;
                        break;
                    case "Video2:Composite":
                        iData = 2;
                        break;
                    case "BD:Composite":
                        iData = 3;
                        break;
                    case "DVD:Composite":
                        iData = 4;
                        break;
                    case "SAT:Composite":
                        iData = 5;
                        break;
                    case "HDMI1":
                        iData = 6;
                        break;
                    case "HDMI2":
                        iData = 7;
                        break;
                    case "HDMI3":
                        iData = 8;
                        break;
                    case "HDMI4":
                        iData = 9;
                        break;
                    case "HDMI5":
                        iData = 10;
                        break;
                    case "HDMI6":
                        iData = 11;
                        break;
                    case "Component1":
                        iData = 12;
                        break;
                    case "Component2":
                        iData = 13;
                        break;
                    case "Component3":
                        iData = 14;
                        break;
                    default:
                        break;
                }

                this.SetData(iData);
            }

            /// <summary>
            /// Reverse of SetVAssignDlna, and the text shown in the Video Assign cell. ControlHDMI
            /// and DestroyAllEditWindow compare this text with the three Component names, so those
            /// strings have to stay identical in both tables. A number above 14 gives an empty
            /// string.
            /// </summary>
            public string ToVAssignString()
            {
                string strData = "";

                switch (m_iData)
                {
                    case 0:
                        strData = "None";
                        break;
                    case 1:
                        strData = "Video1:Composite";
                        break;
                    case 2:
                        strData = "Video2:Composite";
                        break;
                    case 3:
                        strData = "BD:Composite";
                        break;
                    case 4:
                        strData = "DVD:Composite";
                        break;
                    case 5:
                        strData = "SAT:Composite";
                        break;
                    case 6:
                        strData = "HDMI1";
                        break;
                    case 7:
                        strData = "HDMI2";
                        break;
                    case 8:
                        strData = "HDMI3";
                        break;
                    case 9:
                        strData = "HDMI4";
                        break;
                    case 10:
                        strData = "HDMI5";
                        break;
                    case 11:
                        strData = "HDMI6";
                        break;
                    case 12:
                        strData = "Component1";
                        break;
                    case 13:
                        strData = "Component2";
                        break;
                    case 14:
                        strData = "Component3";
                        break;
                    default:
                        break;
                }
                return strData;
            }

            /// <summary>
            /// Converts audio assignment text into the stored number. The optical jacks are 1 to 5
            /// and the coaxial jacks 6 to 8. For example, "DVD:COAX" stores 7.
            /// </summary>
            public void SetAAssignDlna(string strInData)
            {
                int iData = 0;

                // An unknown string becomes 0, which is "Analog".
                switch (strInData)
                {
                    case "Analog":
                        iData = 0;
                        break;
                    case "Video1:OPT":
                        iData = 1;
                        break;
                    case "Video2:OPT":
                        iData = 2;
                        break;
                    case "SAT:OPT":
                        iData = 3;
                        break;
                    case "Tape:OPT":
                        iData = 4;
                        break;
                    case "MD:OPT":
                        iData = 5;
                        break;
                    case "BD:COAX":
                        iData = 6;
                        break;
                    case "DVD:COAX":
                        iData = 7;
                        break;
                    case "SA-CD/CD:COAX":
                        iData = 8;
                        break;
                    default:
                        break;
                }
                this.SetData(iData);

            }

            /// <summary>
            /// Reverse of SetAAssignDlna. DisplayIndivData and AppearTextEditWindow compare the
            /// shown text with "Analog" to grey Decode Priority or refuse to edit it, so that
            /// literal must match the one in this table.
            /// </summary>
            public string ToAAssignString()
            {
                string strData = "";

                switch (m_iData)
                {
                    case 0:
                        strData = "Analog";
                        break;
                    case 1:
                        strData = "Video1:OPT";
                        break;
                    case 2:
                        strData = "Video2:OPT";
                        break;
                    case 3:
                        strData = "SAT:OPT";
                        break;
                    case 4:
                        strData = "Tape:OPT";
                        break;
                    case 5:
                        strData = "MD:OPT";
                        break;
                    case 6:
                        strData = "BD:COAX";
                        break;
                    case 7:
                        strData = "DVD:COAX";
                        break;
                    case 8:
                        strData = "SA-CD/CD:COAX";
                        break;
                    default:
                        break;
                }
                return strData;
            }

            /// <summary>
            /// For example, "Jazz Club" stores 11 even though AppearSoundFieldEdit may list it at a
            /// different position. The position chosen in the pull-down is never used as the stored
            /// value.
            /// </summary>
            public void SetSFDlna(string strInData)
            {
                int iData = 0;

                // An unknown string becomes 0 ("2ch Stereo"). The pull-down shows these modes in a
                // different order, so the text is always mapped by name.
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
                        break;
                }
                this.SetData(iData);
            }

            /// <summary>
            /// Reverse of SetSFDlna. A number above 17 gives an empty Sound Field cell.
            /// </summary>
            public string ToSFString()
            {
                string strData = "";

                switch (m_iData)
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
                    default:
                        break;
                }
                return strData;
            }

            /// <summary>
            /// Decode priority text. "AUTO" stores 0 and "PCM" stores 1, the same order as the
            /// pull-down in AppearDPriorityEdit. Any other text stores 0.
            /// </summary>
            public void SetDPriorityDlna(string strInData)
            {
                int iData = 0;

                switch (strInData)
                {
                    case "AUTO":
                        iData = 0;
                        break;
                    case "PCM":
                        iData = 1;
                        break;
                    default:
                        break;
                }
                this.SetData(iData);
            }

            /// <summary>
            /// Reverse of SetDPriorityDlna, shown in the Decode Priority cell. Numbers other than 0
            /// and 1 give an empty string.
            /// </summary>
            public string ToDPriorityString()
            {
                string strData = "";

                switch (m_iData)
                {
                    case 0:
                        strData = "AUTO";
                        break;
                    case 1:
                        strData = "PCM";
                        break;
                    default:
                        break;
                }
                return strData;

            }

            /// <summary>
            /// SW Level text. "0dB" stores 0, "+10dB" stores 1 and "AUTO" stores 2, the same order
            /// as the pull-down in AppearSWLevelEdit. Any other text stores 0.
            /// </summary>
            public void SetSWLevelDlna(string strInData)
            {
                int iData = 0;

                switch (strInData)
                {
                    case "0dB":
                        iData = 0;
                        break;
                    case "+10dB":
                        iData = 1;
                        break;
                    case "AUTO":
                        iData = 2;
                        break;
                    default:
                        break;
                }
                this.SetData(iData);
            }

            /// <summary>
            /// Reverse of SetSWLevelDlna. A number of 3 or more gives an empty string.
            /// </summary>
            public string ToSWLevelString()
            {
                string strData = "";

                switch (m_iData)
                {
                    case 0:
                        strData = "0dB";
                        break;
                    case 1:
                        strData = "+10dB";
                        break;
                    case 2:
                        strData = "AUTO";
                        break;
                    default:
                        break;
                }
                return strData;

            }

            /// <summary>
            /// Dual mode text from its combo box. "MAIN" is 0, "SUB" is 1 and "MAIN/SUB" is 2.
            /// DisplayGlobalData uses the same number as SelectedIndex, so the combo box items have
            /// to be in this order.
            /// </summary>
            public void SetADualModeDlna(string strInData)
            {
                int iData = 0;

                switch (strInData)
                {
                    case "MAIN":
                        iData = 0;
                        break;
                    case "SUB":
                        iData = 1;
                        break;
                    case "MAIN/SUB":
                        iData = 2;
                        break;
                    default:
                        break;
                }
                this.SetData(iData);
            }

            /// <summary>
            /// Reverse of SetADualModeDlna. Numbers outside 0 to 2 give an empty string.
            /// </summary>
            public string ToADualModeString()
            {
                string strData = "";

                switch (m_iData)
                {
                    case 0:
                        strData = "MAIN";
                        break;
                    case 1:
                        strData = "SUB";
                        break;
                    case 2:
                        strData = "MAIN/SUB";
                        break;
                    default:
                        break;
                }
                return strData;
            }

            /// <summary>
            /// Digital filter text, used by DigitelFilter. "AUTO" is 0 and "OFF" is 1, and any
            /// other text stores 0.
            /// </summary>
            public void SetLegatoDlna(string strInData)
            {
                int iData = 0;

                switch (strInData)
                {
                    case "AUTO":
                        iData = 0;
                        break;
                    case "OFF":
                        iData = 1;
                        break;
                    default:
                        break;
                }
                this.SetData(iData);
            }

            /// <summary>
            /// Reverse of SetLegatoDlna. Numbers outside 0 and 1 give an empty string.
            /// </summary>
            public string ToLegatoString()
            {
                string strData = "";

                switch (m_iData)
                {
                    case 0:
                        strData = "AUTO";
                        break;
                    case 1:
                        strData = "OFF";
                        break;
                    default:
                        break;
                }
                return strData;
            }

            /// <summary>
            /// Video resolution text. "AUTO" and "DIRECT" take 0 and 1, and the fixed resolutions
            /// follow from 2 (480i/576i) to 6 (1080p). The combo box must list them in this order,
            /// because DisplayGlobalData selects by this number.
            /// </summary>
            public void SetVResolDlna(string strInData)
            {
                int iData = 0;

                switch (strInData)
                {
                    case "AUTO":
                        iData = 0;
                        break;
                    case "DIRECT":
                        iData = 1;
                        break;
                    case "480i/576i":
                        iData = 2;
                        break;
                    case "480p/576p":
                        iData = 3;
                        break;
                    case "720p":
                        iData = 4;
                        break;
                    case "1080i":
                        iData = 5;
                        break;
                    case "1080p":
                        iData = 6;
                        break;
                    default:
                        break;
                }
                this.SetData(iData);
            }

            /// <summary>
            /// Reverse of SetVResolDlna. Numbers outside 0 to 6 give an empty string.
            /// </summary>
            public string ToVResolString()
            {
                string strData = "";

                switch (m_iData)
                {
                    case 0:
                        strData = "AUTO";
                        break;
                    case 1:
                        strData = "DIRECT";
                        break;
                    case 2:
                        strData = "480i/576i";
                        break;
                    case 3:
                        strData = "480p/576p";
                        break;
                    case 4:
                        strData = "720p";
                        break;
                    case 5:
                        strData = "1080i";
                        break;
                    case 6:
                        strData = "1080p";
                        break;
                    default:
                        break;
                }
                return strData;

            }

            /// <summary>
            /// Zone resolution text. Unlike SetVResolDlna there is no AUTO or DIRECT, so
            /// "480i/576i" is 0 here instead of 2, and "1080i" is 3. The zone combo box needs its
            /// own item order to match.
            /// </summary>
            public void SetVZoneResolDlna(string strInData)
            {
                int iData = 0;

                switch (strInData)
                {
                    case "480i/576i":
                        iData = 0;
                        break;
                    case "480p/576p":
                        iData = 1;
                        break;
                    case "720p":
                        iData = 2;
                        break;
                    case "1080i":
                        iData = 3;
                        break;
                    default:
                        break;
                }
                this.SetData(iData);

            }

            /// <summary>
            /// Reverse of SetVZoneResolDlna. Numbers outside 0 to 3 give an empty string.
            /// </summary>
            public string ToVZoneResolString()
            {
                string strData = "";

                switch (m_iData)
                {
                    case 0:
                        strData = "480i/576i";
                        break;
                    case 1:
                        strData = "480p/576p";
                        break;
                    case 2:
                        strData = "720p";
                        break;
                    case 3:
                        strData = "1080i";
                        break;
                    default:
                        break;
                }
                return strData;
            }

            /// <summary>
            /// Called with the A/V Sync pull-down text. The 32 items in AppearAVSyncEdit are listed
            /// in the same order as these numbers, 0 to 31.
            /// </summary>
            public void SetAVSincDlna(string strInData)
            {
                int iData = 0;

                // "0ms" to "300ms" map to steps 0 to 30, and "HDMI AUTO" maps to 31. Unknown text
                // gives 0.
                switch (strInData)
                {
                    case "0ms":
                        iData = 0;
                        break;
                    case "10ms":
                        iData = 1;
                        break;
                    case "20ms":
                        iData = 2;
                        break;
                    case "30ms":
                        iData = 3;
                        break;
                    case "40ms":
                        iData = 4;
                        break;
                    case "50ms":
                        iData = 5;
                        break;
                    case "60ms":
                        iData = 6;
                        break;
                    case "70ms":
                        iData = 7;
                        break;
                    case "80ms":
                        iData = 8;
                        break;
                    case "90ms":
                        iData = 9;
                        break;
                    case "100ms":
                        iData = 10;
                        break;
                    case "110ms":
                        iData = 11;
                        break;
                    case "120ms":
                        iData = 12;
                        break;
                    case "130ms":
                        iData = 13;
                        break;
                    case "140ms":
                        iData = 14;
                        break;
                    case "150ms":
                        iData = 15;
                        break;
                    case "160ms":
                        iData = 16;
                        break;
                    case "170ms":
                        iData = 17;
                        break;
                    case "180ms":
                        iData = 18;
                        break;
                    case "190ms":
                        iData = 19;
                        break;
                    case "200ms":
                        iData = 20;
                        break;
                    case "210ms":
                        iData = 21;
                        break;
                    case "220ms":
                        iData = 22;
                        break;
                    case "230ms":
                        iData = 23;
                        break;
                    case "240ms":
                        iData = 24;
                        break;
                    case "250ms":
                        iData = 25;
                        break;
                    case "260ms":
                        iData = 26;
                        break;
                    case "270ms":
                        iData = 27;
                        break;
                    case "280ms":
                        iData = 28;
                        break;
                    // Each step is 10 ms, so 290ms is step 29.
                    case "290ms":
                        iData = 29;
                        break;
                    case "300ms":
                        iData = 30;
                        break;
                    case "HDMI AUTO":
                        iData = 31;
                        break;
                    default:
                        break;
                }
                this.SetData(iData);
            }

            public string ToAVSyncString()
            {
                // The stored value is the step count in 10 ms steps. For example, 12 becomes
                // "120ms", 31 becomes "HDMI AUTO", and anything else becomes an empty string.
                if (0 <= m_iData && 30 >= m_iData) return (m_iData * 10).ToString() + "ms";
                else if (31 == m_iData) return "HDMI AUTO";
                else return "";
            }

            /// <summary>
            /// Shared ON/OFF table, used for Night Mode, HATS, Video Direct, Control for HDMI, 24p
            /// Sync and the SW LPF cell. "OFF" is 0 and "ON" is 1, and any other text stores 0.
            /// </summary>
            public void SetOnOffDlna(string strInData)
            {
                int iData = 0;

                switch (strInData)
                {
                    case "OFF":
                        iData = 0;
                        break;
                    case "ON":
                        iData = 1;
                        break;
                    default:
                        break;
                }
                this.SetData(iData);
            }

            /// <summary>
            /// Reverse of SetOnOffDlna. DestroyAllEditWindow compares m_iControlHDMI's result with
            /// "ON" to decide whether an HDMI input may take a Component assignment.
            /// </summary>
            public string ToOnOffString()
            {
                string strData = "";

                switch (m_iData)
                {
                    case 0:
                        strData = "OFF";
                        break;
                    case 1:
                        strData = "ON";
                        break;
                    default:
                        break;
                }
                return strData;
            }

            /// <summary>
            /// Audio out text. "AMP" is 0 and "TV+AMP" is 1, and any other text stores 0.
            /// </summary>
            public void SetAudioOutDlna(string strInData)
            {
                int iData = 0;

                switch (strInData)
                {
                    case "AMP":
                        iData = 0;
                        break;
                    case "TV+AMP":
                        iData = 1;
                        break;
                    default:
                        break;
                }
                this.SetData(iData);
            }

            /// <summary>
            /// Reverse of SetAudioOutDlna. Numbers outside 0 and 1 give an empty string.
            /// </summary>
            public string ToAudioOutString()
            {
                string strData = "";

                switch (m_iData)
                {
                    case 0:
                        strData = "AMP";
                        break;
                    case 1:
                        strData = "TV+AMP";
                        break;
                    default:
                        break;
                }
                return strData;
            }

            /// <summary>
            /// AUTO is 0 and MANUAL is 1. Any other text stores 0.
            /// </summary>
            public void SetSoundFieldDlna(string strInData)
            {
                int iData = 0;

                switch (strInData)
                {
                    case "AUTO":
                        iData = 0;
                        break;
                    case "MANUAL":
                        iData = 1;
                        break;
                    default:
                        break;
                }
                this.SetData(iData);
            }

            /// <summary>
            /// Reverse of SetSoundFieldDlna. This global value is a separate setting from the
            /// per-input Sound Field column, which is stored in the table and mapped by SetSFDlna.
            /// </summary>
            public string ToSoundFieldString()
            {
                string strData = "";

                switch (m_iData)
                {
                    case 0:
                        strData = "AUTO";
                        break;
                    case 1:
                        strData = "MANUAL";
                        break;
                    default:
                        break;
                }
                return strData;
            }

            /// <summary>
            /// OFF is 0, AUTO is 1 and ON is 2, which matches the order of the pass-through combo
            /// box.
            /// </summary>
            public void SetPassThroughDlna(string strInData)
            {
                int iData = 0;

                switch (strInData)
                {
                    case "OFF":
                        iData = 0;
                        break;
                    case "AUTO":
                        iData = 1;
                        break;
                    case "ON":
                        iData = 2;
                        break;
                    default:
                        break;
                }
                this.SetData(iData);
            }

            /// <summary>
            /// Reverse of SetPassThroughDlna. A number of 3 or more gives an empty string.
            /// </summary>
            public string ToPassThroughString()
            {
                string strData = "";

                switch (m_iData)
                {
                    case 0:
                        strData = "OFF";
                        break;
                    case 1:
                        strData = "AUTO";
                        break;
                    case 2:
                        strData = "ON";
                        break;
                    default:
                        break;
                }
                return strData;
            }
        };

        /// <summary>
        /// Second index of m_strSourceListData, and also the sub-item index within each list row.
        /// Function is sub-item 0, the row's main text. Values 0 to 9 fill the 10 slots Init
        /// allocates, and SWLPF exists as a sub-item only on models with that column.
        /// </summary>
        private enum Param
        {
            /// <summary>Function  </summary>
            Function = 0,
            Icon = 1,
            Name,
            VAssign,
            AAssign,
            SoundField,
            AVSync,
            DPriority,
            SWLevel,
            SWLPF
        };

        /// <summary>
        /// Cell being edited. Colum holds a Param value and serves both as the data index and as
        /// the sub-item index.
        /// </summary>
        struct TablePosition
        {
            public int Row;
            public int Colum;
        }
        

        public void Init(strctInpSettingControl InpSettingCtl)
        {
            // Copies the control references from the form, and must run before
            // SetInputSettingListViewItem, which uses them and the data array.
            this.m_iStrDataIF = InpSettingCtl.iStrDataIF;
            this.m_listViewInpSouceList = InpSettingCtl.listViewInpSouceList;
            this.m_comboBoxInpDualMode = InpSettingCtl.comboBoxInpDualMode;
            this.m_comboBoxInpDigitalFilter = InpSettingCtl.comboBoxInpDigitalFilter;
            this.m_comboBoxInpResolution = InpSettingCtl.comboBoxInpResolution;
            this.m_comboBoxInpZoneRes = InpSettingCtl.comboBoxInpZoneRes;
            this.m_comboBoxInpContHDMI = InpSettingCtl.comboBoxInpContHDMI;
            this.m_comboBoxInpAudioOut = InpSettingCtl.comboBoxInpAudioOut;
            this.m_comboBoxInpHATS = InpSettingCtl.comboBoxInpHATS;
            this.m_comboBoxInpVDirect = InpSettingCtl.comboBoxInpVDirect;
            this.m_comboBoxInpNight = InpSettingCtl.comboBoxInpNight;
            // The image list is set as the large image list even though the view is Details,
            // because DrawIcon draws the icons from LargeImageList itself.
            this.m_listViewInpSouceList.LargeImageList = InpSettingCtl.imageListInput;

            this.m_labelDualMono = InpSettingCtl.labelDualMono;
            this.m_labelDualNight = InpSettingCtl.labelDualNight;
            this.m_labelDigitalFilter = InpSettingCtl.labelDigitalFilter;
            this.m_labelInpHATS = InpSettingCtl.labelInpHATS;
            this.m_labelInpSoundField = InpSettingCtl.labelInpSoundField;
            this.m_comboBoxInpSoundField = InpSettingCtl.comboBoxInpSoundField;
            this.m_labelInpPassThrough = InpSettingCtl.labelInpPassThrough;
            this.m_comboBoxInpPassThrough = InpSettingCtl.comboBoxInpPassThrough;
            this.m_labelInpSync = InpSettingCtl.labelInpSync;
            this.m_comboBoxInpSync = InpSettingCtl.comboBoxInpSync;
            this.m_labelInpZoneResolution = InpSettingCtl.labelInpZoneResolution;
            this.m_groupInpAudio = InpSettingCtl.groupInpAudio;
            this.m_groupBoxInpHDMI = InpSettingCtl.groupBoxInpHDMI;

            // Allocates the table fresh, with every cell at number 0 and string null. Calling Init
            // again discards any data already loaded.
            this.m_strSourceListData = new InpSetData[m_SourceListCount, 10];

        }

        public void SetInputSettingListViewItem(int iDestination)
        {
            // m_arrayInputItem is appended to on each call and never cleared, so this method is
            // meant to run once per instance.
            this.m_iDestination = iDestination;
            this.m_Item = new ListViewItem[m_SourceListCount];

            m_listViewInpSouceList.View = View.Details;
            // OwnerDraw is needed because DrawIcon paints the icon column itself and the striped
            // row background.
            m_listViewInpSouceList.LabelEdit = true;
            m_listViewInpSouceList.OwnerDraw = true;

            // Widths are in pixels. The Icon column's 36 feeds the centring arithmetic in
            // DrawIcon.
            m_listViewInpSouceList.Columns.Add("Input", 68, HorizontalAlignment.Center);
            m_listViewInpSouceList.Columns.Add("Icon", 36, HorizontalAlignment.Center);
            m_listViewInpSouceList.Columns.Add("Name", 64, HorizontalAlignment.Center);
            m_listViewInpSouceList.Columns.Add("Video Assign", 75, HorizontalAlignment.Center);
            m_listViewInpSouceList.Columns.Add("Audio Assign", 75, HorizontalAlignment.Center);
            m_listViewInpSouceList.Columns.Add("Sound Field", 75, HorizontalAlignment.Center);
            m_listViewInpSouceList.Columns.Add("A/V Sync", 66, HorizontalAlignment.Center);
            m_listViewInpSouceList.Columns.Add("Decode Priority", 64, HorizontalAlignment.Center);
            m_listViewInpSouceList.Columns.Add("SW Level", 62, HorizontalAlignment.Center);
            // Only models with SW LPF get a tenth column. The same check in the row loop below
            // decides whether each row gets the matching sub-item.
            if (ModelInfo.IsSubwooferLPFEnabled())
            {
                m_listViewInpSouceList.Columns.Add("SW LPF", 62, HorizontalAlignment.Center);
            }
            // The list font is Arial 9, the same as IndivFont, which DrawIcon puts on the
            // individual sub-items.
            m_listViewInpSouceList.Font = new Font("Arial", 9);
            
            // Fixed rows are added in display order. With every optional input enabled the list
            // holds all 22 types, for example Tuner at row 9 and Phono at row 10. With Tuner
            // disabled, Phono moves to row 9.
            m_arrayInputItem.Add((int)InpType.Video1);
            m_arrayInputItem.Add((int)InpType.Video2);
            m_arrayInputItem.Add((int)InpType.BD);
            m_arrayInputItem.Add((int)InpType.DVD);
            m_arrayInputItem.Add((int)InpType.SAT);
            m_arrayInputItem.Add((int)InpType.TV);
            m_arrayInputItem.Add((int)InpType.Tape);
            m_arrayInputItem.Add((int)InpType.MD);
            m_arrayInputItem.Add((int)InpType.SACD_CD);

            // Tuner is placed after SA-CD/CD in display order even though its enum value is the
            // last one. Rows are therefore not sorted by input type.
            if (ModelInfo.IsInputTunerEnabled()) m_arrayInputItem.Add((int)InpType.Tuner);
            m_arrayInputItem.Add((int)InpType.Phono);
            m_arrayInputItem.Add((int)InpType.MultiIn);
            m_arrayInputItem.Add((int)InpType.DMPORT1);

            // DMPORT2, when present, sits between DMPORT1 and HDMI1, so every later row shifts by
            // one when it is missing.
            if (ModelInfo.IsDMPORT2Enabled()) m_arrayInputItem.Add((int)InpType.DMPORT2);
            m_arrayInputItem.Add((int)InpType.HDMI1);
            m_arrayInputItem.Add((int)InpType.HDMI2);
            m_arrayInputItem.Add((int)InpType.HDMI3);
            m_arrayInputItem.Add((int)InpType.HDMI4);
            m_arrayInputItem.Add((int)InpType.HDMI5);
            m_arrayInputItem.Add((int)InpType.HDMI6);
            m_arrayInputItem.Add((int)InpType.Server);

            // Rhapsody is last, so whether it is listed changes no other row's position.
            if (ModelInfo.IsRhapsodyEnabled()) m_arrayInputItem.Add((int)InpType.Rhapsody);
            // The list holds only the inputs this model supports, so its count can be less than
            // m_SourceListCount. Row n of the list view maps to m_arrayInputItem[n].
            this.m_Item = new ListViewItem[m_arrayInputItem.Count];

            const string sspace = "        ";
            // Every row gets the same fixed number of sub-items, in the order of the Param enum.
            // Code elsewhere indexes SubItems by (int)Param, so this order has to match the column
            // order added above.
            for (int icount = 0; icount < m_arrayInputItem.Count; icount++)
            {
                // The main text, Function, starts empty with image index 0, and DisplayIndivData
                // fills it. The Icon sub-item holds only spaces, because its picture is drawn by
                // DrawIcon.
                m_Item[icount] = new ListViewItem("", 0);
                m_Item[icount].SubItems.Add(sspace);
                m_Item[icount].SubItems.Add("");
                m_Item[icount].SubItems.Add("");
                m_Item[icount].SubItems.Add("");
                m_Item[icount].SubItems.Add("");
                m_Item[icount].SubItems.Add("");
                m_Item[icount].SubItems.Add("");
                m_Item[icount].SubItems.Add("");
                m_Item[icount].SubItems.Add("");
                // The SW LPF sub-item exists only when the model has that column. On other models,
                // SubItems[(int)Param.SWLPF] does not exist for a row.
                if (ModelInfo.IsSubwooferLPFEnabled()) m_Item[icount].SubItems.Add("");

                m_listViewInpSouceList.Items.Add(m_Item[icount]);
            }

            // Runs after the rows exist. DisplayData follows because it writes into m_Item and the
            // combo boxes.
            this.AdjustGrobalPullDownPosition();
            this.DisplayData();
        }

        /// <summary>
        /// Shows or hides the HDMI group's HATS, Sound Field and Pass Through controls according to
        /// the model, moves the visible ones up and places 24p Sync in the next slot. It then
        /// shrinks the group box and rearranges the audio controls when the digital filter is
        /// hidden. Every change is relative to the designer layout, so it must run only once. A
        /// second run would shrink the group and shift the audio controls again.
        /// </summary>
        private void AdjustGrobalPullDownPosition()
        {
            // Ends in the range 0 to 3 and selects the case in the switch below. A count of 3
            // leaves both 24p Sync and the group height unchanged.
            int iGroundDropDownItem = 0;
            // Vertical shift in pixels, used only when the digital filter row is hidden.
            const int space = 18;
            // Point is a value type, so these are copies. Changing their Y does not move a control
            // until they are assigned back near the end.
            Point ptLabelInpSoundField = this.m_labelInpSoundField.Location;
            Point ptComboBoxSoundField = this.m_comboBoxInpSoundField.Location;
            Point ptLabelInpPassThrough = this.m_labelInpPassThrough.Location;
            Point ptComboBoxInpPassThrough = this.m_comboBoxInpPassThrough.Location;
            int iHATSTabIndex = this.m_comboBoxInpHATS.TabIndex;
            int iSoundFieldTabIndex = this.m_comboBoxInpSoundField.TabIndex;
            int iPassThroughTabIndex = this.m_comboBoxInpPassThrough.TabIndex;
            int iSyncTabIndex = this.m_comboBoxInpSync.TabIndex;

            // Visible controls in the HDMI group move up into the slots of hidden ones, and take
            // over their tab order, so no gaps are left. iGroundDropDownItem counts how many of
            // HATS, Sound Field and Pass Through stay visible.
            if (ModelInfo.IsHATSEnabled())
            {                
                this.m_labelInpHATS.Visible = true;
                this.m_comboBoxInpHATS.Visible = true;
                iGroundDropDownItem++;

                if (ModelInfo.IsSoundFieldEnabled())
                {
                    this.m_labelInpSoundField.Visible = true;
                    this.m_comboBoxInpSoundField.Visible = true;
                    iGroundDropDownItem++;

                    if (ModelInfo.IsHDMIPassThroughEnabled())
                    {
                        this.m_labelInpPassThrough.Visible = true;
                        this.m_comboBoxInpPassThrough.Visible = true;                       
                        iGroundDropDownItem++;
                    }
                    else
                    {
                        this.m_labelInpPassThrough.Visible = false;
                        this.m_comboBoxInpPassThrough.Visible = false;
                    }
                }
                else
                {
                    this.m_labelInpSoundField.Visible = false;
                    this.m_comboBoxInpSoundField.Visible = false;
                    if (ModelInfo.IsHDMIPassThroughEnabled())
                    {
                        this.m_labelInpPassThrough.Visible = true;
                        this.m_comboBoxInpPassThrough.Visible = true;                        
                        // HATS is shown but Sound Field is hidden, so Pass Through takes Sound
                        // Field's row and tab index.
                        ptLabelInpPassThrough.Y = this.m_labelInpSoundField.Location.Y;
                        ptComboBoxInpPassThrough.Y = this.m_comboBoxInpSoundField.Location.Y;
                        iPassThroughTabIndex = this.m_comboBoxInpSoundField.TabIndex;
                        iGroundDropDownItem++;
                    }
                    else
                    {
                        this.m_labelInpPassThrough.Visible = false;
                        this.m_comboBoxInpPassThrough.Visible = false;
                    }
                }
            }
            else
            {
                this.m_labelInpHATS.Visible = false;
                this.m_comboBoxInpHATS.Visible = false;

                if (ModelInfo.IsSoundFieldEnabled())
                {
                    this.m_labelInpSoundField.Visible = true;
                    this.m_comboBoxInpSoundField.Visible = true;                    
                    // With HATS hidden, Sound Field moves up into the HATS row and takes its tab
                    // index.
                    ptLabelInpSoundField.Y = this.m_labelInpHATS.Location.Y;
                    ptComboBoxSoundField.Y = this.m_comboBoxInpHATS.Location.Y;
                    iSoundFieldTabIndex = this.m_comboBoxInpHATS.TabIndex;
                    iGroundDropDownItem++;

                    if (ModelInfo.IsHDMIPassThroughEnabled())
                    {
                        this.m_labelInpPassThrough.Visible = true;
                        this.m_comboBoxInpPassThrough.Visible = true;
                        // Pass Through moves into Sound Field's designer row, which Sound Field
                        // has just left. The locations read here are still the designer ones,
                        // because the moved copies are not applied until the end.
                        ptLabelInpPassThrough.Y = this.m_labelInpSoundField.Location.Y;
                        ptComboBoxInpPassThrough.Y = this.m_comboBoxInpSoundField.Location.Y;
                        // This assignment takes effect at once but is overwritten at the end by
                        // iPassThroughTabIndex, which holds Sound Field's designer tab index.
                        m_comboBoxInpPassThrough.TabIndex = iSoundFieldTabIndex;
                        iPassThroughTabIndex = this.m_comboBoxInpSoundField.TabIndex;
                        iGroundDropDownItem++;
                    }
                    else
                    {
                        this.m_labelInpPassThrough.Visible = false;
                        this.m_comboBoxInpPassThrough.Visible = false;
                    }
                }
                else
                {
                    this.m_labelInpSoundField.Visible = false;
                    this.m_comboBoxInpSoundField.Visible = false;
                    if (ModelInfo.IsHDMIPassThroughEnabled())
                    {
                        this.m_labelInpPassThrough.Visible = true;
                        this.m_comboBoxInpPassThrough.Visible = true;                        
                        // Only Pass Through is visible, so it moves up to the HATS row.
                        ptLabelInpPassThrough.Y = this.m_labelInpHATS.Location.Y;
                        ptComboBoxInpPassThrough.Y = this.m_comboBoxInpHATS.Location.Y;
                        iPassThroughTabIndex = this.m_comboBoxInpHATS.TabIndex;
                        iGroundDropDownItem++;
                    }
                    else
                    {
                        this.m_labelInpPassThrough.Visible = false;
                        this.m_comboBoxInpPassThrough.Visible = false;
                    }
                }
            }

            // ptShift.X is the designer gap between the 24p Sync label and its combo box.
            // Subtracting it from a target combo box's X keeps the label the same distance to the
            // left of its combo box.
            Point ptLabelSyncOffset = new Point();
            Point ptShift = new Point(m_comboBoxInpSync.Location.X - m_labelInpSync.Location.X, 0);

            // 24p Sync is moved into the first free slot. The group box is made shorter by a fixed
            // 32 or 68 pixels, depending on how many rows became empty.
            switch (iGroundDropDownItem)
            {
                // With none of the three visible, 24p Sync moves into the HATS slot. The group
                // height is not changed in this case.
                case 0:
                    ptLabelSyncOffset.X = this.m_comboBoxInpHATS.Location.X - ptShift.X;
                    ptLabelSyncOffset.Y = this.m_labelInpHATS.Location.Y;
                    this.m_labelInpSync.Location = ptLabelSyncOffset;
                    this.m_comboBoxInpSync.Location = this.m_comboBoxInpHATS.Location;
                    iSyncTabIndex = this.m_comboBoxInpHATS.TabIndex;
                    break;
                // With one visible, 24p Sync moves into the Sound Field slot, which is the second
                // row.
                case 1:
                    ptLabelSyncOffset.X = this.m_comboBoxInpSoundField.Location.X - ptShift.X;
                    ptLabelSyncOffset.Y = this.m_labelInpSoundField.Location.Y;
                    this.m_labelInpSync.Location = ptLabelSyncOffset;
                    this.m_comboBoxInpSync.Location = this.m_comboBoxInpSoundField.Location;
                    iSyncTabIndex = this.m_comboBoxInpSoundField.TabIndex;
                    if (ModelInfo.IsHDDCS24pSyncEnabled())
                    {
                        // With one item visible and 24p Sync shown, one row is removed. With 24p
                        // Sync hidden as well, a larger amount is removed.
                        this.m_groupBoxInpHDMI.Height -= 32;
                    }
                    else
                    {
                        this.m_groupBoxInpHDMI.Height -= 68;
                    }
                    break;                    
                // With two visible, 24p Sync keeps its designer location, and the group loses 32
                // pixels. A count of 3 matches no case, so nothing here changes.
                case 2:                    
                    this.m_groupBoxInpHDMI.Height -= 32;
                    break;
            }

            // When the digital filter is hidden, its row is reused by night mode.
            if (ModelInfo.IsDigitalLegatoLinearEnabled())
            {
                this.m_labelDigitalFilter.Visible = true;
                this.m_comboBoxInpDigitalFilter.Visible = true;
            }
            else
            {
                this.m_labelDigitalFilter.Visible = false;
                this.m_comboBoxInpDigitalFilter.Visible = false;

                // With Digital Legato Linear hidden, the dual mono and night mode controls move
                // down by 18 pixels and night mode takes the filter's horizontal position.
                this.m_labelDualMono.Location = new Point(this.m_labelDualMono.Location.X, this.m_labelDualMono.Location.Y + space);
                this.m_comboBoxInpDualMode.Location = new Point(this.m_comboBoxInpDualMode.Location.X, this.m_comboBoxInpDualMode.Location.Y + space);
                // The night label goes 50 pixels to the right of the hidden filter label's X.
                this.m_labelDualNight.Location = new Point(this.m_labelDigitalFilter.Location.X + 50, this.m_labelDigitalFilter.Location.Y + space);
                this.m_comboBoxInpNight.Location = new Point(this.m_comboBoxInpDigitalFilter.Location.X, this.m_comboBoxInpDigitalFilter.Location.Y + space); 
            }

            // The positions and tab indexes are worked out on copies and applied only here, so the
            // checks above always read the original layout.
            this.m_labelInpSoundField.Location = ptLabelInpSoundField;
            this.m_comboBoxInpSoundField.Location = ptComboBoxSoundField;
            this.m_labelInpPassThrough.Location = ptLabelInpPassThrough;
            this.m_comboBoxInpPassThrough.Location = ptComboBoxInpPassThrough;

            this.m_comboBoxInpHATS.TabIndex = iHATSTabIndex;
            this.m_comboBoxInpSoundField.TabIndex = iSoundFieldTabIndex;
            this.m_comboBoxInpPassThrough.TabIndex = iPassThroughTabIndex;
            this.m_comboBoxInpSync.TabIndex = iSyncTabIndex;
            // Visibility of 24p Sync and Zone Resolution is set last. 24p Sync was placed above
            // whether or not it ends up shown.
            this.m_labelInpSync.Visible = ModelInfo.IsHDDCS24pSyncEnabled();
            this.m_comboBoxInpSync.Visible = ModelInfo.IsHDDCS24pSyncEnabled();
            this.m_labelInpZoneResolution.Visible = ModelInfo.IsZoneResolutionEnabled();
            this.m_comboBoxInpZoneRes.Visible = ModelInfo.IsZoneResolutionEnabled();
        }

        public int IFDataOfRow(int iIndex)
        {
            // Converts a list row into an input type, for example row 9 into Tuner when the tuner
            // is enabled. An index beyond the list throws.
            return int.Parse(m_arrayInputItem[iIndex].ToString());
        }

        public int RowOfIFData(int iIFData)
        {
            // Returns -1 for an input type the model does not list.
            return m_arrayInputItem.IndexOf(iIFData);
        }

        /// <summary>
        /// Sets the per-input changed flag. AppearTextEditWindow sets it to true on a cell click,
        /// and callers read it back through IsParamIndivUpdated.
        /// </summary>
        public void ParamIndivUpdated(bool bflag)
        {
            m_bIndivUpdateParam = bflag;
        }

        public bool IsParamIndivUpdated()
        {
            return m_bIndivUpdateParam;
        }

        /// <summary>
        /// Sets the global changed flag. The combo box handlers below do not touch it, so callers
        /// manage it themselves.
        /// </summary>
        public void ParamGlobalUpdated(bool bflag)
        {
            m_bGlobalUpdateParam = bflag;
        }

        public bool IsParamGlobalUpdated()
        {
            return m_bGlobalUpdateParam;
        }


        /// <summary>
        /// Refreshes the list rows first and the combo boxes second. Both read only from the stored
        /// cells, and neither reads from the interface.
        /// </summary>
        public void DisplayData()
        {
            this.DisplayIndivData();
            this.DisplayGlobalData();
        }

        /// <summary>
        /// Fills every row from the stored cells. Each row is turned into its input type, and each
        /// column gets either the converted value text or a grey N/A when the setting does not
        /// apply to that type. Apart from Decode Priority, only N/A cells get a colour here.
        /// </summary>
        public void DisplayIndivData()
        {
            int iColum = 0;
            int iInpType = 0;
            for (int iIndex = 0; iIndex < this.m_listViewInpSouceList.Items.Count; iIndex++)
            {
                iInpType = this.IFDataOfRow(iIndex);

                // Function text is shown exactly as it was read from the interface.
                this.m_Item[iIndex].SubItems[(int)Param.Function].Text = m_strSourceListData[iInpType, (int)Param.Function].GetstrData();

                string strInpName = m_strSourceListData[iInpType, (int)Param.Name].GetstrData();
                // An empty or blank name falls back to the function name for display only.
                if (strInpName == null || 0 == strInpName.Trim().Length)
                {
                    strInpName = m_strSourceListData[iInpType, (int)Param.Function].GetstrData();
                }
                this.m_Item[iIndex].SubItems[(int)Param.Name].Text = strInpName;

                // iColum serves as both the Param slot and the sub-item index in each block below.
                iColum = (int)Param.VAssign;
                // These inputs have no video assignment and are shown as N/A in grey.
                if (iInpType == (int)InpType.TV
                || iInpType == (int)InpType.Phono
                || iInpType == (int)InpType.DMPORT1
                || iInpType == (int)InpType.DMPORT2
                || iInpType == (int)InpType.Server
                || iInpType == (int)InpType.Rhapsody)
                {
                    this.m_Item[iIndex].SubItems[iColum].ForeColor = SystemColors.ControlDark;
                    this.m_Item[iIndex].SubItems[iColum].Text = cnstrNA;
                }
                else
                {
                    this.m_Item[iIndex].SubItems[iColum].Text = this.m_strSourceListData[iInpType, iColum].ToVAssignString();
                }

                iColum = (int)Param.AAssign;
                // Only inputs with a selectable audio jack show an assignment. All others show
                // N/A.
                if (iInpType == (int)InpType.Video1
                    || iInpType == (int)InpType.Video2
                    || iInpType == (int)InpType.BD
                    || iInpType == (int)InpType.DVD
                    || iInpType == (int)InpType.SAT
                    || iInpType == (int)InpType.Tape
                    || iInpType == (int)InpType.MD
                    || iInpType == (int)InpType.Tuner
                    || iInpType == (int)InpType.SACD_CD)
                {
                    this.m_Item[iIndex].SubItems[iColum].Text = this.m_strSourceListData[iInpType, iColum].ToAAssignString();
                }
                else
                {
                    this.m_Item[iIndex].SubItems[iColum].ForeColor = SystemColors.ControlDark;
                    this.m_Item[iIndex].SubItems[iColum].Text = cnstrNA;
                }

                // MultiIn shows N/A for both Sound Field and A/V Sync. AppearTextEditWindow also
                // refuses to edit those two cells for it.
                iColum = (int)Param.SoundField;
                if (iInpType == (int)InpType.MultiIn)
                {
                    this.m_Item[iIndex].SubItems[iColum].ForeColor = SystemColors.ControlDark;
                    this.m_Item[iIndex].SubItems[iColum].Text = cnstrNA;
                }
                else
                {
                    this.m_Item[iIndex].SubItems[iColum].Text = this.m_strSourceListData[iInpType, iColum].ToSFString();
                }

                iColum = (int)Param.AVSync;
                if (iInpType == (int)InpType.MultiIn)
                {
                    this.m_Item[iIndex].SubItems[iColum].ForeColor = SystemColors.ControlDark;
                    this.m_Item[iIndex].SubItems[iColum].Text = cnstrNA;
                }
                else
                {
                    this.m_Item[iIndex].SubItems[iColum].Text = this.m_strSourceListData[iInpType, iColum].ToAVSyncString();
                }

                iColum = (int)Param.DPriority;
                if (iInpType == (int)InpType.Phono
                    || iInpType == (int)InpType.MultiIn
                    || iInpType == (int)InpType.DMPORT2
                    || iInpType == (int)InpType.DMPORT1
                    || iInpType == (int)InpType.Server
                    || iInpType == (int)InpType.Rhapsody)
                {
                    this.m_Item[iIndex].SubItems[iColum].ForeColor = SystemColors.ControlDark;
                    this.m_Item[iIndex].SubItems[iColum].Text = cnstrNA;
                }
                else
                {
                    this.m_Item[iIndex].SubItems[iColum].Text = this.m_strSourceListData[iInpType, iColum].ToDPriorityString();
                }
                // This colour check runs after the text is set. An Analog assignment greys Decode
                // Priority even when it has a value.
                if (this.m_Item[iIndex].SubItems[(int)Param.AAssign].Text == "Analog"
                    || this.m_Item[iIndex].SubItems[iColum].Text == cnstrNA)
                {
                    this.m_Item[iIndex].SubItems[iColum].ForeColor = SystemColors.ControlDark;
                }
                else
                {
                    this.m_Item[iIndex].SubItems[iColum].ForeColor = SystemColors.ControlText;
                }

                // SW Level applies only to HDMI1 to HDMI6. Every other type shows N/A.
                iColum = (int)Param.SWLevel;
                if (iInpType == (int)InpType.HDMI1
                    || iInpType == (int)InpType.HDMI2
                    || iInpType == (int)InpType.HDMI3
                    || iInpType == (int)InpType.HDMI4
                    || iInpType == (int)InpType.HDMI5
                    || iInpType == (int)InpType.HDMI6)
                {
                    this.m_Item[iIndex].SubItems[iColum].Text = this.m_strSourceListData[iInpType, iColum].ToSWLevelString();
                }
                else
                {
                    this.m_Item[iIndex].SubItems[iColum].ForeColor = SystemColors.ControlDark;
                    this.m_Item[iIndex].SubItems[iColum].Text = cnstrNA;
                }

                iColum = (int)Param.SWLPF;
                if (iInpType == (int)InpType.HDMI1
                    || iInpType == (int)InpType.HDMI2
                    || iInpType == (int)InpType.HDMI3
                    || iInpType == (int)InpType.HDMI4
                    || iInpType == (int)InpType.HDMI5
                    || iInpType == (int)InpType.HDMI6)
                {
                    this.m_Item[iIndex].SubItems[iColum].Text = this.m_strSourceListData[iInpType, iColum].ToOnOffString();
                }
                else
                {
                    this.m_Item[iIndex].SubItems[iColum].ForeColor = SystemColors.ControlDark;
                    this.m_Item[iIndex].SubItems[iColum].Text = cnstrNA;
                }
            }
        }

        public void DisplayGlobalData()
        {
            // Each combo box's SelectedIndex is set directly from the stored number. The item
            // order in each combo box must therefore match the number mapping in the matching
            // Set...Dlna method, or the wrong text is shown.
            this.m_comboBoxInpDualMode.SelectedIndex = this.m_iDualMode.GetData();
            this.m_comboBoxInpDigitalFilter.SelectedIndex = this.m_iDigitalFilter.GetData();
            this.m_comboBoxInpNight.SelectedIndex = this.m_iNightMode.GetData();
            this.m_comboBoxInpResolution.SelectedIndex = this.m_iResolution.GetData();
            this.m_comboBoxInpZoneRes.SelectedIndex = this.m_iZoneResolution.GetData();
            this.m_comboBoxInpContHDMI.SelectedIndex = this.m_iControlHDMI.GetData();
            this.m_comboBoxInpAudioOut.SelectedIndex = this.m_iAudioOut.GetData();
            this.m_comboBoxInpHATS.SelectedIndex = this.m_iHATS.GetData();
            this.m_comboBoxInpVDirect.SelectedIndex = this.m_iVideoDirect.GetData();
            this.m_comboBoxInpSoundField.SelectedIndex = this.m_Sound_Field.GetData();
            this.m_comboBoxInpSync.SelectedIndex = this.m_24p_Sync.GetData();
            this.m_comboBoxInpPassThrough.SelectedIndex = this.m_Pass_Through.GetData();
        }

        public bool GetIndividualDataFromIF(int iFromIPSTR)
        {
            // Any failure in the interface call is reported as false, and the local data keeps its
            // previous values.
            try
            {
                m_iStrDataIF.GetIndividualInputSettings(out m_pIndivInput, iFromIPSTR);
            }
            catch
            {                
                return false;
            }

            // Reads all 22 interface entries with the table slot equal to the entry index, so slot
            // n is input type n whatever the list shows. For example, entry 19 fills the Server
            // slot. The display is not refreshed here, so DisplayData has to be called afterwards.
            for (int icount = 0; icount < 22; icount++)
            {
                GetGUIParam(icount, icount);
            }

            return true;
        }

        /// <summary>
        /// Copies one interface entry into one table slot. Function and Name go into the string
        /// part and the rest into the number part. Only SetData is used, so no text mapping happens
        /// on the way in. Callers pass iRow equal to iIFData.
        /// </summary>
        private void GetGUIParam(int iRow, int iIFData)
        {
            this.m_strSourceListData[iRow, (int)Param.Function].SetData(this.m_pIndivInput.m_Input[iIFData].m_strFunction);
            this.m_strSourceListData[iRow, (int)Param.Icon].SetData(this.m_pIndivInput.m_Input[iIFData].m_nIcon);
            this.m_strSourceListData[iRow, (int)Param.Name].SetData(this.m_pIndivInput.m_Input[iIFData].m_strName);
            this.m_strSourceListData[iRow, (int)Param.VAssign].SetData(this.m_pIndivInput.m_Input[iIFData].m_nVAssign);
            this.m_strSourceListData[iRow, (int)Param.AAssign].SetData(this.m_pIndivInput.m_Input[iIFData].m_nAAssign);
            this.m_strSourceListData[iRow, (int)Param.SoundField].SetData(this.m_pIndivInput.m_Input[iIFData].m_nSF);
            this.m_strSourceListData[iRow, (int)Param.AVSync].SetData(this.m_pIndivInput.m_Input[iIFData].m_nAVSync);
            this.m_strSourceListData[iRow, (int)Param.DPriority].SetData(this.m_pIndivInput.m_Input[iIFData].m_nDPriority);
            this.m_strSourceListData[iRow, (int)Param.SWLevel].SetData(this.m_pIndivInput.m_Input[iIFData].m_nSWLevel);
            this.m_strSourceListData[iRow, (int)Param.SWLPF].SetData(this.m_pIndivInput.m_Input[iIFData].m_nSWLPF);

            this.DebugWriteGetInputIndiv(iRow);
        }

        /// <param name="iRow"></param>
        private void DebugWriteGetInputIndiv(int iRow)
        {
        }
        public bool GetGlobalDataFromIF(int iFromIPSTR)
        {
            // On failure the global values stay unchanged and false is returned.
            try
            {
                m_iStrDataIF.GetGrobalInputSettings(out m_pGlobalInput, iFromIPSTR);
            }
            catch
            {                
                return false;
            }

            // Each interface field goes straight into its cell as a number. DisplayGlobalData must
            // be called afterwards to show it.
            m_iDualMode.SetData(m_pGlobalInput.m_nAudio_DualMono);
            m_iDigitalFilter.SetData(m_pGlobalInput.m_nAudio_DigitalLegatoLinear);
            m_iResolution.SetData(m_pGlobalInput.m_nVideo_Resolution);
            m_iZoneResolution.SetData(m_pGlobalInput.m_nVide_ZoneResolution);
            m_iControlHDMI.SetData(m_pGlobalInput.m_nControl_for_HDMI);
            m_iAudioOut.SetData(m_pGlobalInput.m_nHDMI_AudioOut);
            m_iHATS.SetData(m_pGlobalInput.m_nHDMI_HATS);
            m_iVideoDirect.SetData(m_pGlobalInput.m_nHDMI_VideoDirect);
            m_iNightMode.SetData(m_pGlobalInput.m_nNightMode);
            m_Sound_Field.SetData(m_pGlobalInput.m_nHDMI_Sound_Field);
            m_24p_Sync.SetData(m_pGlobalInput.m_nHDMI_24p_Sync);
            m_Pass_Through.SetData(m_pGlobalInput.m_nHDMI_Pass_Through);

            return true;
        }

        /// <summary>
        /// Writes the whole table back to the interface. Any exception, whether from the first
        /// read, the fill or the final put, turns into a false result, and the local table is left
        /// as it was.
        /// </summary>
        public bool SetIndividualDataToIF(int iToIPSTR)
        {
            try
            {
                // The structure must have been read at least once before it is written, because
                // SetToIFParam fills the existing m_Input array entry by entry.
                if (null == m_pIndivInput.m_Input)
                {
                    m_iStrDataIF.GetIndividualInputSettings(out m_pIndivInput, iToIPSTR);
                }

                // Writes all 22 input types back, including those this model hides, using whatever
                // values were last read for them.
                for (int icount = 0; icount < 22; icount++)
                {
                    this.SetToIFParam(icount, icount);
                }

                m_iStrDataIF.PutIndividualInputSettings(ref m_pIndivInput, iToIPSTR);
            }
            catch
            {                
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reverse of GetGUIParam for one slot. Strings and numbers go back into the entry at
        /// iIFData. It indexes m_Input directly, which is why SetIndividualDataToIF fetches the
        /// structure first when the array is null.
        /// </summary>
        private void SetToIFParam(int iRow, int iIFData)
        {
            this.m_pIndivInput.m_Input[iIFData].m_strFunction = this.m_strSourceListData[iRow, (int)Param.Function].GetstrData();
            this.m_pIndivInput.m_Input[iIFData].m_nIcon = this.m_strSourceListData[iRow, (int)Param.Icon].GetData();
            this.m_pIndivInput.m_Input[iIFData].m_strName = this.m_strSourceListData[iRow, (int)Param.Name].GetstrData();
            this.m_pIndivInput.m_Input[iIFData].m_nVAssign = this.m_strSourceListData[iRow, (int)Param.VAssign].GetData();
            this.m_pIndivInput.m_Input[iIFData].m_nAAssign = this.m_strSourceListData[iRow, (int)Param.AAssign].GetData();
            this.m_pIndivInput.m_Input[iIFData].m_nSF = this.m_strSourceListData[iRow, (int)Param.SoundField].GetData();
            this.m_pIndivInput.m_Input[iIFData].m_nAVSync = this.m_strSourceListData[iRow, (int)Param.AVSync].GetData();
            this.m_pIndivInput.m_Input[iIFData].m_nDPriority = this.m_strSourceListData[iRow, (int)Param.DPriority].GetData();
            this.m_pIndivInput.m_Input[iIFData].m_nSWLevel = this.m_strSourceListData[iRow, (int)Param.SWLevel].GetData();
            this.m_pIndivInput.m_Input[iIFData].m_nSWLPF = this.m_strSourceListData[iRow, (int)Param.SWLPF].GetData();

            this.DebugWriteSetInputIndiv(iRow);
        }

        /// <param name="iRow"></param>
        private void DebugWriteSetInputIndiv(int iRow)
        {
        }

        /// <summary>
        /// Copies all 12 global cells into m_pGlobalInput and puts the structure back. Any
        /// exception returns false with no further detail.
        /// </summary>
        public bool SetGlobalDataToIF(int iToIPSTR)
        {
            try
            {
                m_pGlobalInput.m_nAudio_DualMono = (int)this.m_iDualMode.GetData();
                m_pGlobalInput.m_nAudio_DigitalLegatoLinear = (int)this.m_iDigitalFilter.GetData();
                m_pGlobalInput.m_nVideo_Resolution = (int)this.m_iResolution.GetData();
                m_pGlobalInput.m_nVide_ZoneResolution = (int)this.m_iZoneResolution.GetData();
                m_pGlobalInput.m_nControl_for_HDMI = (int)this.m_iControlHDMI.GetData();
                m_pGlobalInput.m_nHDMI_AudioOut = (int)this.m_iAudioOut.GetData();
                m_pGlobalInput.m_nHDMI_HATS = (int)this.m_iHATS.GetData();
                m_pGlobalInput.m_nHDMI_VideoDirect = (int)this.m_iVideoDirect.GetData();
                m_pGlobalInput.m_nNightMode = (int)this.m_iNightMode.GetData();
                m_pGlobalInput.m_nHDMI_Sound_Field = (int)this.m_Sound_Field.GetData();
                m_pGlobalInput.m_nHDMI_24p_Sync = (int)this.m_24p_Sync.GetData();
                m_pGlobalInput.m_nHDMI_Pass_Through = (int)this.m_Pass_Through.GetData();

                this.m_iStrDataIF.PutGrobalInputSettings(ref m_pGlobalInput, iToIPSTR);
            }
            catch
            {                
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the position from the mouse event. AppearTextEditWindow hit-tests with this
        /// stored position, so it depends on this having been called for the current click.
        /// </summary>
        public void SetMousePoint(object sender, MouseEventArgs e)
        {
            m_MousePos.X = e.X;
            m_MousePos.Y = e.Y;
        }

        /// <summary>
        /// Finds the clicked cell from the stored mouse position, saves and closes any open editor,
        /// marks the per-input data as changed, and opens the editor for that column if the input
        /// type allows it. A click that misses every item or sub-item does nothing at all.
        /// </summary>
        public void AppearTextEditWindow()
        {
            int iInpType;
            ListViewItem clickItem = m_listViewInpSouceList.GetItemAt(m_MousePos.X, m_MousePos.Y);
            if (null == clickItem)
            {
                return;
            }

            ListViewItem.ListViewSubItem clickSubItem = clickItem.GetSubItemAt(m_MousePos.X, m_MousePos.Y);
            if (null == clickSubItem)
            {
                return;
            }

            // The click is matched against the sub-items of each row. Clicking the Function column
            // of any row closes any open editor and opens nothing.
            for (int iRow = 0; iRow < m_listViewInpSouceList.Items.Count; iRow++)
            {
                if (clickSubItem.Equals(clickItem.SubItems[(int)Param.Function]))
                {
                    this.DestroyAllEditWindow(true);
                    return;
                }

                // The clicked item and sub-item are kept so the editor can attach to them.
                m_LVITM = clickItem;
                m_LVSBITM = clickSubItem;

                // Saves and closes any open editor before a new one is made, so only one editor
                // exists at a time.
                DestroyAllEditWindow(true);

                ParamIndivUpdated(true);

                // Editability rules are written per input type, so the display row is converted
                // first. For example, on a model without Tuner and DMPORT2, row 12 is HDMI1.
                iInpType = this.IFDataOfRow(iRow);

                // Each check compares against the sub-item of row iRow. The loop moves to the next
                // row until one of them is the clicked sub-item.
                if (clickSubItem.Equals(m_listViewInpSouceList.Items[iRow].SubItems[(int)Param.Icon]))
                {
                    SetTableIndexPositionData(iRow, (int)Param.Icon);
                    AppearIconEdit(iRow);
                    return;
                }

                if (clickSubItem.Equals(m_listViewInpSouceList.Items[iRow].SubItems[(int)Param.Name]))
                {
                    SetTableIndexPositionData(iRow, (int)Param.Name);
                    AppearNameEdit(iRow);
                    return;
                }

                if (clickSubItem.Equals(m_listViewInpSouceList.Items[iRow].SubItems[(int)Param.VAssign]))
                {
                    SetTableIndexPositionData(iRow, (int)Param.VAssign);
                    AppearVideoAssigneEdit();
                    return;
                }

                if (clickSubItem.Equals(m_listViewInpSouceList.Items[iRow].SubItems[(int)Param.AAssign]))
                {
                    SetTableIndexPositionData(iRow, (int)Param.AAssign);
                    AppearAudioAssigneEdit();
                    return;
                }

                if (clickSubItem.Equals(m_listViewInpSouceList.Items[iRow].SubItems[(int)Param.SoundField]))
                {
                    // Multi-channel input has no sound field or A/V sync setting, so clicks on
                    // those cells are ignored.
                    if (iInpType == (int)InpType.MultiIn) return;
                    SetTableIndexPositionData(iRow, (int)Param.SoundField);
                    AppearSoundFieldEdit();
                    return;
                }

                if (clickSubItem.Equals(m_listViewInpSouceList.Items[iRow].SubItems[(int)Param.AVSync]))
                {
                    if (iInpType == (int)InpType.MultiIn) return;
                    SetTableIndexPositionData(iRow, (int)Param.AVSync);
                    AppearAVSyncEdit();
                    return;
                }

                if (clickSubItem.Equals(m_listViewInpSouceList.Items[iRow].SubItems[(int)Param.DPriority]))
                {
                    // These inputs show N/A for Decode Priority and cannot be edited.
                    if (iInpType == (int)InpType.Phono
                        || iInpType == (int)InpType.MultiIn
                        || iInpType == (int)InpType.DMPORT1
                        || iInpType == (int)InpType.DMPORT2
                        || iInpType == (int)InpType.Server
                        || iInpType == (int)InpType.Rhapsody)
                    {
                        return;
                    }
                    SetTableIndexPositionData(iRow, (int)Param.DPriority);
                    // The position is recorded, but with an Analog audio assignment no editor
                    // opens, because decode priority does not apply to it.
                    if (m_listViewInpSouceList.Items[iRow].SubItems[(int)Param.AAssign].Text != "Analog")
                    {
                        AppearDPriorityEdit();
                    }
                    return;
                }

                if (clickSubItem.Equals(m_listViewInpSouceList.Items[iRow].SubItems[(int)Param.SWLevel]))
                {
                    // SW Level and SW LPF can be edited only on HDMI inputs, matching the N/A
                    // shown for other rows.
                    if (iInpType != (int)InpType.HDMI1
                        && iInpType != (int)InpType.HDMI2
                        && iInpType != (int)InpType.HDMI3
                        && iInpType != (int)InpType.HDMI4
                        && iInpType != (int)InpType.HDMI5
                        && iInpType != (int)InpType.HDMI6)
                    {
                        return;
                    }
                    SetTableIndexPositionData(iRow, (int)Param.SWLevel);
                    AppearSWLevelEdit();
                    return;
                }

                if (clickSubItem.Equals(m_listViewInpSouceList.Items[iRow].SubItems[(int)Param.SWLPF]))
                {
                    if (iInpType != (int)InpType.HDMI1
                        && iInpType != (int)InpType.HDMI2
                        && iInpType != (int)InpType.HDMI3
                        && iInpType != (int)InpType.HDMI4
                        && iInpType != (int)InpType.HDMI5
                        && iInpType != (int)InpType.HDMI6)
                    {
                        return;
                    }
                    SetTableIndexPositionData(iRow, (int)Param.SWLPF);
                    AppearSWLPFEdit();
                    return;
                }
            }
        }

        /// <summary>
        /// Records which cell the next editor belongs to. The Appear methods and
        /// DestroyAllEditWindow read it.
        /// </summary>
        private void SetTableIndexPositionData(int iRow, int iColum)
        {
            this.m_TablePosition.Row = iRow;
            this.m_TablePosition.Colum = iColum;
        }

        private void AppearIconEdit(int iRow)
        {
            int iInpType = this.IFDataOfRow(iRow);
            // The icon cannot be changed for inputs that have a fixed icon. A second click while
            // the pull-down is open does nothing.
            if (null == m_PullDownIcon
                && (int)InpType.TV != iInpType
                && (int)InpType.Phono != iInpType
                && (int)InpType.DMPORT1 != iInpType
                && (int)InpType.DMPORT2 != iInpType
                && (int)InpType.Server != iInpType
                && (int)InpType.Rhapsody != iInpType)
            {
                // Item n of this list is icon number n, so the pull-down index and the stored
                // number are the same value.
                string[] item = new string[] {
                                "ICON_COMPOUND.png",
                                "ICON_AMP.png",
                                "ICON_PC.png",
                                "ICON_GAME.png",
                                "ICON_TV.png",
                                "ICON_DISC.png",
                                "ICON_MD.png",
                                "ICON_TAPE.png",
                                "ICON_PHONO.png",
                                "ICON_HDMI.png",
                                "ICON_MULTIIN.png",
                                "ICON_DMPORT.png",
                                "ICON_TUNER.png",
                                "ICON_HADYCAM.png"};
                // The current icon number is read from the input type's slot, not from the row.
                int iIconData = m_strSourceListData[iInpType, (int)Param.Icon].GetData();

                // The current icon number selects the pull-down's initial item, which relies on
                // the item order here matching SetIconDlna.
                this.m_PullDownIcon = new PullDownImgEdit(m_listViewInpSouceList, m_LVSBITM, item, iIconData);
                // Choosing an item saves the value and closes the editor through
                // m_PullDown_Choiced.
                this.m_PullDownIcon.Choiced += new System.EventHandler(this.m_PullDown_Choiced);
                this.m_PullDownIcon.LostFocus += new System.EventHandler(this.m_PullDownIcon_LostFocus);
            }
        }

        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_PullDownIcon_LostFocus(object sender, EventArgs e)
        {
            // Losing focus closes the editor without saving, while a selection or the name box
            // closing saves.
            this.DestroyAllEditWindow(false);
        }

        private void AppearNameEdit(int iRow)
        {
            int iInpType = this.IFDataOfRow(iRow);
            // Server and Rhapsody names are fixed. The editor is limited to 8 characters.
            if (null == m_TextBoxName
                && (int)InpType.Server != iInpType
                && (int)InpType.Rhapsody != iInpType)
            {
                string strNameData = m_strSourceListData[iInpType, (int)Param.Name].GetstrData();

                // The text box starts with the stored name, which may still carry trailing spaces
                // from an earlier save.
                this.m_TextBoxName = new TextBoxEdit(m_listViewInpSouceList, m_LVSBITM, strNameData, 8, false);
                // Losing focus saves the name, because m_TextBoxName_LostFocus passes true, unlike
                // the pull-down handlers.
                this.m_TextBoxName.LostFocus += new System.EventHandler(this.m_TextBoxName_LostFocus);
                this.m_TextBoxName.TextChanged += new System.EventHandler(this.m_TextBoxName_TextChanged);
            }
        }

        /// <summary>
        /// Name in the edit box must not contain '^'
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_TextBoxName_TextChanged(object sender, EventArgs e)
        {
            bInTextChanged = true;
            string strText = ((System.Windows.Forms.TextBox)sender).Text;
            // '^' is stripped from the name as soon as it is typed. Setting Text here raises
            // TextChanged again, and the second pass finds no '^'.
            if (strText.Contains("^"))
            {
                System.Windows.Forms.MessageBox.Show(Resources.CantContain, "Input Settings");
                ((System.Windows.Forms.TextBox)sender).Text = strText.Replace("^", "");
            }
            bInTextChanged = false;
        }

        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_TextBoxName_LostFocus(object sender, EventArgs e)
        {
            // Passes true, so clicking away from the name box keeps what was typed.
            this.DestroyAllEditWindow(true);
        }


        private void AppearVideoAssigneEdit()
        {

            if (null == m_PullDownVideoAssign)
            {
                int iInpType;
                string[] item;
                bool bPermisson = true;

                // The row comes from the position that AppearTextEditWindow has just recorded.
                iInpType = IFDataOfRow(m_TablePosition.Row);

                // Each input may take only its own Composite jack, the three Component inputs,
                // HDMI, or None. An HDMI input may take only its own HDMI port or a Component
                // input. Any other input type gets no editor.
                switch (iInpType)
                {
                    case (int)InpType.Video1:
                        {
                            item = new String[] {
                                "Component1",
                                "Component2",
                                "Component3",
                                "Video1:Composite",
                                "HDMI1",
                                "HDMI2",
                                "HDMI3",
                                "HDMI4",
                                "HDMI5",
                                "HDMI6",
                                "None"};
                            break;
                        }
                    case (int)InpType.Video2:
                        {
                            item = new String[] {
                                "Component1",
                                "Component2",
                                "Component3",
                                "Video2:Composite",
                                "HDMI1",
                                "HDMI2",
                                "HDMI3",
                                "HDMI4",
                                "HDMI5",
                                "HDMI6",
                                "None"};
                            break;
                        }
                    case (int)InpType.BD:
                        {
                            item = new String[] {
                                "Component1",
                                "Component2",
                                "Component3",
                                "BD:Composite",
                                "HDMI1",
                                "HDMI2",
                                "HDMI3",
                                "HDMI4",
                                "HDMI5",
                                "HDMI6",
                                "None"};
                            break;
                        }
                    case (int)InpType.DVD:
                        {
                            item = new String[] {
                                "Component1",
                                "Component2",
                                "Component3",
                                "DVD:Composite",
                                "HDMI1",
                                "HDMI2",
                                "HDMI3",
                                "HDMI4",
                                "HDMI5",
                                "HDMI6",
                                "None"};
                            break;
                        }
                    case (int)InpType.SAT:
                        {
                            item = new String[] {
                                "Component1",
                                "Component2",
                                "Component3",
                                "SAT:Composite",
                                "HDMI1",
                                "HDMI2",
                                "HDMI3",
                                "HDMI4",
                                "HDMI5",
                                "HDMI6",
                                "None"};
                            break;
                        }
                    // Types without a composite jack of their own share one list of Component,
                    // HDMI and None.
                    case (int)InpType.SACD_CD:
                    case (int)InpType.Tape:
                    case (int)InpType.MD:
                    case (int)InpType.MultiIn:
                    case (int)InpType.Tuner:
                        {
                            item = new String[] {
                                "Component1",
                                "Component2",
                                "Component3",
                                "HDMI1",
                                "HDMI2",
                                "HDMI3",
                                "HDMI4",
                                "HDMI5",
                                "HDMI6",
                                "None"};
                            break;
                        }
                    case (int)InpType.HDMI1:
                        {
                            item = new String[] {
                                "Component1",
                                "Component2",
                                "Component3",
                                "HDMI1"};
                            break;
                        }
                    case (int)InpType.HDMI2:
                        {
                            item = new String[] {
                                "Component1",
                                "Component2",
                                "Component3",
                                "HDMI2"};
                            break;
                        }
                    case (int)InpType.HDMI3:
                        {
                            item = new String[] {
                                "Component1",
                                "Component2",
                                "Component3",
                                "HDMI3"};
                            break;
                        }
                    case (int)InpType.HDMI4:
                        {
                            item = new String[] {
                                "Component1",
                                "Component2",
                                "Component3",
                                "HDMI4"};
                            break;
                        }
                    case (int)InpType.HDMI5:
                        {
                            item = new String[] {
                                "Component1",
                                "Component2",
                                "Component3",
                                "HDMI5"};
                            break;
                        }
                    case (int)InpType.HDMI6:
                        {
                            item = new String[] {
                                "Component1",
                                "Component2",
                                "Component3",
                                "HDMI6"};
                            break;
                        }
                    // TV, Phono, DMPORT1, DMPORT2, Server and Rhapsody fall here and get no
                    // editor, which matches the N/A shown in their cell.
                    default:
                        {
                            item = new String[1] { "" };
                            bPermisson = false;
                            break;
                        }

                }	// switch

                if (bPermisson)
                {
                    // The item order is for display only. The chosen text is mapped by name in
                    // SetVAssignDlna.
                    this.m_PullDownVideoAssign = new PullDownEdit(m_listViewInpSouceList, m_LVSBITM, item);
                    this.m_PullDownVideoAssign.Choiced += new System.EventHandler(this.m_PullDown_Choiced);
                    this.m_PullDownVideoAssign.LostFocus += new System.EventHandler(this.m_PullDownVideoAssign_LostFocus);
                }
            }	// null check
        }

        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_PullDownVideoAssign_LostFocus(object sender, EventArgs e)
        {
            // Passes false, so a pull-down that loses focus discards its selection.
            this.DestroyAllEditWindow(false);
        }

        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_PullDown_Choiced(object sender, EventArgs e)
        {
            // Shared Choiced handler for every pull-down. DestroyAllEditWindow finds the open
            // editor by checking which field is non-null, not by looking at sender.
            this.DestroyAllEditWindow(true);
        }

        private void AppearAudioAssigneEdit()
        {

            if (null == m_PullDownAudioAssign)
            {
                int iInpType;
                string[] item;
                bool bPermisson = true;

                iInpType = IFDataOfRow(m_TablePosition.Row);

                // Each input with an optical jack may use only its own optical jack, plus the
                // coaxial and analog options. Coaxial-jack inputs use all the optical jacks plus
                // their own coaxial jack. Other input types get no editor.
                switch (iInpType)
                {
                    case (int)InpType.Video1:
                        {
                            item = new String[] {
                                "Video1:OPT",
                                "BD:COAX",
                                "DVD:COAX",
                                "SA-CD/CD:COAX",
                                "Analog"};
                            break;
                        }
                    case (int)InpType.Video2:
                        {
                            item = new String[] {
                                "Video2:OPT",
                                "BD:COAX",
                                "DVD:COAX",
                                "SA-CD/CD:COAX",
                                "Analog"};
                            break;
                        }
                    case (int)InpType.SAT:
                        {
                            item = new String[] {
                                "SAT:OPT",
                                "BD:COAX",
                                "DVD:COAX",
                                "SA-CD/CD:COAX",
                                "Analog"};
                            break;
                        }
                    case (int)InpType.Tape:
                        {
                            item = new String[] {
                                "Tape:OPT",
                                "BD:COAX",
                                "DVD:COAX",
                                "SA-CD/CD:COAX",
                                "Analog"};
                            break;
                        }
                    case (int)InpType.MD:
                        {
                            item = new String[] {
                                "MD:OPT",
                                "BD:COAX",
                                "DVD:COAX",
                                "SA-CD/CD:COAX",
                                "Analog"};
                            break;
                        }
                    // BD, DVD and SA-CD/CD each offer every optical jack but only their own
                    // coaxial jack.
                    case (int)InpType.BD:
                        {
                            item = new String[] {
                                "Video1:OPT",
                                "Video2:OPT",
                                "SAT:OPT",
                                "Tape:OPT",
                                "MD:OPT",
                                "BD:COAX",
                                "Analog"};
                            break;
                        }
                    case (int)InpType.DVD:
                        {
                            item = new String[] {
                                "Video1:OPT",
                                "Video2:OPT",
                                "SAT:OPT",
                                "Tape:OPT",
                                "MD:OPT",
                                "DVD:COAX",
                                "Analog"};
                            break;
                        }
                    case (int)InpType.SACD_CD:
                        {
                            item = new String[] {
                                "Video1:OPT",
                                "Video2:OPT",
                                "SAT:OPT",
                                "Tape:OPT",
                                "MD:OPT",
                                "SA-CD/CD:COAX",
                                "Analog"};
                            break;
                        }
                    // Tuner has no jack of its own and is offered all eight digital jacks plus
                    // Analog.
                    case (int)InpType.Tuner:
                        {
                            item = new String[] {
                                "Video1:OPT",
                                "Video2:OPT",
                                "SAT:OPT",
                                "Tape:OPT",
                                "MD:OPT",
                                "BD:COAX",
                                "DVD:COAX",
                                "SA-CD/CD:COAX",
                                "Analog"};
                            break;
                        }                    
                    // TV, Phono, MultiIn, DMPORT1, DMPORT2, HDMI1 to HDMI6, Server and Rhapsody
                    // get no editor, matching the N/A in their cell.
                    default:
                        {
                            item = new String[1] { "" };
                            bPermisson = false;
                            break;
                        }

                }	// switch

                if (bPermisson)
                {
                    this.m_PullDownAudioAssign = new PullDownEdit(m_listViewInpSouceList, m_LVSBITM, item);
                    this.m_PullDownAudioAssign.Choiced += new System.EventHandler(this.m_PullDown_Choiced);
                    this.m_PullDownAudioAssign.LostFocus += new System.EventHandler(this.m_PullDownAudioAssign_LostFocus);
                }
            }	// null check
        }

        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_PullDownAudioAssign_LostFocus(object sender, EventArgs e)
        {
            this.DestroyAllEditWindow(false);
        }

        private void AppearSoundFieldEdit()
        {
            // The list length depends on the model and the input. An HD-D.C.S. and Hall model with
            // an HDMI input gets 11 items. A non-HDMI input on a model with neither feature gets
            // 16.
            if (null == m_PullDownSoundField)
            {
                System.Collections.ArrayList arrayItem;

                arrayItem = new System.Collections.ArrayList();

                arrayItem.Add("2ch Stereo");
                arrayItem.Add("A.F.D. Auto");
                arrayItem.Add("Enhanced Surround");
                arrayItem.Add("Multi Stereo");

                // HD-D.C.S. models replace the four cinema modes, and Hall models replace the two
                // concert hall modes. Any mode not offered can still be stored, because the text
                // is mapped by name.
                if (ModelInfo.IsSoundFieldHDDCSEnabled())
                {
                    arrayItem.Add("HD-D.C.S.");
                }
                else
                {
                    arrayItem.Add("Cinema Studio EX A");
                    arrayItem.Add("Cinema Studio EX B");
                    arrayItem.Add("Cinema Studio EX C");
                    arrayItem.Add("V.Multi Dimension");
                }
                
                if (ModelInfo.IsSoundFieldHallEnabled())
                {
                    arrayItem.Add("Hall");
                }
                else
                {                    
                    arrayItem.Add("D.Concert Hall A");
                    arrayItem.Add("D.Concert Hall B");
                }
                arrayItem.Add("Jazz Club");
                arrayItem.Add("Live Concert");
                arrayItem.Add("Stadium");
                arrayItem.Add("Sports");
                arrayItem.Add("Portable Audio");

                switch (IFDataOfRow(m_TablePosition.Row))
                {
                    case (int)InpType.HDMI1 :
                    case (int)InpType.HDMI2:
                    case (int)InpType.HDMI3:
                    case (int)InpType.HDMI4:
                    case (int)InpType.HDMI5:
                    case (int)InpType.HDMI6: break;

                    default:
                        // "2ch Analog Direct" is offered only for non-HDMI inputs, as the second
                        // item in the list.
                        arrayItem.Insert(1, "2ch Analog Direct");
                        break;
                }


                // Copied into a plain string array, the same form the other editors are given.
                string[] item = new string[arrayItem.Count];
                arrayItem.CopyTo(item);

                this.m_PullDownSoundField = new PullDownEdit(m_listViewInpSouceList, m_LVSBITM, item);
                this.m_PullDownSoundField.Choiced += new System.EventHandler(this.m_PullDown_Choiced);
                this.m_PullDownSoundField.LostFocus += new System.EventHandler(this.m_PullDownSoundField_LostFocus);
            }	// null check
        }

        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_PullDownSoundField_LostFocus(object sender, EventArgs e)
        {
            this.DestroyAllEditWindow(false);
        }

        /// <summary>
        /// The 32 fixed items run in the same order as SetAVSincDlna's numbers, so item n is step
        /// n.
        /// </summary>
        private void AppearAVSyncEdit()
        {
            if (null == m_PullDownAVSync)
            {
                String[] item = new String[32] {
                                "0ms",
                                "10ms",
                                "20ms",
                                "30ms",
                                "40ms",
                                "50ms",
                                "60ms",
                                "70ms",
                                "80ms",
                                "90ms",
                                "100ms",
                                "110ms",
                                "120ms",
                                "130ms",
                                "140ms",
                                "150ms",
                                "160ms",
                                "170ms",
                                "180ms",
                                "190ms",
                                "200ms",
                                "210ms",
                                "220ms",
                                "230ms",
                                "240ms",
                                "250ms",
                                "260ms",
                                "270ms",
                                "280ms",
                                "290ms",
                                "300ms",
                                "HDMI AUTO"};


                this.m_PullDownAVSync = new PullDownEdit(m_listViewInpSouceList, m_LVSBITM, item);
                this.m_PullDownAVSync.Choiced += new System.EventHandler(this.m_PullDown_Choiced);
                this.m_PullDownAVSync.LostFocus += new System.EventHandler(this.m_PullDownAVSync_LostFocus);
            }	// null check
        }

        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_PullDownAVSync_LostFocus(object sender, EventArgs e)
        {
            this.DestroyAllEditWindow(false);
        }

        /// <summary>
        /// Only AUTO and PCM are offered. AppearTextEditWindow opens this editor only for types
        /// that have Decode Priority and only when the audio assignment is not Analog.
        /// </summary>
        private void AppearDPriorityEdit()
        {
            if (null == m_PullDownDPriority)
            {
                String[] item = new String[] {
                                "AUTO",
                                "PCM"};

                this.m_PullDownDPriority = new PullDownEdit(m_listViewInpSouceList, m_LVSBITM, item);
                this.m_PullDownDPriority.Choiced += new System.EventHandler(this.m_PullDown_Choiced);
                this.m_PullDownDPriority.LostFocus += new System.EventHandler(this.m_PullDownDPriority_LostFocus);
            }	// null check
        }

        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_PullDownDPriority_LostFocus(object sender, EventArgs e)
        {
            this.DestroyAllEditWindow(false);
        }

        /// <summary>
        /// SW Level choices in stored order 0, 1 and 2. The editor opens only for HDMI inputs.
        /// </summary>
        private void AppearSWLevelEdit()
        {

            if (null == m_PullDownSWLevel)
            {
                String[] item = new String[] {
                                "0dB",
                                "+10dB",
                                "AUTO"};


                this.m_PullDownSWLevel = new PullDownEdit(m_listViewInpSouceList, m_LVSBITM, item);
                this.m_PullDownSWLevel.Choiced += new System.EventHandler(this.m_PullDown_Choiced);
                this.m_PullDownSWLevel.LostFocus += new System.EventHandler(this.m_PullDownSWLevel_LostFocus);
            }	// null check
        }

        /// <summary>
        /// SW LPF choices. The saved text goes through SetOnOffDlna, so OFF is stored as 0 and ON
        /// as 1.
        /// </summary>
        private void AppearSWLPFEdit()
        {

            if (null == m_PullDownSWLPF)
            {
                String[] item = new String[] {
                                "OFF",
                                "ON"};

                this.m_PullDownSWLPF = new PullDownEdit(m_listViewInpSouceList, m_LVSBITM, item);
                this.m_PullDownSWLPF.Choiced += new System.EventHandler(this.m_PullDown_Choiced);
                this.m_PullDownSWLPF.LostFocus += new System.EventHandler(this.m_PullDownSWLPF_LostFocus);
            }	// null check
        }

        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_PullDownSWLevel_LostFocus(object sender, EventArgs e)
        {
            this.DestroyAllEditWindow(false);
        }

        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_PullDownSWLPF_LostFocus(object sender, EventArgs e)
        {
            this.DestroyAllEditWindow(false);
        }

        /// <summary>
        /// Closes whichever editor is open and, when bUpdateValue is true, stores its value in the
        /// slot for the edited input type and column and refreshes that cell's text. Callers pass
        /// true when a choice is made or the name box loses focus, and false when a pull-down loses
        /// focus. Even with no editor open it converts the recorded row, so m_TablePosition must
        /// point at an existing row.
        /// </summary>
        public void DestroyAllEditWindow(bool bUpdateValue)
        {
            // While the name text box is rewriting its own text in m_TextBoxName_TextChanged, the
            // message box there can take focus and raise LostFocus. This early return keeps that
            // LostFocus from closing the editor halfway through the change.
            if (bInTextChanged)
            {
                return;
            }

            // Stored data is indexed by input type, but the list row is only a display position.
            // Rows differ from types once the model hides Tuner, DMPORT2 or Rhapsody, so the row
            // is converted here first.
            int iInpType = this.IFDataOfRow(m_TablePosition.Row);

            if (null != m_PullDownIcon)
            {
                // Only one editor exists at a time. Each branch saves its value if asked to,
                // destroys the editor, nulls the field and returns, so the next click starts from
                // a clean state.
                if (bUpdateValue)
                {
                    this.m_strSourceListData[iInpType, m_TablePosition.Colum].SetIconDlna(m_PullDownIcon.GetString());
                }
                this.m_PullDownIcon.Destroy();
                this.m_PullDownIcon = null;
                return;
            }

            if (null != m_TextBoxName)
            {
                string strClickData = m_TextBoxName.GetString();

                int len = strClickData.Length;

                int j;
                // Names are padded with spaces to 8 characters before they are stored, so "TV" is
                // kept as "TV" followed by six spaces. The text box is created with a limit of 8,
                // so a name is never longer than that.
                for (j = len; j < 8; j++)
                {
                    strClickData += " ";
                }
                // The name is stored even when bUpdateValue is false, so every way of closing the
                // name box keeps the typed text.
                this.m_strSourceListData[iInpType, m_TablePosition.Colum].SetData(strClickData);

                // A blank name shows the function name in the list, the same fallback
                // DisplayIndivData uses. The padded blank string is still what gets stored.
                if (0 != strClickData.Trim().Length)
                {
                    this.m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum].Text = m_strSourceListData[iInpType, m_TablePosition.Colum].GetstrData();
                }
                else
                {
                    this.m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum].Text = m_strSourceListData[iInpType, (int)Param.Function].GetstrData();
                }
                this.m_TextBoxName.Destroy();
                this.m_TextBoxName = null;

                return;
            }

            if (null != m_PullDownVideoAssign)
            {
                // The text is read before the Control for HDMI check, so a refused Component
                // choice can be detected without being stored.
                string strClickData = m_PullDownVideoAssign.GetString();
                if ((int)InpType.HDMI1 == iInpType
                    || (int)InpType.HDMI2 == iInpType
                    || (int)InpType.HDMI3 == iInpType
                    || (int)InpType.HDMI4 == iInpType
                    || (int)InpType.HDMI5 == iInpType
                    || (int)InpType.HDMI6 == iInpType)
                {
                    // With Control for HDMI set to ON, an HDMI input may not take a Component
                    // video assignment. In that case the pull-down closes without storing
                    // anything, even when bUpdateValue is true. ControlHDMI enforces the same rule
                    // from the other side.
                    if (this.m_iControlHDMI.ToOnOffString() == "ON")
                    {
                        if (strClickData == "Component1"
                            || strClickData == "Component2"
                            || strClickData == "Component3")
                        {
                            System.Windows.Forms.MessageBox.Show(
                                Resources.CforHDMIIsON,
                                "Input Settings");
                            this.m_PullDownVideoAssign.Destroy();
                            this.m_PullDownVideoAssign = null;

                            return;
                        }
                    }
                }

                // The value is stored by name and the number is then read back for display, so
                // text unknown to SetVAssignDlna shows as "None".
                if (bUpdateValue)
                {
                    this.m_strSourceListData[iInpType, m_TablePosition.Colum].SetVAssignDlna(strClickData);
                    this.m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum].Text = m_strSourceListData[iInpType, m_TablePosition.Colum].ToVAssignString();
                }
                this.m_PullDownVideoAssign.Destroy();
                this.m_PullDownVideoAssign = null;

                return;
            }

            if (null != m_PullDownAudioAssign)
            {
                // Text unknown to SetAAssignDlna stores 0 and then shows as "Analog".
                if (bUpdateValue)
                {
                    this.m_strSourceListData[iInpType, m_TablePosition.Colum].SetAAssignDlna(m_PullDownAudioAssign.GetString());
                    this.m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum].Text = m_strSourceListData[iInpType, m_TablePosition.Colum].ToAAssignString();
                }
                // Decode Priority is greyed whenever the audio assignment is Analog or the column
                // shows N/A. This is checked again here because changing the audio assignment
                // changes how that cell should look.
                if (this.m_PullDownAudioAssign.GetString() == "Analog"
                    || this.m_Item[m_TablePosition.Row].SubItems[(int)Param.DPriority].Text == cnstrNA)
                {
                    this.m_Item[m_TablePosition.Row].SubItems[(int)Param.DPriority].ForeColor = SystemColors.ControlDark;
                }
                else
                {
                    this.m_Item[m_TablePosition.Row].SubItems[(int)Param.DPriority].ForeColor = SystemColors.ControlText;
                }
                this.m_PullDownAudioAssign.Destroy();
                this.m_PullDownAudioAssign = null;

                return;
            }

            if (null != m_PullDownSoundField)
            {
                // Text not in SetSFDlna's table stores 0 and shows as "2ch Stereo".
                if (bUpdateValue)
                {
                    this.m_strSourceListData[iInpType, m_TablePosition.Colum].SetSFDlna(m_PullDownSoundField.GetString());
                    this.m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum].Text = m_strSourceListData[iInpType, m_TablePosition.Colum].ToSFString();
                }
                this.m_PullDownSoundField.Destroy();
                this.m_PullDownSoundField = null;

                return;
            }

            if (null != m_PullDownAVSync)
            {
                // For example, choosing "150ms" stores 15, and ToAVSyncString turns it back into
                // "150ms" for the cell.
                if (bUpdateValue)
                {
                    this.m_strSourceListData[iInpType, m_TablePosition.Colum].SetAVSincDlna(m_PullDownAVSync.GetString());
                    this.m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum].Text = m_strSourceListData[iInpType, m_TablePosition.Colum].ToAVSyncString();
                }
                this.m_PullDownAVSync.Destroy();
                this.m_PullDownAVSync = null;

                return;
            }

            if (null != m_PullDownDPriority)
            {
                // The Decode Priority colour is not changed here. It was set when the audio
                // assignment was last shown or edited.
                if (bUpdateValue)
                {
                    this.m_strSourceListData[iInpType, m_TablePosition.Colum].SetDPriorityDlna(m_PullDownDPriority.GetString());
                    this.m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum].Text = m_strSourceListData[iInpType, m_TablePosition.Colum].ToDPriorityString();
                }
                this.m_PullDownDPriority.Destroy();
                this.m_PullDownDPriority = null;

                return;
            }


            if (null != m_PullDownSWLevel)
            {
                if (bUpdateValue)
                {
                    this.m_strSourceListData[iInpType, m_TablePosition.Colum].SetSWLevelDlna(m_PullDownSWLevel.GetString());
                    this.m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum].Text = m_strSourceListData[iInpType, m_TablePosition.Colum].ToSWLevelString();
                }
                this.m_PullDownSWLevel.Destroy();
                this.m_PullDownSWLevel = null;

                return;
            }

            if (null != m_PullDownSWLPF)
            {
                if (bUpdateValue)
                {
                    this.m_strSourceListData[iInpType, m_TablePosition.Colum].SetOnOffDlna(m_PullDownSWLPF.GetString());
                    this.m_Item[m_TablePosition.Row].SubItems[m_TablePosition.Colum].Text = m_strSourceListData[iInpType, m_TablePosition.Colum].ToOnOffString();
                }
                this.m_PullDownSWLPF.Destroy();
                this.m_PullDownSWLPF = null;
            }
        }


        /// <param name="sender">Sender</param>
        /// <param name="e">DrawListViewSubItemEventArgs</param>
        public void DrawIcon(object sender, DrawListViewSubItemEventArgs e)
        {
            // Only changes are set: Mono's list view redraws on every set, even of the same value.
            // An empty colour reads back as the list's own, so that is what is compared.
            const int red = 217;
            const int green = 231;
            const int blue = 247;

            // Even rows get a light blue background and odd rows get the default one.
            Color bgColor = e.ItemIndex % 2 == 0 ? Color.FromArgb(red, green, blue) : Color.Empty;
            Color shownColor = bgColor.IsEmpty ? ((ListView)sender).BackColor : bgColor;
            if (e.Item.SubItems[(int)Param.Function].Font != IndivFont) e.Item.SubItems[(int)Param.Function].Font = IndivFont;
            // Sets the font for the columns from Name up to, but not including, SW Level.
            for (int i = (int)Param.Name; i < (int)Param.SWLevel; i++)
            {
                if (e.Item.SubItems[i].Font != IndivFont) e.Item.SubItems[i].Font = IndivFont;
            }

            // Icon cells are painted here. The background or highlight is drawn first, then the
            // image is scaled into a box that starts space pixels into the cell.
            if (e.ColumnIndex == (int)Param.Icon)
            {
                if (e.Item.SubItems[e.ColumnIndex].BackColor != shownColor) e.Item.SubItems[e.ColumnIndex].BackColor = bgColor;
                Rectangle bounds = e.Item.SubItems[(int)Param.Icon].Bounds;

                Point iconPos = new Point();
                // Centres the 25-pixel icon in its column. With a width of 36 this gives (36 - 25)
                // / 2 = 5, and the gap is never less than 1.
                int space = (this.m_listViewInpSouceList.Columns[(int)Param.Icon].Width - ICONIMAGEWIDTH) / 2;
                if (space < 1)
                {
                    space = 1;
                }
                iconPos.X = bounds.Location.X + space;

                iconPos.Y = bounds.Location.Y;
                bounds.Location = iconPos;
                // The drawn height is 95% of the cell height, and the width keeps an 80:48 ratio.
                // For example, a height of 20 becomes 19, and the width becomes 19 * 80 / 48 = 31.
                bounds.Height = (bounds.Height * 95) / 100;
                bounds.Width = bounds.Height * 80 / 48;

                // A selected row gets the highlight brush over the whole cell bounds. Other rows
                // get their normal background.
                if ((e.ItemState & ListViewItemStates.Selected) != 0)
                {
                    e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, e.Bounds);
                }
                else
                {
                    e.DrawBackground();
                }

                // An icon number outside the image list would throw. The empty catch leaves the
                // cell blank instead of breaking the paint.
                try
                {
                    // The row is turned into an input type, so the icon number comes from that
                    // type's slot. That number is also the image-list index.
                    int iInpType = this.IFDataOfRow(e.ItemIndex);
                    int iIconData = m_strSourceListData[iInpType, e.ColumnIndex].GetData();
                    e.Graphics.DrawImage(this.m_listViewInpSouceList.LargeImageList.Images[iIconData], bounds);
                }
                catch
                {
                }
            }
            else
            {
                if (e.Item.SubItems[e.ColumnIndex].BackColor != shownColor) e.Item.SubItems[e.ColumnIndex].BackColor = bgColor;
                // Every column except Icon is drawn by the list view itself.
                e.DrawDefault = true;
            }
        }


        /// <param name="e">EventArgs</param>
        public void AudioDualMode(object sender, EventArgs e)
        {
            // The combo box handlers only update the global cell from the combo box text. Nothing
            // reaches the interface until SetGlobalDataToIF is called.
            this.m_iDualMode.SetADualModeDlna(((System.Windows.Forms.ComboBox)sender).Text);
        }

        /// <param name="e">EventArgs</param>
        public void NightMode(object sender, EventArgs e)
        {
            // Night mode text goes through the shared ON/OFF table.
            this.m_iNightMode.SetOnOffDlna(((System.Windows.Forms.ComboBox)sender).Text);
        }

        /// <param name="e">EventArgs</param>
        public void DigitelFilter(object sender, EventArgs e)
        {
            // Digital filter text goes through SetLegatoDlna, where AUTO is 0 and OFF is 1.
            this.m_iDigitalFilter.SetLegatoDlna(((System.Windows.Forms.ComboBox)sender).Text);
        }


        /// <param name="e">EventArgs</param>
        public void Resolution(object sender, EventArgs e)
        {
            // Resolution text is mapped by name, so the combo box order matters only when
            // DisplayGlobalData selects by number.
            this.m_iResolution.SetVResolDlna(((System.Windows.Forms.ComboBox)sender).Text);
        }

        /// <summary>
        /// Stores the zone resolution text with its own table, in which 480i/576i is 0.
        /// </summary>
        public void ZoneResolution(object sender, EventArgs e)
        {
            this.m_iZoneResolution.SetVZoneResolDlna(((System.Windows.Forms.ComboBox)sender).Text);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="e">EventArgs</param>
        public void ControlHDMI(object sender, EventArgs e)
        {
            // The new text is read before the check, and the stored value changes only if the
            // check passes.
            string sel = ((System.Windows.Forms.ComboBox)sender).Text;

            string strAssignData = "";
            // The loop runs over the HDMI input types, using their type values as indexes into the
            // stored data. ON is refused while any HDMI input is assigned a Component source, and
            // the combo box is set back to OFF.
            for (int iRow = (int)InpType.HDMI1; iRow <= (int)InpType.HDMI6; iRow++)
            {
                strAssignData = this.m_strSourceListData[iRow, (int)Param.VAssign].ToVAssignString();
                if (strAssignData == "Component1"
                    || strAssignData == "Component2"
                    || strAssignData == "Component3")
                {

                    if (sel == "ON")
                    {
                        System.Windows.Forms.MessageBox.Show(
                            Resources.CompoIsAssingedToVideo,
                            "Input Settings");
                        ((System.Windows.Forms.ComboBox)sender).Text = "OFF";

                        return;
                    }
                }
            }

            // Reached when sel is not ON, or when no HDMI input has a Component assignment. For
            // example, with HDMI3 assigned Component2, choosing OFF still stores 0.
            this.m_iControlHDMI.SetOnOffDlna(sel);
            // HATS, Sound Field and Pass Through can be used only while Control for HDMI is ON.
            this.m_comboBoxInpHATS.Enabled = ((sel == "ON") ? true : false);
            this.m_comboBoxInpSoundField.Enabled = ((sel == "ON") ? true : false);
            this.m_comboBoxInpPassThrough.Enabled = ((sel == "ON") ? true : false);
        }

        /// <param name="e">EventArgs</param>
        public void AudioOut(object sender, EventArgs e)
        {
            // Audio out text. AMP is stored as 0 and TV+AMP as 1.
            this.m_iAudioOut.SetAudioOutDlna(((System.Windows.Forms.ComboBox)sender).Text);
        }

        /// <param name="e">EventArgs</param>
        public void HATS(object sender, EventArgs e)
        {
            // Stores the HATS combo box text through the shared ON/OFF table.
            this.m_iHATS.SetOnOffDlna(((System.Windows.Forms.ComboBox)sender).Text);
        }

        /// <param name="e">EventArgs</param>
        public void VideoDirect(object sender, EventArgs e)
        {
            // Stores the Video Direct combo box text through the shared ON/OFF table.
            this.m_iVideoDirect.SetOnOffDlna(((System.Windows.Forms.ComboBox)sender).Text);
        }

        public string GetIndivdualName(int iCount)
        {
            // iCount is an input type index, not a list row.
            return this.m_strSourceListData[iCount, (int)Param.Name].GetstrData();
        }

        /// <param name="e">EventArgs</param>
        public void SoundFieldChanged(object sender, EventArgs e)
        {
            // The global sound field uses the AUTO/MANUAL table, not the per-input sound field
            // list.
            this.m_Sound_Field.SetSoundFieldDlna(((System.Windows.Forms.ComboBox)sender).Text);
        }

        /// <param name="e">EventArgs</param>
        public void PathThroughChanged(object sender, EventArgs e)
        {
            // Pass-through text. OFF is stored as 0, AUTO as 1 and ON as 2.
            this.m_Pass_Through.SetPassThroughDlna(((System.Windows.Forms.ComboBox)sender).Text);
        }

        /// <param name="e">EventArgs</param>
        public void Sync24Changed(object sender, EventArgs e)
        {
            // 24p Sync text goes through the shared ON/OFF table.
            this.m_24p_Sync.SetOnOffDlna(((System.Windows.Forms.ComboBox)sender).Text);
        }
    }
}
