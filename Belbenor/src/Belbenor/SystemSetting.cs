/*
 * Holds the system page of the settings: screen saver, RS-232C or installer mode, language and
 * server function, each kept as one integer in a stctSystemData. Init binds the form's controls
 * and shapes them by model. GetDataFromIF fills the values from the IPSTR interface, DisplayData
 * pushes them into the controls, the combo-box handlers write user choices back, and SetDataToIF
 * sends them. The class also picks a firmware zip in LocationDialog, checking its name, the
 * folder's writability and free disk space, and SystemUpdate shows current and new versions before
 * running the FirmwareUpdate dialog.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Belbenor.Properties;

//=========================================

namespace Belbenor
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using System.IO;

    internal class SystemSetting
    {
        /// <summary>
        /// The values follow the order of the language combo items, because SetSelectedLanguage
        /// casts the selected index straight to this enum.
        /// </summary>
        enum enumLanguage
        {
            langEnglish = 0,
            langEspanol,    // Spanish
            langFrancais,   // France
            langDeutsch,    // Ger
        };

        /// <summary>
        /// A mutable struct: the class calls its methods on the fields themselves, which changes
        /// each field in place. Calling them on a copy held in a local or returned by a property
        /// would change only the copy, and the setting would be lost.
        /// </summary>
        private struct stctSystemData
        {
            /* methods */
            // Data Initialize
            public void Init()
            {
                m_iData = 0;
            }

            // Data -> Class data    i:integer
            public bool SetData(int iNewData)
            {
                // Returns true only when the value changes; for example, storing 1 over 0 gives
                // true and storing 1 over 1 gives false.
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

            // Language
            public void SetLanguage(enumLanguage lang)
            {
                SetData((int)lang);
            }

            public enumLanguage GetLanguage()
            {
                return (enumLanguage)(m_iData);
            }

            // On/Off
            public void SetOnOffDlna(string strInData)
            {
                int iTmp = 0;

                // Any string other than OFF or ON, the empty string included, is stored as 0.
                switch (strInData)
                {
                    case "OFF": iTmp = 0; break;
                    case "ON": iTmp = 1; break;
                }
                SetData(iTmp);
            }

            public string ToOnOffString()
            {
                string strTmp = "";
                // Stored values other than 0 and 1 give an empty string.
                switch (m_iData)
                {
                    case 0: strTmp = "OFF"; break;
                    case 1: strTmp = "ON"; break;
                }
                return strTmp;
            }

            // RS-232C
            public void Set232CDlna(string strInData)
            {
                int iTmp = 0;

                // Codes run 0..3; an unrecognised string is stored as 0, the same as OFF.
                switch (strInData)
                {
                    case "OFF": iTmp = 0; break;
                    case "ON": iTmp = 1; break;
                    case "RS232C": iTmp = 2; break;
                    case "Network": iTmp = 3; break;
                }
                SetData(iTmp);
            }

            public string To232CString()
            {
                string strTmp = "";
                // Maps back the codes set by Set232CDlna; any other stored number yields an empty
                // string.
                switch (m_iData)
                {
                    case 0: strTmp = "OFF"; break;
                    case 1: strTmp = "ON"; break;
                    case 2: strTmp = "RS232C"; break;
                    case 3: strTmp = "Network"; break;
                }
                return strTmp;
            }

            /* Attributes */
            private int m_iData;
        };

        /* Attributes */
        // Class data
        private stctSystemData m_iScreenSaver   = new stctSystemData();
        private stctSystemData m_iRS232CControl = new stctSystemData();
        private stctSystemData m_iLanguage      = new stctSystemData();
        private stctSystemData m_iServerFunction = new stctSystemData();

        /// <summary>
        /// Makes SystemUpdate run the firmware version check once for each file; LocationDialog
        /// sets it again whenever it accepts a file.
        /// </summary>
        private bool m_bIsCheckFirmwareVersionFirst = true;			// 前にチェック したら 二度と チェックしないことにします。

        private string m_strCurrentVersion;

        private int m_iPartyAutoJoinZone2;
        private int m_iPartyAutoJoinZone3;

        private ComboBox m_comboBoxSysSrceen        = null;
        private ComboBox m_comboBoxSys232C          = null;
        private ComboBox m_comboBoxSysLanguage      = null;
        private Label    m_textBoxSysVersion        = null;
        private TextBox  m_textBoxSysLocation       = null;
        private ComboBox m_comboBoxSysServer        = null;
        private Label    m_labelSysServer           = null;
        private Label    m_labelSysLanguage         = null;
        private Label    m_labelSysRS232C           = null;
        private string m_strLocationPath;
        /// <summary>
        /// Written only through ParamUpdated and SetZone, and read by IsParamUpdated.
        /// </summary>
        private bool   m_bUpdateParam;

        // IPSTR interface
        private IPSTRDataIFLib.IPSTRSettings m_iStrDataIF;

        // IPSTR系内部データ
        private IPSTRDataIFLib.SYSTEM_SETTINGS m_pSystemSetting;

        // メソッド群

        public void Init(strctSystemControl SystemCtl)
        {
            m_iStrDataIF                = SystemCtl.iStrDataIF;
            m_comboBoxSysSrceen         = SystemCtl.comboBoxSysSrceen;
            m_comboBoxSys232C           = SystemCtl.comboBoxSys232C;
            m_comboBoxSysLanguage       = SystemCtl.comboBoxSysLanguage;
            m_textBoxSysVersion         = SystemCtl.textBoxSysVersion;
            m_textBoxSysLocation        = SystemCtl.textBoxSysLocation;
            m_comboBoxSysServer         = SystemCtl.comboBoxSysServer;
            m_labelSysServer            = SystemCtl.labelSysServer;
            m_labelSysLanguage          = SystemCtl.labelSysLanguage;
            m_labelSysRS232C            = SystemCtl.labelSysRS232C;

            // Visibility is decided once here from ModelInfo, and each label always shares its
            // combo box's state.
            m_labelSysServer.Visible    = ModelInfo.IsServerSetupEnabled();
            m_comboBoxSysServer.Visible = ModelInfo.IsServerSetupEnabled();

            m_labelSysLanguage.Visible  = ModelInfo.IsLanguageEnabled();
            m_comboBoxSysLanguage.Visible = ModelInfo.IsLanguageEnabled();

            // Model A55 relabels the row and lists OFF, RS232C and Network, whose codes are 0, 2
            // and 3. Other models list OFF and ON, codes 0 and 1. Because the combo index then
            // differs from the code on A55, DisplayData selects this combo by text.
            if (ModelInfo.GetCode() == enumModelCode.A55)
            {
                m_labelSysRS232C.Text = "Installer Mode";
                m_labelSysRS232C.Location = new System.Drawing.Point(
                    m_labelSysRS232C.Location.X + 16,
                    m_labelSysRS232C.Location.Y);
                m_comboBoxSys232C.Items.Add((new StringBuilder("OFF")).ToString());
                m_comboBoxSys232C.Items.Add((new StringBuilder("RS232C")).ToString());
                m_comboBoxSys232C.Items.Add((new StringBuilder("Network")).ToString());
            }
            else
            {
                m_comboBoxSys232C.Items.Add((new StringBuilder("OFF")).ToString());
                m_comboBoxSys232C.Items.Add((new StringBuilder("ON")).ToString());
            }

            // Gives the values a known start in case GetDataFromIF is never called or fails.
            SetDefaultDataForTest();
        }

        public void ParamUpdated(bool bflag)
        {
            m_bUpdateParam = bflag;
        }

        public bool IsParamUpdated()
        {
            return m_bUpdateParam;
        }

        //=========================================
        // バージョン表示テキスト作成
        //=========================================
        private string MakeIPSTRVersion()
        {
            return m_strCurrentVersion;
        }

        //=========================================
        // データ表示
        //=========================================
        public void DisplayData()
        {
            m_textBoxSysVersion.Text    = MakeIPSTRVersion();
            m_comboBoxSysSrceen.SelectedIndex   = m_iScreenSaver.GetData();
            // Set by text rather than by index, because on A55 the stored code 2 (RS232C) sits at
            // index 1.
            m_comboBoxSys232C.Text              = m_iRS232CControl.To232CString();
            m_comboBoxSysLanguage.SelectedIndex = m_iLanguage.GetData();
            m_comboBoxSysServer.SelectedIndex = m_iServerFunction.GetData();
        }

        // IPSTRからデータを取得
        public bool GetDataFromIF(int iFromIPSTR)
        {
            // 各class d.data格納
            try
            {
                // On failure the method returns false and leaves the previous values and the
                // version text untouched.
                m_iStrDataIF.GetSystemSettings(out m_pSystemSetting, iFromIPSTR);
            }
            catch
            {
                return false;
            }
            m_iScreenSaver.SetData(m_pSystemSetting.m_nScreenSaver);
            m_iRS232CControl.SetData(m_pSystemSetting.m_nRS232CControl);

            int strVer, pnxVer;

            // バージョン文の代入。
            strVer = m_pSystemSetting.m_STRPackVersion.m_nUpper * 1000
                + m_pSystemSetting.m_STRPackVersion.m_nLower;

            pnxVer = m_pSystemSetting.m_PNXVersion.m_nUpper * 1000
                + m_pSystemSetting.m_PNXVersion.m_nLower;

            // バージョン文の連結
            int version;
            // Both versions are packed as upper*1000 + lower, and the PNX part adds a tenth of its
            // distance above 1000. STR pack 1.23 gives 1023 and PNX 1.50 gives 1050, so 1023 +
            // (1050 - 1000)/10 = 1028, shown as "1.028". Integer division drops remainders, so PNX
            // 1.55 adds 5 as well.
            version = strVer + ((pnxVer - 1000) / 10);

            // バージョン文の表示
            m_strCurrentVersion = ((double)version / 1000.0).ToString("#,##0.000");

            m_iServerFunction.SetData(m_pSystemSetting.m_nServerFunction);
            m_iLanguage.SetData(m_pSystemSetting.m_nLanguage);
            return (true);
        }

        // IPSTRにデータを送信
        public bool SetDataToIF(int iToIPSTR)
        {
            // Put from each data.
            try
            {
                // Only these four fields are overwritten; every other field of m_pSystemSetting
                // goes back by ref as the last GetDataFromIF read it.
                m_pSystemSetting.m_nScreenSaver = m_iScreenSaver.GetData();
                m_pSystemSetting.m_nRS232CControl = m_iRS232CControl.GetData();
                m_pSystemSetting.m_nServerFunction = m_iServerFunction.GetData();
                m_pSystemSetting.m_nLanguage = m_iLanguage.GetData();

                m_iStrDataIF.PutSystemSettings(ref m_pSystemSetting, iToIPSTR);
            }
            catch
            {
                return false;
            }

            return true;
        }

        // IPSTRからのData.が正常に動かない場合のチェック用
        private void SetDefaultDataForTest()
        {
            // Code 0 stands for OFF in both on/off mappings and for English in the language enum.
            m_iScreenSaver.SetOnOffDlna("OFF");
            m_iRS232CControl.Set232CDlna("OFF");
            m_iLanguage.SetLanguage(enumLanguage.langEnglish);
        }

        /**
        @brief ファイル位置設定ダイアログ
        <en>Select the file location.</en>
        @param 
        <en>Nothing.</en>

        @retval
        <en>Nothing.</en>
        */
        public void LocationDialog()
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Title               = "Please select location path.";
            dlg.FileName            = "";
            dlg.Filter              = "zip(*.zip)|*.zip";
            dlg.DefaultExt          = "zip";
            dlg.FilterIndex         = 1;
            dlg.RestoreDirectory    = true;
            dlg.ShowReadOnly        = true;
            dlg.ReadOnlyChecked     = true;

            // The checks run in order: extension, writability, free space, then the model's
            // file-name rule. The first failure shows its message and keeps any previously chosen
            // path.
            if(DialogResult.OK == dlg.ShowDialog())
            {
                string strTmp = dlg.FileName;

                // Error check 
                if(!(strTmp.EndsWith(".zip", StringComparison.OrdinalIgnoreCase)))
                {
                    MessageBox.Show(Resources.CantUpdate, "Error");
                    dlg.Dispose();
                    return;
                }

                if (!IsFileWrite(strTmp))
                {
                    MessageBox.Show(Resources.WriteProtected, "Error");
                    dlg.Dispose();
                    return;
                }

                if (!IsAvailableFreeSpace(strTmp))
                {
                    MessageBox.Show(Resources.NotEnoughSpace, "Error");
                    dlg.Dispose();
                    return;
                }

                if (!ModelInfo.IsValidUpdateFileName(strTmp))
                {
                    MessageBox.Show(Resources.CantUpdate, "Error");
                    dlg.Dispose();
                    return;
                }

                m_strLocationPath               = dlg.FileName;
                m_textBoxSysLocation.Text       = m_strLocationPath;

                m_bIsCheckFirmwareVersionFirst = true;
            }

            dlg.Dispose();
        }


        /*** Set ***/
        // ScreenSaverのON/OFF
        public void SetScreenSaver(object sender, EventArgs e)
        {
            // These handlers read the sender's text or index, so each must be wired only to a
            // ComboBox, or the cast throws.
            m_iScreenSaver.SetOnOffDlna(((ComboBox)sender).Text);
        }

        //RS-232C制御
        public void SetRS232CControl(object sender, EventArgs e)
        {
            m_iRS232CControl.Set232CDlna(((ComboBox)sender).Text);
        }

        //Server機能
        public void SetServerFunction(object sender, EventArgs e)
        {
            m_iServerFunction.SetOnOffDlna(((ComboBox)sender).Text);
        }

        public void SetZone(bool b2ndZone, bool b3rdZone)
        {
            m_iPartyAutoJoinZone2   = b2ndZone ? 1 : 0;
            m_iPartyAutoJoinZone3   = b3rdZone ? 1 : 0;
            ParamUpdated(true);
        }

        //Language
        public void SetSelectedLanguage(object sender, EventArgs e)
        {
            int nSelectedIndex  = ((ComboBox)sender).SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, and that -1 is then stored as the
            // language code.
            m_iLanguage.SetLanguage((enumLanguage)nSelectedIndex);
        }

        // プログラムアップデートファイルのバージョンを取得
        private string GetUpdateFileVersion()
        {
            string strVersion;

            // プログラムアップデートファイルのバージョンを取得する
            try
            {
                // Takes the four characters just before the four-character extension. For
                // "fw1234.zip" (length 10), Substring(2, 4) is "1234", shown as "1.234". A path
                // shorter than eight characters throws and ends in the empty string.
                strVersion = m_strLocationPath.Substring((m_strLocationPath.Length - 4) - 4, 4);

                if (strVersion.Length > 0)
                {
                    // Iterating the string as int yields each character's code, so 48..57 are the
                    // digits '0'..'9'. Any other character makes the version empty.
                    foreach (int iDigit in strVersion)
                    {
                        if (iDigit < 48 || iDigit > 57)
                        {
                            return "";
                        }
                    }

                    int iNewVerLongInt = System.Convert.ToInt32(strVersion);
                    return ((double)iNewVerLongInt / 1000.0).ToString("#,##0.000");
                }
            }
            catch { }

            return "";
        }

        public bool SystemUpdate(object sender, EventArgs e)
        {
            // The order is fixed: a path must be chosen and still exist, the firmware check must
            // have passed once for this file, and then the user confirms the current-to-new
            // version message.
            if (m_strLocationPath == null)
            {
                MessageBox.Show(Resources.NoFirmSpecifiedlocation, "Start Update", MessageBoxButtons.OK);
                return false;
            }

            if (!File.Exists(m_strLocationPath))
            {
                MessageBox.Show(Resources.NoFirmSpecifiedlocationPath, "Start Update", MessageBoxButtons.OK);
                return false;
            }

            if(m_bIsCheckFirmwareVersionFirst)
            {
                // Firmwareのバージョンチェックをしておく
                try
                {
                    int iChangeFW;
					// If this call throws, the flag stays set, so the check runs again on the next
					// attempt.
					m_iStrDataIF.CheckFirmwareVersion(m_strLocationPath, out iChangeFW);

                    m_bIsCheckFirmwareVersionFirst = false;
                }
                catch
                {
                    ErrorMsgBox.Show();
                    return false;
                }
            }

            string strNewVersion = GetUpdateFileVersion();
            // Before any successful GetDataFromIF the current version shows as "-.--". The new
            // version is empty when the file name carries no four-digit version.
            string strCurrVersion = (m_strCurrentVersion == null || m_strCurrentVersion.Length==0) ? "-.--" : m_strCurrentVersion;

            string strMessage = new StringBuilder(Resources.FiemUpdate1).Append(" ").Append(strCurrVersion).Append(Resources.FirmUpdate2).Append(" ").Append(strNewVersion).ToString();

            // Start message
            if (MessageBox.Show(strMessage, "Start Update", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The method returns true once this dialog has been shown and closed, whatever
                // happened inside it.
                FirmwareUpdate dlg = new FirmwareUpdate(m_iStrDataIF);
                dlg.ShowDialog();
                dlg.Dispose();
            }
            else
            {
                return false;
            }

            return true;
        }

        //=========================================
        // ファイルシステムの空き容量をチェック
        //=========================================
        private bool IsAvailableFreeSpace(string strFullPath)
        {
            if (strFullPath.Length == 0)
                return false;

            // A path starting with two backslashes, a UNC share, skips the space check and passes.
            if (strFullPath.Substring(0, 2) == "\\\\")
            {
                return true;
            }

            try
            {
                FileInfo fi             = new FileInfo(strFullPath);
                long     lFileLen       = fi.Length;
                DriveInfo oDriveInfo    = new DriveInfo(strFullPath);

                // Requires more free space than one and a half times the file size; for example, a
                // 100 MB file needs more than 150 MB free. Any exception from FileInfo or
                // DriveInfo makes the check fail.
                if (lFileLen * 1.5 < oDriveInfo.AvailableFreeSpace)
                {
                    return true;
                }
            }
            catch
            {
            }


            return false;
        }

        private bool IsFileWrite(string strFileName)
        {
            bool result = false;

            if (strFileName.Length > 0)
            {
                string strTmpFileName;
                long i = 0;

                // Finds the first unused name path_0.tmp, path_1.tmp and so on beside the chosen
                // file, then creates it and deletes it. Passing means the folder accepts new
                // files, not that the zip itself is writable.
                while (true)
                {
                    strTmpFileName = strFileName + "_" + i + ".tmp";
                    if (!File.Exists(strTmpFileName))
                    {
                        break;
                    }
                    i++;
                }

                bool isError = false;
                try{
                    System.IO.FileStream fs  = System.IO.File.Create(strTmpFileName);
                    // isError becomes true only once Create has succeeded, so true here means the
                    // probe file was made.
                    isError = true;
                    fs.Close();
                }catch{}

                if(isError)
                {
                    File.Delete(strTmpFileName);
                    
                    result = true;
                }
            }

            return (result);
        }
    }
}
