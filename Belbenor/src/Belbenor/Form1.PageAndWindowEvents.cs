/*
 * Wires the main form's control events to the per-page mode objects and runs the closing sequence,
 * the firmware-update state and the help and support links. Most handlers pass the event to a mode
 * object and then call its ParamUpdated or MacroParamUpdated with true, which marks that page as
 * changed. IsParamUpdated ORs those marks when the window closes. Form1_FormClosing runs
 * ClosingCheckWrite only when the close is not forced and the receiver is in normal mode. That
 * mode is read from groupBoxSysFWUp.Enabled, which RefreshFirmwareUpdate sets from the device, and
 * ClosingCheckWrite can validate, write all data, request a restart or cancel the close.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IPSTRDataIFLib;
using Belbenor.Properties;
using System.Reflection;
using System.IO;

namespace Belbenor
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void TextBoxForword(object sender, System.EventArgs e)
        {
            if (((TextBox)sender).Text.Length == 3)
            {
                // Once the box holds three characters, focus moves on by itself. The arguments ask
                // for forward order, tab stops only, nested controls included and wrap-around, so
                // the last box hands focus back to the first tab stop.
                this.SelectNextControl(
                    this.ActiveControl, true, true, true, true);
            }
        }

        private void TextBoxBackKey(object sender, KeyPressEventArgs e)
        {
            // BackSpaceキーイベントを受け取り、フォーカスを移動させる
            if (e.KeyChar == (char)8 && ((TextBox)sender).Text.Length == 0)
            {
                // Key code 8 is Backspace. Only an already empty box sends focus back to the
                // previous tab stop, so Backspace inside existing text still deletes as usual.
                this.SelectNextControl(
                    this.ActiveControl, false, true, true, true);
            }
        }

        private void TextBoxSpaceKey(object sender, KeyPressEventArgs e)
        {
            // スペースキーイベントを受け取り、フォーカスを移動させる
            if (e.KeyChar == (char)32 && ((TextBox)sender).Text.Length != 0)
            {
                // Key code 32 is the space. An empty box keeps focus, so a space typed before any
                // text does not jump to the next field.
                this.SelectNextControl(
                    this.ActiveControl, true, true, true, true);
            }
        }
        private void listViewNetClientConnect_MouseClick(object sender, MouseEventArgs e)
        {
            NetWorkMode.SetMousePoint(sender, e);
        }

        private void listViewNetClientConnect_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Cancelling the built-in label edit stops the ListView from opening its own text box
            // over the first column. NetWorkMode.AppearEditWindow shows its own editor instead.
            e.CancelEdit = true;
            NetWorkMode.AppearEditWindow(sender, e);
        }

        private void listViewNetClientConnect_MouseCaptureChanged(object sender, System.EventArgs e)
        {
            // Any change of mouse capture on the list closes the open edit windows rather than
            // leaving one over a cell.
            NetWorkMode.DestroyAllEditWindow(true);
        }

        private void comboBoxNetProxyOnOff_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            NetWorkMode.ProxyEnable(sender, e);
            // ParamUpdated(true) marks the network page as changed. NetWorkMode.IsParamUpdated is
            // one of the checks IsParamUpdated combines when the window closes.
            NetWorkMode.ParamUpdated(true);
        }

        private void listViewNetClientConnect_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            NetWorkMode.DrawSubItem(sender, e);
        }

        private void listViewNetClientConnect_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Column headers keep default drawing while subitems are drawn by
            // NetWorkMode.DrawSubItem. An owner-drawn list view draws ordinary headers only when
            // DrawDefault is set.
            e.DrawDefault = true;
        }

        private void listViewNetClientConnect_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Changing a column width moves every subitem's bounds, so open editors are closed
            // instead of being left at stale positions.
            NetWorkMode.DestroyAllEditWindow(true);
        }

        private void textBoxNetProxyAddress_TextChanged(object sender, System.EventArgs e)
        {
            NetWorkMode.SetProxyAddress(sender, e);
            NetWorkMode.ParamUpdated(true);
        }

        private void textBoxNetProxyPort_TextChanged(object sender, System.EventArgs e)
        {
            NetWorkMode.SetProxyPortNo(sender, e);
            NetWorkMode.ParamUpdated(true);
        }

        private void buttonNetRimAll_Click(object sender, System.EventArgs e)
        {
            NetWorkMode.RemoveAll();
            // Clearing the whole list counts as a change, just like a single edit.
            NetWorkMode.ParamUpdated(true);
        }

        private void comboBoxNetAutoPerm_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            NetWorkMode.SetAutoPermission(sender, e);
            NetWorkMode.ParamUpdated(true);
        }

        private void textBoxNetProxyPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only the digits 0 to 9 (0x30 to 0x39) and Backspace (0x08). Setting Handled
            // discards any other key press before the box sees it.
            if ((e.KeyChar < (char)0x30 || e.KeyChar > (char)0x39)
                && e.KeyChar != (char)0x08)
            {
                e.Handled = true;
            }
        }

        private void trackBarEQFrBass_ValueChanged(object sender, System.EventArgs e)
        {
            // Each EQ track bar and numeric box has its own EQSettingMode handler for front,
            // centre and surround bass and treble. None of these handlers calls a ParamUpdated
            // method here.
            EQSettingMode.FrontBassScrollUpdate(sender, e);
        }

        private void trackBarEQFrTreble_ValueChanged(object sender, System.EventArgs e)
        {
            EQSettingMode.FrontTrebleScrollUpdate(sender, e);
        }

        private void numericUpDownEQFrBass_ValueChanged(object sender, System.EventArgs e)
        {
            EQSettingMode.numFrontBassValueChanged(sender, e);
        }

        private void numericUpDownEQTreble_ValueChanged(object sender, System.EventArgs e)
        {
            EQSettingMode.numFrontTrebleValueChanged(sender, e);
        }

        private void trackBarEQCeBass_ValueChanged(object sender, System.EventArgs e)
        {
            EQSettingMode.CenterBassScrollUpdate(sender, e);
        }

        private void trackBarEQCeTreble_ValueChanged(object sender, System.EventArgs e)
        {
            EQSettingMode.CenterTrebleScrollUpdate(sender, e);
        }

        private void numericUpDownEQCeBass_ValueChanged(object sender, System.EventArgs e)
        {
            EQSettingMode.numCenterBassValueChanged(sender, e);
        }

        private void numericUpDownEQCeTreble_ValueChanged(object sender, System.EventArgs e)
        {
            EQSettingMode.numCenterTrebleValueChanged(sender, e);
        }

        private void trackBarEQSrBass_ValueChanged(object sender, System.EventArgs e)
        {
            EQSettingMode.SourrondBassScrollUpdate(sender, e);
        }

        private void trackBarEQSrTreble_ValueChanged(object sender, System.EventArgs e)
        {
            EQSettingMode.SourrondTrebleScrollUpdate(sender, e);
        }

        private void numericUpDownEQSrBass_ValueChanged(object sender, System.EventArgs e)
        {
            EQSettingMode.numSourrondBassValueChanged(sender, e);
        }

        private void numericUpDownEQSrTreble_ValueChanged(object sender, System.EventArgs e)
        {
            EQSettingMode.numSourrondTrebleValueChanged(sender, e);
        }

        private void listViewIRInput_MouseClick(object sender, MouseEventArgs e)
        {
            // The IR input, common and macro lists share the same IRCodeMode methods for click
            // position, editing and capture loss.
            IRCodeMode.SetMousePoint(sender, e);
        }

        private void listViewIRInput_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // As with the network list, the built-in label edit is cancelled and IRCodeMode opens
            // its own editor.
            e.CancelEdit = true;
            IRCodeMode.AppearEditWindow(sender, e);
        }

        private void listViewIRInput_MouseCaptureChanged(object sender, System.EventArgs e)
        {
            IRCodeMode.DestroyAllEditWindow(true);
        }

        private void listViewIRCommon_MouseClick(object sender, MouseEventArgs e)
        {
            IRCodeMode.SetMousePoint(sender, e);
        }

        private void listViewIRCommon_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            e.CancelEdit = true;
            IRCodeMode.AppearEditWindow(sender, e);
        }

        private void listViewIRCommon_MouseCaptureChanged(object sender, System.EventArgs e)
        {
            IRCodeMode.DestroyAllEditWindow(true);
        }

        private void comboBoxIRMacroNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            IRCodeMode.MacroNoChanged(sender, e);
            // Changes to the macro number, the IR name and the macro step all mark the macro
            // settings as changed through MacroParamUpdated.
            IRCodeMode.MacroParamUpdated(true);
        }

        private void listViewMacro_MouseClick(object sender, MouseEventArgs e)
        {
            IRCodeMode.SetMousePoint(sender, e);
        }

        private void listViewMacro_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            e.CancelEdit = true;
            IRCodeMode.AppearEditWindow(sender, e);
        }

        private void listViewMacro_MouseCaptureChanged(object sender, System.EventArgs e)
        {
            IRCodeMode.DestroyAllEditWindow(true);
        }

        private void textBoxIRName_TextChanged(object sender, System.EventArgs e)
        {
            IRCodeMode.IRNameChanged(sender, e);
            IRCodeMode.MacroParamUpdated(true);
        }

        private void comboBoxIRMacroStep_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            IRCodeMode.MacroIRStepChanged(sender, e);
            IRCodeMode.MacroParamUpdated(true);
        }

        private void buttonSysLocation_Click(object sender, System.EventArgs e)
        {
            SystemSettingMode.LocationDialog();
        }

        /// <summary>
        /// bForceClose is set before Close so that Form1_FormClosing skips the write prompt. In
        /// offline mode the method does nothing and the window stays open.
        /// </summary>
        private void ForceClose()
        {
            // For ForceClose。
            if (m_bIsOfflineMode) return;

            bForceClose = true;
            this.Close();
        }

        private void buttonSysUpdate_Click(object sender, System.EventArgs e)
        {
            // A true result from SystemUpdate closes the window without offering to write
            // settings.
            if (SystemSettingMode.SystemUpdate(sender, e))
            {
                ForceClose();
            }
        }

        #region Save Procedure

        private void comboBoxSysSrceen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SystemSettingMode.SetScreenSaver(sender, e);
            // Each handler in this region stores the choice first and then marks the system page
            // as changed.
            SystemSettingMode.ParamUpdated(true);
        }

        private void comboBoxSys232C_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SystemSettingMode.SetRS232CControl(sender, e);
            SystemSettingMode.ParamUpdated(true);
        }

        private void comboBoxSysServer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SystemSettingMode.SetServerFunction(sender, e);
            SystemSettingMode.ParamUpdated(true);
        }

        private void comboBoxSysLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SystemSettingMode.SetSelectedLanguage(sender, e);
            SystemSettingMode.ParamUpdated(true);
        }

        #endregion

        private enum CheckResult
        {
            OK,
            LOWER,
            UPPER,
            FATAL,
        };

        private delegate void CheckWriteDelegate();

        #region Form Frame Procedure

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ForceClose時は、パラメーター書き込みが必要ないため条件追加		
            if ((!bForceClose) && (GetIPSTRMode() == enumIPSTRMode.CONDITION_NORMALMODE))
            {
                // Lock and UnLock bracket both the check and any write that the check starts.
                Lock();
                ClosingCheckWrite(sender, e);
                UnLock();
            }
        }

        /// <summary>
        /// Returns true when any page reports a change. Evaluation stops at the first true, so the
        /// checks after it are not called.
        /// </summary>
        private Boolean IsParamUpdated()
        {
            // global setting
            if (SpeakerMode.IsParamUpdated()
                || SurroundMode.IsParamUpdated()
                || EQSettingMode.IsParamUpdated()
                || MultiZoneMode.IsParamUpdated()
                || InputMode.IsParamIndivUpdated()
                || InputMode.IsParamGlobalUpdated()
                || TunerMode.IsFMParamUpdated()
                || TunerMode.IsAMParamUpdated()
                || TunerXMSIRIUSMode.IsXMParamUpdated()
                || TunerXMSIRIUSMode.IsSRParamUpdated()
                || SHOUTcastMode.IsParamUpdated()
                || IRCodeMode.IsPresetParamUpdated()
                || IRCodeMode.IsMacroParamUpdated()
                || NetWorkMode.IsParamUpdated()
                || SystemSettingMode.IsParamUpdated()
            )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Asks whether to write the changed settings and acts on the answer. Only Cancel and a
        /// failed XM or SIRIUS channel check set e.Cancel. Every other path, including a failed
        /// write and the No answer, lets the window close.
        /// </summary>
        private void ClosingCheckWrite(object sender, FormClosingEventArgs e)
        {
            string strMessage = Resources.DoYouWantWriteAVRcv;

            if (this.IsParamUpdated())
            {
                buttonMainWrite.Focus();
                this.DialogResult = MessageBox.Show(strMessage, Resources.WriteToAVRcv, MessageBoxButtons.YesNoCancel);
                if (this.DialogResult == DialogResult.Yes)
                {
                    int iItemIndex;

                    // The XM and SIRIUS channels are checked only when the model shows the Tuner
                    // tab. The test masks ShowTabFlags.Tuner out of the combined flags.
                    if ((ModelInfo.GetShowTabFlags() & ShowTabFlags.Tuner) == ShowTabFlags.Tuner)
                    {
                        if (!TunerXMSIRIUSMode.IsXMValidParam(out iItemIndex))
                        {
                            // On an invalid channel, the tuner page (mode 5) is opened and the
                            // inner tab is selected: 2 for XM, 3 for SIRIUS. The offending row
                            // iItemIndex is then selected before the close is cancelled, so the
                            // user arrives at the value that needs correcting.
                            m_iSettingIndex = GetModeIndex(5);
                            GoModeSetting(5);
                            listViewSetting.EnsureVisible(GetModeIndex(5));
                            this.tabTnrSelect.SelectTab(2);
                            MessageBox.Show(Resources.InvalidXMSRChanel, Resources.WriteToAVRcv);
                            this.listViewTnrXM.Focus();
                            this.listViewTnrXM.Items[iItemIndex].Selected = true;
                            e.Cancel = true;
                            return;
                        }

                        if (!TunerXMSIRIUSMode.IsSIRIUSValidParam(out iItemIndex))
                        {
                            m_iSettingIndex = GetModeIndex(5);
                            GoModeSetting(5);
                            listViewSetting.EnsureVisible(GetModeIndex(5));
                            this.tabTnrSelect.SelectTab(3);
                            MessageBox.Show(Resources.InvalidXMSRChanel, Resources.WriteToAVRcv);
                            this.listViewTnrSIRIUS.Focus();
                            this.listViewTnrSIRIUS.Items[iItemIndex].Selected = true;
                            e.Cancel = true;
                            return;
                        }
                    }

                    // Repaints the form after the message box and before the modal progress dialog
                    // takes over.
                    this.Refresh();
                    //PlzWait表示
                    this.Cursor = Cursors.WaitCursor;

                    // WriteAllData_Callback is attached to the dialog's CallbackFunc, and its
                    // outcome is read from m_CallbackResult after ShowDialog returns.
                    Progress WaitDlg = new Progress(m_iStrDataIF);
                    WaitDlg.SetWindowTitle(Resources.WriteToAVRcv);
                    WaitDlg.SetMessage(Resources.NowWriting);
                    WaitDlg.CallbackFunc += new EventHandler(WriteAllData_Callback);
                    WaitDlg.StartPosition = FormStartPosition.CenterScreen;
                    WaitDlg.ShowDialog();
                    if (WaitDlg.m_CallbackResult == false)
                    {
                        // A failed write returns here without setting e.Cancel. The window still
                        // closes, and the changed marks are left as they were.
                        return;
                    }

                    if (IsNeedRestart())
                    {
                        try
                        {
                            // When a restart is needed, a receiver change shows RestartProgress,
                            // and otherwise the device is asked to restart directly. Any exception
                            // from either path is swallowed so that closing goes on.
                            if (IsChangeAvReceiver())
                            {
                                RestartProgress restartDlg = new RestartProgress(m_iStrDataIF);
                                restartDlg.ShowDialog();
                            }
                            else
                            {
                                ((IIPSTRSettings)m_iStrDataIF).RequestRestart();
                            }
                        }
                        catch { }
                    }

                    // Every page's changed mark is cleared only after a successful write.
                    this.ParamUpdatedAll(false);
                }
                else if (this.DialogResult == DialogResult.Cancel)
                {
                    // Cancel also clears the flag that buttonChangeModel_Click sets, so a later
                    // close of the window does not carry that request.
                    m_bChangeAvReceiver = false;
                    e.Cancel = true;
                }
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveWindowPosFromReg();      // ウィンドウ情報をﾚｼﾞｽﾄﾘへ格納

            releaseDeviceHandler();
        } // Form1_FormClosed()

        #endregion

        #region FMファームウェアアップデート情報通知

        /// <summary>
        /// IPSTR の FMモードを取得するための定数
        /// </summary>
        enum enumIPSTRMode
        {
            /// <summary>
            /// These integer values are compared against what the device returns from GetIPSTRMode,
            /// after a cast in RefreshFirmwareUpdate.
            /// </summary>
            CONDITION_NORMALMODE = 0,					// 通常モード
            CONDITION_UPDATEMODE = 1,					// FMモード
        };

        /// <summary>
        /// 現在の IPSTR モードを取得する
        /// </summary>
        private enumIPSTRMode GetIPSTRMode()
        {
            // FWアップデート枠が有効ならFMモード
            if (groupBoxSysFWUp.Enabled)
            {
                // The answer comes from the form state that RefreshFirmwareUpdate last set, not
                // from a fresh device query.
                return enumIPSTRMode.CONDITION_UPDATEMODE;
            }
            return enumIPSTRMode.CONDITION_NORMALMODE;
        }

        /// <summary>
        /// ボタン等の有効/無効を更新する
        /// </summary>
        private void RefreshFirmwareUpdate(int nRetryCount)
        {
            // Stays false when every query fails, so a failed query leaves the form in normal
            // mode.
            bool bFMMode = false;
            int iCOMRetry = 0;

            //リトライには時間が掛かる為、回数の割り振りを検討する
            while (true)
            {
                // Each pass queries the device once, and a successful query reaches the break at
                // the bottom. Exception types other than COMException are not caught here.
                try
                {
                    int iModeTemp = 0;

                    //IPSTR の現在のモードを取得する
                    ((IIPSTRSettings)this.m_iStrDataIF).GetIPSTRMode(out iModeTemp);

                    bFMMode = (iModeTemp == (int)enumIPSTRMode.CONDITION_UPDATEMODE);
                }
                catch (COMException e)
                {
                    //16進数：0x80040203 = 10進数：-2147220989 

                    if (e.ErrorCode == -2147220989)
                    {
                        // A COMException with this code counts toward a limit of two and ends the
                        // loop on its second occurrence. Any other COM failure, and the first one
                        // with this code, retries after 300 ms while nRetryCount lasts. Example:
                        // with nRetryCount 10 and a different COM error every time, there are 11
                        // attempts and 10 sleeps, about 3 seconds.
                        iCOMRetry++;
                        if (iCOMRetry >= 2)
                        {
                            //check count over,exit loop.
                            break;
                        }
                    }
                    if (nRetryCount != 0)
                    {
                        System.Threading.Thread.Sleep(300);
                        nRetryCount--;
                        continue;
                    }
                }
                break;
            }

            //FMファームアップ時かメンテモード時の場合は、使用不可 
            groupBoxSysFWUp.Enabled = bFMMode;
            // Read, Write, Load and Save are disabled in firmware-update mode or maintenance mode
            // and enabled otherwise.
            this.buttonMainRead.Enabled = ((bFMMode || m_bMaintenanceMode) ? false : true);
            this.buttonMainWrite.Enabled = ((bFMMode || m_bMaintenanceMode) ? false : true);
            this.buttonMainLoad.Enabled = ((bFMMode || m_bMaintenanceMode) ? false : true);
            this.buttonMainSave.Enabled = ((bFMMode || m_bMaintenanceMode) ? false : true);
        }

        /// <summary>
        /// IPSTR が発見された
        /// IINotifyEvent
        /// </summary>
        /// <param name="nCookie"></param>
        /// <param name="strModelName"></param>
        /// <param name="strIPAddr"></param>
        private void IPSTRDataIF_IPSTRDiscovered(int nCookie, string strModelName, string strIPAddr)
        {
            //FMモードリフレッシュ処理
            this.RefreshFirmwareUpdate(10);
        }

        /// <summary>
        /// フレームワークから、デバイスが消えた時
        /// IINotifyEvent
        /// </summary>
        private void IPSTRDataIF_IPSTRRemoved()
        {
            //FMモードリフレッシュ処理
            this.RefreshFirmwareUpdate(0);
        }

        #endregion

        #region Help

        private void button_Help_Click(object sender, System.EventArgs e)
        {
            button_Help_Show();
        }

        private void button_Help_Show()
        {
            string strTinyHelpID;

            // Converts the current page's mode code to a string and maps codes 0 to 9 to fixed
            // help topic IDs. Any other code leaves the ID empty.
            switch (m_aryModeSetting[m_iSettingIndex].ToString())
            {
                case "0":	// Speaker
                    strTinyHelpID = "0605";
                    break;
                case "1":	// Surround
                    strTinyHelpID = "0610";
                    break;
                case "2":	// BTSP
                    strTinyHelpID = "0615";
                    break;
                case "3":	// MultiZone
                    strTinyHelpID = "0620";
                    break;
                case "4":	// AUDIO
                    strTinyHelpID = "0625";
                    break;
                case "5":	// Tuner
                    strTinyHelpID = "0630";
                    break;
                case "6":	// System
                    strTinyHelpID = "0635";
                    break;
                case "7":	// Network
                    strTinyHelpID = "0640";
                    break;
                case "8":	// IR Code
                    strTinyHelpID = "0645";
                    break;
                case "9":	// EQ
                    strTinyHelpID = "0650";
                    break;
                default:
                    strTinyHelpID = "";
                    break;
            }

            //	CHM File Open
            Help.ShowHelp(new Control(), "ESUtility.chm", HelpNavigator.TopicId, strTinyHelpID);
        }

        #endregion        

        #region METHOD

        private void ShowSupportURLSite()
        {
            // The destination falls back to 0 when the device query fails, so the SupportURL_0
            // entry is looked up instead.
            int irDestination = 0;
            //サポートサイトURL表示処理

            try
            {
                ((IIPSTRSettings)m_iStrDataIF).GetIPSTRDestination(out irDestination);
            }
            catch
            {
                irDestination = 0;
            }

            try
            {
                // Example: destination 2 gives the key SupportURL_2, read from section IPSTR of an
                // ini file in the entry assembly's directory.
                string strEntryName = "SupportURL_" + irDestination.ToString();
                Assembly myAssembly = Assembly.GetEntryAssembly();
                string strFilePath = Path.GetDirectoryName(myAssembly.Location.ToString()) + "\\ZenmeZo.ini";
                // With a capacity of 256, GetPrivateProfileString returns at most 255 characters
                // plus the terminator and cuts off longer values.
                StringBuilder strReturnedString = new StringBuilder(256);

                GetPrivateProfileString("IPSTR", strEntryName, "", strReturnedString, (uint)strReturnedString.Capacity, strFilePath);

                // ファイルから取り出した文字列
                String strRuntime = strReturnedString.ToString();
                // A missing key returns the supplied default and nothing is opened. A non-empty
                // value is passed to Process.Start, and any exception from the lookup or the
                // launch is ignored.
                if (strRuntime != "")
                {
                    System.Diagnostics.Process.Start(strRuntime);
                }
            }
            catch
            {
                // Do nothing
            }
        }

        #endregion

        private void buttonSupportURL_Click(object sender, EventArgs e)
        {
            ShowSupportURLSite();
        }

        private void buttonChangeModel_Click(object sender, EventArgs e)
        {
            // The flag is set before Close, so the closing code can tell that a model change was
            // requested.
            m_bChangeAvReceiver = true;
            this.Close();
        }

        private void textBoxSpkSeatingPosition_Enter(object sender, EventArgs e)
        {
            SpeakerMode.SpkSeatingPosition_Enter(sender, e);
        }

        private void textBoxSpkSeatingPosition_Leave(object sender, EventArgs e)
        {
            SpeakerMode.SpkSeatingPosition_Leave(sender, e);
        }
    }
}
