/*
 * Keeps the 12V trigger settings for the main zone, zone 2 and zone 3, plus a zone selection code
 * and a bitmask of inputs, and moves them between WinForms controls and the IPSTRSettings COM
 * interface. Init takes the controls. Set12VListViewItem then fills the input list for the current
 * model and completes the All mask. GetDataFromIF and SetDataToIF read and write the whole record.
 * The Set methods turn combo text into numeric codes, and DisplayData turns the codes back into
 * text. Ticks in the list reach the bitmask through SetDlnaData, and Check12VTriggerListView
 * redraws the ticks from it, with m_bMainZoneSetFlag stopping its own changes from feeding back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using IPSTRDataIFLib;

using Belbenor;

namespace Belbenor
{
    internal class MultiZone
    {
        /// <summary>
        /// 入力リスト
        /// </summary>
        string[] m_strInputDevice = {
                                       "Video1","Video2",
                                       "BD","DVD","SAT","TV",
                                       "Tape","MD","SA-CD/CD","Phono",
                                       "FM","AM","Sirius","XM",
                                       "Multi In","DMPORT1","DMPORT2",
                                       "HDMI1","HDMI2","HDMI3","HDMI4",
                                       "HDMI5", "HDMI6",
                                       "Server", "Rhapsody", "SHOUTcast",
                                       "Tuner"
                                 };

        /// <summary>
        /// Each value is both the index of its name in m_strInputDevice and that input's bit number
        /// in m_InputTrigger, so the two lists must stay in the same order; Tuner = 26 is the
        /// highest bit used.
        /// </summary>
        enum enumInputName
        {
            Video1 = 0, Video2, BD, DVD, SAT, TV, Tape, MD, SACDCD, Phono, FM, AM,
            SIRIUS, XM, MultiIn, DMPORT1, DMPORT2,
            HDMI1, HDMI2, HDMI3, HDMI4, HDMI5, HDMI6,
            Server, Rhapsody, SHOUTcast,
            Tuner,
        };

        //12VTrigger関連変数
        MultiZoneData m_MainZone_12VTriger = new MultiZoneData();
        MultiZoneData m_Zone2_12VTriger = new MultiZoneData();
        MultiZoneData m_Zone3_12VTriger = new MultiZoneData();
        /// <summary>
        /// Holds the zone selection code 0–2 set by SetZone23Dlna and exchanged with the interface
        /// as the party setup value.
        /// </summary>
        MultiZoneData m_MultiZone_12VTrigger = new MultiZoneData();

        /// <summary>
        /// Bit n set means the input whose enum value is n is ticked; Check12VTriggerListView reads
        /// back only bits 0–26.
        /// </summary>
        MultiZoneData m_InputTrigger = new MultiZoneData();

        ComboBox m_comboBoxMainZone;
        ComboBox m_comboBox12VZone2;
        ComboBox m_comboBox12VZone3;
        ComboBox m_comboBoxMultiZone;

        ListView m_listView12VTrigger;
        /// <summary>
        /// One more entry than m_arrayInputItem, because index 0 is the All row.
        /// </summary>
        ListViewItem[] m_Item;
        /// <summary>
        /// Input enum values in display order, boxed as int; readers recover them through ToString
        /// and int.Parse.
        /// </summary>
        ArrayList m_arrayInputItem = new ArrayList();

        /// <summary>
        /// While false, SetDlnaData ignores ItemCheck events, so ticks set by code do not change
        /// m_InputTrigger; it starts false and first becomes true at the end of
        /// Check12VTriggerListView.
        /// </summary>
        bool m_bMainZoneSetFlag = false;
        bool m_bUpdateParam;


        /// <summary>
        /// The base covers bits 0–9, 14–23 and 25, and Set12VListViewItem adds the model-dependent
        /// bits and takes DMPORT2's bit 16 off a model without it. Example: with Tuner, Rhapsody
        /// and DMPORT2 only, 0x02FFC3FF + 0x04000000 + 0x01000000 = 0x07FFC3FF.
        /// </summary>
        int m_iAllCheckData = 0x02FFC3FF;   // 入力端子のデフォルトのAll値

        int m_iDestination;

        IPSTRDataIFLib.IPSTRSettings m_iStrDataIF;

        /// <summary>
        /// Holds the last record read by GetDataFromIF; SetDataToIF overwrites only the fields it
        /// knows and sends the rest back as read.
        /// </summary>
        IPSTRDataIFLib.TRIGGER_SETTINGS m_pTrigger;

        //12VTrigger構造体
        private struct MultiZoneData
        {
            int m_iData;
            /// <summary>
            /// Returns true only when the value changed; the callers in this class ignore the
            /// result. The struct lives in non-readonly fields, so calls on those fields change the
            /// stored value in place.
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
            /// Maps combo text to codes 0–6; any text not listed, an empty string included, gives
            /// 0, the same code as OFF.
            /// </summary>
            public void Set12VTrigerZoneDlnaData(String strData)
            {
                int iCheckData = 0;
                switch (strData)
                {
                    case "OFF":
                        {
                            iCheckData = 0;
                        } break;
                    case "CTRL":
                        {
                            iCheckData = 1;
                        } break;
                    case "ZONE":
                        {
                            iCheckData = 2;
                        } break;
                    case "INPUT":
                        {
                            iCheckData = 3;
                        } break;
                    case "MAIN":
                        {
                            iCheckData = 4;
                        } break;

                    case "HDMI A":
                        iCheckData = 5;
                            break;
                    case "HDMI B":
                        iCheckData = 6;
                            break;
                }
                SetData(iCheckData);
            }
            /// <summary>
            /// Reverse of Set12VTrigerZoneDlnaData; a code outside 0–6 gives an empty string, so
            /// the combo shows blank.
            /// </summary>
            public string To12VTrigerZoneDlnaString()
            {
                String strData = "";
                switch (m_iData)
                {
                    case 0:
                        {
                            strData = "OFF";
                        }
                        break;
                    case 1:
                        {
                            strData = "CTRL";
                        }
                        break;
                    case 2:
                        {
                            strData = "ZONE";
                        }
                        break;
                    case 3:
                        {
                            strData = "INPUT";
                        }
                        break;
                    case 4:
                        {
                            strData = "MAIN";
                        }
                        break;
                    case 5:
                        {
                            strData = "HDMI A";
                        }
                        break;
                    case 6:
                        {
                            strData = "HDMI B";
                        }
                        break;
                }
                return strData;
            }
            /// <summary>
            /// Unknown text falls through to 0 and so reads back as Zone2+Zone3.
            /// </summary>
            public void SetZone23Dlna(string strInData)
            {
                int iCheckData = 0;
                switch (strInData)
                {
                    case "Zone2+Zone3":
                        {
                            iCheckData = 0;
                        }
                        break;
                    case "Zone2":
                        {
                            iCheckData = 1;
                        }
                        break;
                    case "Zone3":
                        {
                            iCheckData = 2;
                        }
                        break;
                }
                SetData(iCheckData);
            }
            /// <summary>
            /// A code outside 0–2 gives an empty string.
            /// </summary>
            public string ToZone23String()
            {
                String strData = "";
                switch (m_iData)
                {
                    case 0:
                        {
                            strData = "Zone2+Zone3";
                        }
                        break;
                    case 1:
                        {
                            strData = "Zone2";
                        }
                        break;
                    case 2:
                        {
                            strData = "Zone3";
                        }
                        break;
                }
                return strData;
            }
        };

        //ListViewInit
        public void Init(strctMultiZoneControl V12Ctl)
        {
            // Must run before Set12VListViewItem and DisplayData, which use the controls stored
            // here.
            m_iStrDataIF = V12Ctl.iStrDataIF;
            m_comboBoxMainZone = V12Ctl.comboBox12VMainZone;
            m_comboBox12VZone2 = V12Ctl.comboBox12VZone2;
            m_comboBox12VZone3 = V12Ctl.comboBox12VZone3;
            m_listView12VTrigger = V12Ctl.listViewMainZone;
            m_comboBoxMultiZone = V12Ctl.comboBoxMultiZone;
            // In Details view rows appear only under columns, so the single Input column added
            // next is what makes the names visible.
            m_listView12VTrigger.View = System.Windows.Forms.View.Details;

            //横見出し
            m_listView12VTrigger.Columns.Add("Input", 145, HorizontalAlignment.Center);
        }

        /// <summary>
        /// Builds the rows for this model and completes m_iAllCheckData. Each call appends to
        /// m_arrayInputItem and adjusts the mask from their current values, then ticks the rows
        /// from m_InputTrigger.
        /// </summary>
        public void Set12VListViewItem(int iDestination)
        {
            m_iDestination = iDestination;

            //入力リスト表示
            m_arrayInputItem.Add(((int)enumInputName.Video1));
            m_arrayInputItem.Add(((int)enumInputName.Video2));
            m_arrayInputItem.Add(((int)enumInputName.BD));
            m_arrayInputItem.Add(((int)enumInputName.DVD));
            m_arrayInputItem.Add(((int)enumInputName.SAT));
            m_arrayInputItem.Add(((int)enumInputName.TV));
            m_arrayInputItem.Add(((int)enumInputName.Tape));
            m_arrayInputItem.Add(((int)enumInputName.MD));
            m_arrayInputItem.Add(((int)enumInputName.SACDCD));
            // Models with a tuner input list one Tuner row in place of the separate FM and AM
            // rows.
            if (ModelInfo.IsInputTunerEnabled())
            {
                m_arrayInputItem.Add(((int)enumInputName.Tuner));
            }
            else
            {
                m_arrayInputItem.Add(((int)enumInputName.FM));
                m_arrayInputItem.Add(((int)enumInputName.AM));
            }
            if (ModelInfo.IsXMSiriusEnabled())
            {
                m_arrayInputItem.Add(((int)enumInputName.XM));
                m_arrayInputItem.Add(((int)enumInputName.SIRIUS));
            }
            m_arrayInputItem.Add(((int)enumInputName.Phono));
            m_arrayInputItem.Add(((int)enumInputName.MultiIn));
            m_arrayInputItem.Add(((int)enumInputName.DMPORT1));
            if (ModelInfo.IsDMPORT2Enabled())
            {
                m_arrayInputItem.Add(((int)enumInputName.DMPORT2));
            }
            else
            {
                // Without DMPORT2, DMPORT1 is shown as DMPORT and bit 16 is taken out of the All
                // mask.
                m_strInputDevice[(int)enumInputName.DMPORT1] = "DMPORT";
                m_iAllCheckData -= 0x00010000;
            }
            m_arrayInputItem.Add(((int)enumInputName.Server));
            if (ModelInfo.IsRhapsodyEnabled())
            {
                m_arrayInputItem.Add(((int)enumInputName.Rhapsody));
            }
            m_arrayInputItem.Add(((int)enumInputName.SHOUTcast));
            m_arrayInputItem.Add(((int)enumInputName.HDMI1));
            m_arrayInputItem.Add(((int)enumInputName.HDMI2));
            m_arrayInputItem.Add(((int)enumInputName.HDMI3));
            m_arrayInputItem.Add(((int)enumInputName.HDMI4));
            m_arrayInputItem.Add(((int)enumInputName.HDMI5));
            m_arrayInputItem.Add(((int)enumInputName.HDMI6));

            // Row 0 is All. Row i + 1 shows input m_arrayInputItem[i], and that value is also its
            // bit, since display order differs from bit order.
            m_Item = new ListViewItem[m_arrayInputItem.Count + 1];
            m_Item[0] = new ListViewItem(new string[] { "All" }, -1, Color.Empty, Color.LightGray, null);

            m_listView12VTrigger.Items.Add(m_Item[0]);

            for (int i = 0; i < m_arrayInputItem.Count; i++)
            {
                // Rows 1, 3, 5 and so on (even i) get a light blue background, so the rows under
                // the grey All row alternate in colour.
                if (i % 2 == 0)
                {
                    // The boxed enum value, parsed back to int, indexes the name table.
                    m_Item[i + 1] = new ListViewItem(new string[] { m_strInputDevice[int.Parse(m_arrayInputItem[i].ToString())] }, -1, Color.Empty, Color.FromArgb(217, 231, 247), null);
                }
                else
                {
                    m_Item[i + 1] = new ListViewItem(new string[] { m_strInputDevice[int.Parse(m_arrayInputItem[i].ToString())] });
                }
                m_listView12VTrigger.Items.Add(m_Item[i + 1]);
            }

            //HDMI端子のみ３D対応モデルに、コンボボックスにHDMI端子を追加する。
            if (ModelInfo.IsMain12VTriggerHDMIEnabled())
            {
                // These texts map to codes 5 and 6 in Set12VTrigerZoneDlnaData.
                m_comboBoxMainZone.Items.Add("HDMI A");
                m_comboBoxMainZone.Items.Add("HDMI B");
            }

            // Adds the bits of the rows chosen above: bit 26 for Tuner or bits 10 and 11 for FM
            // and AM, bits 12 and 13 for XM and Sirius, and bit 24 for Rhapsody.
            if (ModelInfo.IsInputTunerEnabled())
            {
                m_iAllCheckData += 0x04000000;
            }
            else
            {
                m_iAllCheckData += 0x00000C00;
            }
            if(ModelInfo.IsXMSiriusEnabled())
            {
                m_iAllCheckData += 0x00003000;
            }
            if(ModelInfo.IsRhapsodyEnabled())
            {
                m_iAllCheckData += 0x01000000;
            }

            // Ticks the new rows from whatever m_InputTrigger holds, which is 0 unless
            // GetDataFromIF ran first.
            Check12VTriggerListView();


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
            //各12VTriggerの表示
            m_comboBoxMainZone.Text = m_MainZone_12VTriger.To12VTrigerZoneDlnaString();
            // Shows or hides the input list to match the stored main zone code.
            DropDownSetting(m_MainZone_12VTriger.To12VTrigerZoneDlnaString());

            m_comboBox12VZone2.Text = m_Zone2_12VTriger.To12VTrigerZoneDlnaString();
            m_comboBox12VZone3.Text = m_Zone3_12VTriger.To12VTrigerZoneDlnaString();
            // Set by index rather than by text, which assumes the combo's items are in code order:
            // Zone2+Zone3, Zone2, Zone3.
            m_comboBoxMultiZone.SelectedIndex = m_MultiZone_12VTrigger.GetData();
        }

        public void DropDownSetting(string strData)
        {
            // The input list only matters when the main zone trigger follows the input, so it is
            // shown and re-ticked only for INPUT.
            if (strData == "INPUT")
            {
                m_listView12VTrigger.Visible = true;
                Check12VTriggerListView();
            }
            else
            {
                m_listView12VTrigger.Visible = false;
            }
        }

        /// <summary>
        /// On a COM failure it returns false and leaves every stored value as it was. On success
        /// all five values are replaced, but the controls change only when DisplayData runs.
        /// </summary>
        public bool GetDataFromIF(int iFromIPSTR)
        {
            try
            {
                m_iStrDataIF.Get12VTriggerSettings(out m_pTrigger, iFromIPSTR); 
            }
            catch (Exception)
            {
                return false;
            }

            m_MainZone_12VTriger.SetData(m_pTrigger.m_nMainZone_12VTrigger);
            m_Zone2_12VTriger.SetData(m_pTrigger.m_nZone2_12VTrigger);
            m_Zone3_12VTriger.SetData(m_pTrigger.m_nZone3_12VTrigger);
            m_MultiZone_12VTrigger.SetData(m_pTrigger.m_nPartySetup);

            // The input mask arrives as two 16-bit halves, and the ushort casts keep only the low
            // 16 bits of each. Example: halves 0xC3FF and 0x02FF join to 0x02FFC3FF.
            ushort usLoData = (ushort)m_pTrigger.m_nInputTrigger1;
            ushort usHiData = (ushort)m_pTrigger.m_nInputTrigger2;
            m_InputTrigger.SetData((int)usLoData + ((int)usHiData << 16));

            return true;
        }

        public bool SetDataToIF(int iToIPSTR)
        {
            try
            {
                m_pTrigger.m_nMainZone_12VTrigger = m_MainZone_12VTriger.GetData();
                m_pTrigger.m_nZone2_12VTrigger = m_Zone2_12VTriger.GetData();
                m_pTrigger.m_nZone3_12VTrigger = m_Zone3_12VTriger.GetData();
                m_pTrigger.m_nPartySetup = m_MultiZone_12VTrigger.GetData();
                // Splits the mask again: 0x07FFC3FF sends 0xC3FF as the low half and 0x07FF as the
                // high half.
                m_pTrigger.m_nInputTrigger1 = m_InputTrigger.GetData()	& 0xFFFF;
                m_pTrigger.m_nInputTrigger2 = m_InputTrigger.GetData() >> 16;
               
                // The record goes by ref, so fields this class never sets keep the values from the
                // last GetDataFromIF.
                m_iStrDataIF.Put12VTriggerSettings(ref m_pTrigger, iToIPSTR);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public void UnCheckAllCheckBox()
        {
            if (m_listView12VTrigger != null)
            {
                if (m_listView12VTrigger.Items[0] != null)
                {
                    // Clears the flag around the change so the ItemCheck event it raises is
                    // ignored. Only the All tick goes; m_InputTrigger and the member rows stay as
                    // they were.
                    m_bMainZoneSetFlag = false;
                    m_listView12VTrigger.Items[0].Checked = false;
                    m_bMainZoneSetFlag = true;
                }
            }
        }

        public void Check12VTriggerListView()
        {
            // 27 covers bits 0–26, one per enum value.
            int iLen = 27;
            bool[] bCheck = new bool[iLen];
            int iData = m_InputTrigger.GetData();

            //メンバリストモジュールを呼び出さないようにするためのフラグ
            m_bMainZoneSetFlag = false;

            for (int j = 0; j < iLen; j++)
            {
                bCheck[j] = ((iData & (1 << j)) == 0) ? false : true;
            }
            // All is ticked only on an exact match. With mask 0x07FFC3FF, data 0x07FFC3FE (Video1
            // off) leaves it clear, and so does any bit set outside the mask.
            m_listView12VTrigger.Items[0].Checked = (iData == m_iAllCheckData) ? true : false;

            for (int i = 0; i < m_arrayInputItem.Count; i++)
            {
                // Row i + 1 reads the bit named by m_arrayInputItem[i]. For example, with FM and
                // AM listed, row 10 holds FM and reads bit 10; with Tuner listed, row 10 reads bit
                // 26.
                m_listView12VTrigger.Items[i + 1].Checked = bCheck[int.Parse(m_arrayInputItem[i].ToString())];
            }
            m_bMainZoneSetFlag = true;
        }

        /// <summary>
        /// Handles ItemCheck, where CurrentValue is the state before the click. The mask is changed
        /// first, and then every row, All included, is re-ticked from it.
        /// </summary>
        public void SetDlnaData(object sender , ItemCheckEventArgs e)
        {
            if (m_bMainZoneSetFlag == false)
            {
                return;
            }

            int iData = m_InputTrigger.GetData();
            //チェックOFF→ON
            if (e.CurrentValue == CheckState.Unchecked)
            {
                //Allボタン
                if (e.Index == 0)
                {
                    // OR keeps any bits that were already set outside the mask.
                    int iNewData = iData | m_iAllCheckData;
                    m_InputTrigger.SetData(iNewData);
                }
                else if (e.Index < 27)
                {
                    // A row maps back to its input through m_arrayInputItem[e.Index - 1]; the
                    // longest list Set12VListViewItem builds has 26 member rows, all below 27.
                    // Example: the HDMI1 row sets 1 << 17 = 0x00020000.
                    iData |= (1 << int.Parse(m_arrayInputItem[e.Index - 1].ToString()));
                    m_InputTrigger.SetData(iData);
                }
                // Re-ticking can check All as well, when this tick completes the mask.
                Check12VTriggerListView();
            }
            //チェックON→OFF
            else if (e.CurrentValue == CheckState.Checked)
            {
                //Allボタン
                if (e.Index == 0)
                {
                    // Clears only the mask bits, so afterwards every member row shows unticked.
                    m_InputTrigger.SetData(iData & (~m_iAllCheckData));
                }
                else if (e.Index < 27)
                {
                    iData &= (~(1 << int.Parse(m_arrayInputItem[e.Index - 1].ToString())));
                    m_InputTrigger.SetData(iData);
                }
                Check12VTriggerListView();
            }
        }

        public void SetMainZone()
        {
            // Each of these four methods copies one combo's text into its code; only SetDataToIF
            // passes the codes on to the interface.
            m_MainZone_12VTriger.Set12VTrigerZoneDlnaData(m_comboBoxMainZone.Text);
        }

        public void SetZone2()
        {
            m_Zone2_12VTriger.Set12VTrigerZoneDlnaData(m_comboBox12VZone2.Text);
        }

        public void SetZone3()
        {
            m_Zone3_12VTriger.Set12VTrigerZoneDlnaData(m_comboBox12VZone3.Text);
        }

        public void SetMultiZone()
        {
            String strData = m_comboBoxMultiZone.Text;
            m_MultiZone_12VTrigger.SetZone23Dlna(strData);
        }
    };
}
