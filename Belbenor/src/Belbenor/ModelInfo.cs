/*
 * Describes the connected unit and the controls on each settings tab. The static ModelInfo class
 * keeps the unit's model code, destination, version and name, which are set together by Init. Its
 * queries read those fields to decide which tabs to show, which features are available, what tuner
 * ranges apply and which firmware file names fit the model. Until Init runs, the fields keep their
 * initial values: A64, UC, IPSTR1 and a null name. A later call to Init changes the answer of
 * every query made after it. The strct* structs each bundle the WinForms controls of one settings
 * area with an IPSTRSettings reference.
 */
using System;
using System.Windows.Forms;
using IPSTRDataIFLib;

namespace Belbenor
{
    /// <summary>
    /// Each member is a distinct power of two, so members combine with | and are tested with &amp;
    /// or HasFlag. All ten together make 1023.
    /// </summary>
    [Flags]
    public enum ShowTabFlags : int
    {
        Speaker = 1,
        Surround = 2,
        EQ = 4,
        MultiZone = 8,
        Input = 16,
        Tuner = 32,
        SHOUTcast = 64,
        QuickClick = 128,
        Network = 256,
        System = 512,
    }

    /// <summary>
    /// Init casts a plain int to this enum, and a C# cast does no range check. For example, 5
    /// becomes a value that matches no named member, so each == test against A64, A55 or A45 is
    /// false and each != A64 test is true.
    /// </summary>
    public enum enumModelCode : int
    {
        A64 = 0,
        A55 = 1,
        A45 = 2,
    }

    /// <summary>
    /// Init also casts to this enum without a check. A value outside 0..2 falls into the else
    /// branches below: GetTunerFMStep returns 0, IsLanguageEnabled returns true and
    /// IsValidUpdateFileName appends "J".
    /// </summary>
    public enum enumModelDestination : int
    {
        UC = 0,
        EU = 1,
        JPN = 2,
    }

    /// <summary>
    /// Numbering starts at 1, so a version of 0 from Init is an unnamed value.
    /// IsSeatingPositionRenameEnabled treats that value as not IPSTR2.
    /// </summary>
    public enum enumModelVersion : int
    {
        IPSTR1 = 1,
        IPSTR2 = 2,
    }

    /// <summary>
    /// Holds the front, center and surround equalizer controls, with a picture box and bass and
    /// treble track bars and numeric boxes for each. Copying this struct copies only the
    /// references, so every copy points at the same controls and the same settings object.
    /// </summary>
    public struct strctEQControl
    {
        public PictureBox pictureBoxEQFr;
        public TrackBar trackBarEQFrBass;
        public TrackBar trackBarEQFrTreble;
        public NumericUpDown numericUpDownEQFrBass;
        public NumericUpDown numericUpDownEQFrTreble;

        public PictureBox pictureBoxEQCe;
        public TrackBar trackBarEQCeBass;
        public TrackBar trackBarEQCeTreble;
        public NumericUpDown numericUpDownEQCeBass;
        public NumericUpDown numericUpDownEQCeTreble;

        public PictureBox pictureBoxEQSr;
        public TrackBar trackBarEQSrBass;
        public TrackBar trackBarEQSrTreble;
        public NumericUpDown numericUpDownEQSrBass;
        public NumericUpDown numericUpDownEQSrTreble;

        /// <summary>
        /// Each control struct in this file carries one of these, so code that receives only the
        /// struct can still reach the settings data.
        /// </summary>
        public IPSTRSettings iStrDataIF;
    }

    /// <summary>
    /// Groups the IR code lists, the macro number and step selectors, and the input source list
    /// that the macro editor uses.
    /// </summary>
    public struct strctIRCodeControl
    {
        public ListView listViewIRInput;
        public ListView listViewIRCommon;
        public ComboBox comboBoxIRMacroNo;
        public TextBox textBoxIRName;
        //Macro
        public ListView listViewMacro;
        public ComboBox comboBoxIRMacroStep;
        public ListView listViewInpSouceList;

        public IPSTRSettings iStrDataIF;
    }

    /// <summary>
    /// The Label and GroupBox fields are kept next to their combo boxes, so each caption can be
    /// handled together with its selector.
    /// </summary>
    public struct strctInpSettingControl
    {
        public ListView listViewInpSouceList;       //入力設定入力一覧表
        public ComboBox comboBoxInpDualMode;        //入力設定AUDIOモード
        public ComboBox comboBoxInpDigitalFilter;   //入力設定DigitalLegatoLinear
        public ComboBox comboBoxInpResolution;      //入力設定解像度
        public ComboBox comboBoxInpZoneRes;         //入力設定各ゾーン解像度
        public ComboBox comboBoxInpContHDMI;            //入力設定HDMI接続状態
        public ComboBox comboBoxInpAudioOut;            //入力設定オーディオアウト
        public ComboBox comboBoxInpHATS;                //入力設定HATS
        public ComboBox comboBoxInpVDirect;             //入力設定Direct連動
        public ImageList imageListInput;            //入力設定アイコン一覧
        public ComboBox comboBoxInpNight;           //入力設定Night
        public Label labelDualMono;
        public Label labelDualNight;
        public Label labelDigitalFilter;
        public Label labelInpHATS;
        public Label labelInpSoundField;
        public ComboBox comboBoxInpSoundField;
        public Label labelInpPassThrough;
        public ComboBox comboBoxInpPassThrough;
        public Label labelInpSync;
        public ComboBox comboBoxInpSync;
        public Label labelInpZoneResolution;
        public GroupBox groupInpAudio;
        public GroupBox groupBoxInpHDMI;
        public IPSTRSettings iStrDataIF;
    }

    public struct strctMultiZoneControl
    {
        public ComboBox comboBox12VMainZone;        //12Vトリガ設定MAIN ZONE
        public ComboBox comboBox12VZone2;           //12Vトリガ設定ZONE 2
        public ComboBox comboBox12VZone3;           //12Vトリガ設定ZONE 3
        public ListView listViewMainZone;           //MultiZone設定MAIN ZONE
        public ComboBox comboBoxMultiZone;          //MultiZone設定テスト設定
        public IPSTRSettings iStrDataIF;
    }

    /// <summary>
    /// Each dotted address (IP, subnet mask, gateway, primary and secondary DNS) has one whole box
    /// plus four numbered boxes. Three dot labels sit between them, matching four-part notation.
    /// </summary>
    public struct strctNetWorkControl
    {
        public Label textBoxNetName;//ネットワーク設定Name
        public ComboBox comboBoxNetIPAuto;          //ネットワーク設定使用IP1
        public TextBox textBoxNetIPAdd;             //ネットワーク設定使用IP2
        public TextBox textBoxNetIPAd1;             //ネットワーク設定使用IP3
        public TextBox textBoxNetIPAd2;             //ネットワーク設定使用IP4
        public TextBox textBoxNetIPAd3;             //ネットワーク設定使用IP5
        public TextBox textBoxNetIPAd4;             //ネットワーク設定使用IP6
        public TextBox textBoxNetSubnetMask;        //ネットワーク設定サブネットマスク1
        public TextBox textBoxNetSubnet1;           //ネットワーク設定サブネットマスク2
        public TextBox textBoxNetSubnet2;           //ネットワーク設定サブネットマスク3
        public TextBox textBoxNetSubnet3;           //ネットワーク設定サブネットマスク4
        public TextBox textBoxNetSubnet4;           //ネットワーク設定サブネットマスク5
        public TextBox textBoxNetGateWay;           //ネットワーク設定ゲートウエイ1
        public TextBox textBoxNetGateway1;          //ネットワーク設定ゲートウエイ2
        public TextBox textBoxNetGateway2;          //ネットワーク設定ゲートウエイ3
        public TextBox textBoxNetGateway3;          //ネットワーク設定ゲートウエイ4
        public TextBox textBoxNetGateway4;          //ネットワーク設定ゲートウエイ5
        public TextBox textBoxNetDNS;               //ネットワーク設定プライマリDNS1
        public TextBox textBoxNetDNS1;              //ネットワーク設定プライマリDNS2
        public TextBox textBoxNetDNS2;              //ネットワーク設定プライマリDNS3
        public TextBox textBoxNetDNS3;              //ネットワーク設定プライマリDNS4
        public TextBox textBoxNetDNS4;              //ネットワーク設定プライマリDNS5
        public TextBox textBoxNetSecDNS;            //ネットワーク設定セカンダリDNS1
        public TextBox textBoxNetSecDNS1;           //ネットワーク設定セカンダリDNS2
        public TextBox textBoxNetSecDNS2;           //ネットワーク設定セカンダリDNS3
        public TextBox textBoxNetSecDNS3;           //ネットワーク設定セカンダリDNS4
        public TextBox textBoxNetSecDNS4;           //ネットワーク設定セカンダリDNS5
        public Label textBoxMACAddress;             //ネットワーク設定MACアドレス
        public ComboBox comboBoxNetProxyOnOff;      //ネットワーク設定プロキシサーバー接続
        public TextBox textBoxNetProxyAddress;      //ネットワーク設定プロキシサーバーアドレス
        public TextBox textBoxNetProxyPort;         //ネットワーク設定プロキシサーバーポート
        public ListView listViewNetClientConnect;   //ネットワーク設定エクスプローラー接続許可
        public ComboBox comboBoxNetAutoPerm;        //ネットワーク設定IP設定自動許可
        public Label labelNetIpDot1;
        public Label labelNetIpDot2;
        public Label labelNetIpDot3;
        public Label labelNetSubDot1;
        public Label labelNetSubDot2;
        public Label labelNetSubDot3;
        public Label labelNetGADot1;
        public Label labelNetGADot2;
        public Label labelNetGADot3;
        public Label labelNetPriDot1;
        public Label labelNetPriDot2;
        public Label labelNetPriDot3;
        public Label labelNetSecDot1;
        public Label labelNetSecDot2;
        public Label labelNetSecDot3;
        public IPSTRSettings iStrDataIF;
    }

    public struct strctSHOUTCastControl
    {
        public ListView listViewSHOUT;              //SHOUTStation設定リスト
        public IPSTRSettings iStrDataIF;
    }

    /// <summary>
    /// Speaker list, impedance, pattern, phase and distance controls, plus the seating position
    /// label and text box used by the rename feature.
    /// </summary>
    public struct strctSpeakerControl
    {
        public ListView listViewSpkSpkSetting;      //スピーカー設定スピーカー設定リスト
        public ComboBox comboBoxSpkSpkInpedance;    //スピーカー設定インピーダンス
        public ComboBox comboSpkSpeakerPattern;     //スピーカー設定スピーカーパターン
        public ComboBox comboBoxSpkCentADownMix;    //スピーカー設定センターAダウンミキス
        public NumericUpDown numericUpDownSpkFront; //スピーカー設定位相制御Front
        public NumericUpDown numericUpDownSpkCenter;//スピーカー設定位相制御Center
        public NumericUpDown numericUpDownSpkSurround;//スピーカー設定位相制御Surround
        public ComboBox comboBoxSpkSurBackAssign;       //スピーカー設定サラウンドバックアサイン
        public ComboBox comboBoxSpkDrangeComp;          //スピーカー設定ダイナミックレンジ制御
        public ComboBox comboBoxSpkDistanceUnit;    //スピーカー設定距離単位
        public Label labelSpkSeatingName;
        public TextBox textBoxSpkSeatingPosition;
        public Label labelSpkSpeakerPattern;
        public Label labelSpkCh;
        public IPSTRSettings iStrDataIF;
    }

    public struct strctSurroundControl
    {
        public ComboBox comboBoxSurrAFDEnhSurMode;//サラウンド設定AFDのエンハンスドサラウンド
        public GroupBox groupSurroundMovie;     //サラウンド設定ムービーサラウンドモード
        public Label labelSurCinemaA;
        public Label labelSurCinemaB;
        public Label labelSurCinemaC;
        public Label labelSurHDDCS;
        public ComboBox comboBoxSurrChinemaA;       //サラウンド設定AFDの最適EXモード
        public ComboBox comboBoxSurrChinemaB;       //サラウンド設定DD+の最適EXモード
        public ComboBox comboBoxSurrChinemaC;       //サラウンド設定DTS-HDのEEモード
        public ComboBox comboBoxSurHDDCS;           //サラウンド設定SoundID Audyssey/DSX
        public IPSTRSettings iStrDataIF;
    }

    public struct strctSystemControl
    {
        public ComboBox comboBoxSysSrceen;              //システム設定起動画面
        public ComboBox comboBoxSys232C;                //システム設定RS232C
        public ComboBox comboBoxSysLanguage;            //システム設定言語
        public Label textBoxSysVersion;             //システム設定バージョン
        public TextBox textBoxSysLocation;          //システム設定本体設置場所
        public ComboBox comboBoxSysServer;              //システム設定Update Mode
        public Label labelSysServer;
        public Label labelSysLanguage;
        public Label labelSysRS232C;
        public IPSTRSettings iStrDataIF;
    }

    public struct strctTunerFMAMControl
    {
        public ListView listViewFM;                 //受信周波数登録FM登録リスト
        public ListView listViewTnrAM;                  //受信周波数登録AM登録リスト
        public RadioButton radioButtonTnrAM10;          //受信周波数登録AM10キー
        public RadioButton radioButtonTnrAM9;           //受信周波数登録AM9キー
        public Label labelTnrAM;
        public IPSTRSettings iStrDataIF;
    }

    public struct strctTunerXMSRControl
    {
        public ListView listViewTnrXM;              //受信周波数登録XM/SERIUS登録リスト
        public ListView listViewTnrSIRIUS;          //受信周波数登録SIRIUS登録リスト
        public TextBox textBoxXMRadioID;            //受信周波数登録XM RadioID
        public TextBox textBoxSRSiriusID;           //受信周波数登録SiriusID
        public IPSTRSettings iStrDataIF;
    }

    /// <summary>
    /// None of the query methods changes state. Every answer comes only from the static fields
    /// written by Init, or the field initializers if Init has not run.
    /// </summary>
    public static class ModelInfo
    {
        /// <summary>
        /// These initial values answer every query if Init is never called. For example,
        /// GetShowTabFlags then includes Tuner, because UC is the default destination.
        /// </summary>
        private static enumModelCode m_Code = enumModelCode.A64;
        private static enumModelDestination m_Destination = enumModelDestination.UC;
        private static enumModelVersion m_Version = enumModelVersion.IPSTR1;

        private static string m_strName;

        /// <summary>
        /// The parameter order is code, version, destination, name, which is not the order of the
        /// fields. A caller that swaps the two middle ints gets a different model without any
        /// error, because none of the casts validate.
        /// </summary>
        public static void Init(int nModelCode, int nModelVersion, int nModelDestination, string strModelName)
        {
            m_Code = (enumModelCode)nModelCode;
            m_Destination = (enumModelDestination)nModelDestination;
            m_Version = (enumModelVersion)nModelVersion;
            m_strName = strModelName;
        }

        public static enumModelDestination GetDestination()
        {
            return m_Destination;
        }
        public static enumModelVersion GetVersion()
        {
            return m_Version;
        }

        public static enumModelCode GetCode()
        {
            return m_Code;
        }

        /// <summary>
        /// モデルに応じた表示タブを作成する
        /// </summary>
        /// <returns>表示可能タブ情報</returns>
        public static ShowTabFlags GetShowTabFlags()
        {
            // Starts from no flags and adds each tab in turn. Every tab except Tuner is added
            // unconditionally. A UC or EU unit returns all ten flags, 1023; a JPN unit returns
            // 1023 minus 32, which is 991.
            ShowTabFlags flgReturn = 0;

            flgReturn |= ShowTabFlags.Speaker;  //スピーカー
            flgReturn |= ShowTabFlags.Surround; //サラウンド
            flgReturn |= ShowTabFlags.EQ;       //イコライザー
            flgReturn |= ShowTabFlags.MultiZone;    //MULTIZONE
            flgReturn |= ShowTabFlags.Input;    //入力

            if (ModelInfo.m_Destination == enumModelDestination.UC || ModelInfo.m_Destination == enumModelDestination.EU)
            {
                // Tuner is the only tab that depends on the destination. Any destination other
                // than UC or EU, including an undefined value, leaves it out.
                flgReturn |= ShowTabFlags.Tuner; //チューナー
            }

            flgReturn |= ShowTabFlags.SHOUTcast;//SHOUTcast
            flgReturn |= ShowTabFlags.QuickClick;   //クイック選択
            flgReturn |= ShowTabFlags.Network;  //ネットワーク
            flgReturn |= ShowTabFlags.System;   //システム
            return flgReturn;
        }

        /// <summary>
        /// XM/Sirius受信周波数編集が出来るかのチェック
        /// (Destination欧州、日本の場合は、遷移不可のタブになるので、
        ///  選択されることは無い)
        /// </summary>
        /// <returns></returns>
        public static bool IsXMSiriusEnabled()
        {
            // Only UC returns true. EU and JPN, for which the Tuner tab may be absent, both return
            // false.
            if(m_Destination==enumModelDestination.UC)	return true;
            return false;
        }

        /// <summary>
        /// 受信周波数編集がFMのステップを得る処理
        /// </summary>
        /// <returns>Step</returns>
        public static int GetTunerFMStep()
        {
            //Destination=UCならばステップ=100
            if (m_Destination==enumModelDestination.UC)	return 100;
            //Destination=EUならばステップ=50。
            if (m_Destination==enumModelDestination.EU)	return 50;
            //Destination=JPNならばチューナーの設定タブ遷移不可
            return 0;
        }

        /// <summary>
        /// A64系EU仕向けのチェック
        /// </summary>
        /// <returns>A64系EU仕向けならばtrueを返す</returns>
        public static bool IsA64EU()
        {
            // Both conditions must hold. An A55 or A45 sold for EU returns false, and so does an
            // A64 for UC or JPN.
            if ((m_Code ==enumModelCode.A64)&&(m_Destination == enumModelDestination.EU))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 受信周波数編集がAMのステップの設定数を得る処理
        /// </summary>
        /// <param name="nMin">最小周波数</param>
        /// <param name="nMax">最大周波数</param>
        /// <param name="nStep">ステップ数</param>
        /// <returns>成功/失敗</returns>
        public static bool GetTunerAMStep(out int nMin, out int nMax, int nStep)
        {
            // C# requires every path to assign both out values, so failing paths set them to 0.
            // Here nStep is an index, not a frequency step. UC accepts 0 and 1, EU accepts only 0,
            // and any other destination accepts none.
            if (m_Destination == enumModelDestination.UC)
            {
                if (nStep == 0)
                {
                    // For UC with index 0, the range is 531 to 1710.
                    nMin = 531;
                    nMax = 1710;
                    return true;
                }

                if (nStep == 1)
                {
                    // Index 1 moves the lower bound to 530 and keeps the same upper bound as index
                    // 0.
                    nMin = 530;
                    nMax = 1710;
                    return true;
                }
            }
            else if (m_Destination == enumModelDestination.EU)
            {
                if (nStep == 0)
                {
                    // EU has a single choice, with a lower upper bound than UC. An EU call with
                    // index 1 skips this block and falls through to the failing result.
                    nMin = 531;
                    nMax = 1602;
                    return true;
                }
            }

            // Reached for any unmatched destination and index pair, such as UC with 2 or JPN with
            // 0. The caller gets false with both bounds set to 0.
            nMin = 0;
            nMax = 0;
            return false;
        }

        /// <summary>
        /// 受信周波数編集がAMのステップが切替可能かを得る処理
        /// (Destination:UC, EU)
        /// </summary>
        /// <returns></returns>
        public static bool IsTunerAMStepEnabled()
        {
            // UC is the only destination for which GetTunerAMStep accepts two indexes, which fits
            // this returning true only for UC.
            if(m_Destination == enumModelDestination.UC )	return true;
            if(m_Destination == enumModelDestination.EU)	return false;
            return false;
        }

        /// <summary>
        /// 入力タブ機能有効判定処理
        /// (JPN)
        /// </summary>
        /// <returns></returns>
        public static bool IsInputTunerEnabled()
        {
            // This is the opposite of the Tuner tab test for the three named destinations. JPN
            // returns true here but gets no Tuner flag from GetShowTabFlags.
            if(m_Destination == enumModelDestination.JPN )	return true;
            return false;
        }

        /// <summary>
        /// XM/Sirius受信周波数編集がRhapsody機能
        /// </summary>
        /// <returns></returns>
        public static bool IsRhapsodyEnabled()
        {
            // Same condition as IsXMSiriusEnabled: true only for UC.
            if (m_Destination == enumModelDestination.UC) return true;
            return false;
        }

        /// <summary>
        /// サーバー設定有効判定
        /// </summary>
        /// <returns></returns>
        public static bool IsServerSetupEnabled()
        {
            // Depends only on the model code. An A64 returns true for every destination.
            if (m_Code == enumModelCode.A64) return true;
            return false;
        }

        /// <summary>
        /// システム設定_DM_PORT2有無判定
        /// </summary>
        /// <returns></returns>
        public static bool IsDMPORT2Enabled()
        {
            // Same A64-only rule as IsServerSetupEnabled, but the two are kept separate, so either
            // can change without affecting the other.
            if (m_Code == enumModelCode.A64)  return true;
            return false;
        }
        /// <summary>
        /// サラウンド設定CINEMAのSoundField追加判定
        /// /// </summary>
        /// <returns></returns>
        public static bool IsSoundFieldHDDCSEnabled()
        {
            // Uses != A64, so A55, A45 and any undefined code cast in by Init all return true.
            if(m_Code != enumModelCode.A64) return true;
            return false;
        }
        /// <summary>
        /// サラウンド設定CINEMAのSoundField追加判定
        /// /// </summary>
        /// <returns></returns>
        public static bool IsSoundFieldHallEnabled()
        {
            // True only for A45, which gives it a sound field option that A55 does not get.
            if(m_Code == enumModelCode.A45) return true;
            return false;
        }

        public static bool IsSoundFieldEnabled()
        {
            // Requires both A55 and JPN. An A55 for UC or EU and an A45 for JPN both return false.
            if (m_Code == enumModelCode.A55 && m_Destination == enumModelDestination.JPN) return true;
            return false;
        }


        /// <summary>
        /// サウンド設定 サブウーファー出力 低遮断周波数
        /// /// </summary>
        /// <returns></returns>
        public static bool IsSubwooferLPFEnabled()
        {
            // Same pair of conditions as IsSoundFieldEnabled, kept as its own query.
            if (m_Code == enumModelCode.A55 && m_Destination == enumModelDestination.JPN) return true;
            return false;
        }

        /// <summary>
        /// HDMI入力 1080/24p同期有効判定
        /// /// </summary>
        /// <returns></returns>
        public static bool IsHDDCS24pSyncEnabled()
        {
            // Lists A55 and A45 explicitly. Unlike IsSoundFieldHDDCSEnabled, an undefined code
            // returns false here.
            if(m_Code == enumModelCode.A55 || m_Code == enumModelCode.A45) return true;
            return false;
        }

        /// <summary>
        /// HDMIパススルー機能有効判定
        /// /// </summary>
        /// <returns></returns>
        public static bool IsHDMIPassThroughEnabled()
        {
            // Same model set as IsHDDCS24pSyncEnabled: A55 or A45 only.
            if(m_Code == enumModelCode.A55 || m_Code == enumModelCode.A45) return true;
            return false;
        }

        /// <summary>
        /// A64 HATS有効判定
        /// /// </summary>
        /// <returns></returns>
        public static bool IsHATSEnabled()
        {
            // A64 only, whatever the destination.
            if(m_Code == enumModelCode.A64) return true;
            return false;
        }

        /// <summary>
        /// A55/A64 Linderフィルタ対応
        /// /// </summary>
        /// <returns></returns>
        public static bool IsDigitalLegatoLinearEnabled()
        {
            // A64 and A55 return true; A45 and any undefined code return false.
            if(m_Code == enumModelCode.A64 || m_Code == enumModelCode.A55) return true;
            return false;
        }

        /// <summary>
        /// A64 Downscaling有効化
        /// /// </summary>
        /// <returns></returns>
        public static bool IsZoneResolutionEnabled()
        {
            // A64 only; it matches the comboBoxInpZoneRes and labelInpZoneResolution fields in
            // strctInpSettingControl.
            if (m_Code == enumModelCode.A64) return true;
            return false;
        }

        /// <summary>
        /// A55 12Vトリガ設定HDMI入力有効判定
        /// /// </summary>
        /// <returns></returns>
        public static bool IsMain12VTriggerHDMIEnabled()
        {
            // A55 only. A64 and A45 return false.
            if(m_Code == enumModelCode.A55) return true;
            return false;
        }

        /// <summary>
        /// システム設定　言語設定有効判定
        /// /// </summary>
        /// <returns></returns>
        public static bool IsLanguageEnabled()
        {
            // Tests != JPN, so UC, EU and any undefined destination return true.
            if(m_Destination!=enumModelDestination.JPN) return true;
            return false;
        }


        /// <summary>
        /// スピーカー設定リネーム有効判定
        /// /// </summary>
        /// <returns></returns>
        public static bool IsSeatingPositionRenameEnabled()
        {
            // The only query that reads the version. IPSTR1 and unnamed version values return
            // false.
            if(m_Version==enumModelVersion.IPSTR2) return true;
            return false;
        }

        /// <summary>
        /// ファームウエアの更新ファイル名のモデルチェックを行う。
        /// </summary>
        /// <param name="strFullPath">ファームファイル名</param>
        /// <returns>モデルチェック結果</returns>
        public static bool IsValidUpdateFileName(string strFullPath)
        {
            // Any exception inside the try returns false instead of propagating. A null path
            // leaves a null name, whose Substring throws. A stem shorter than four characters,
            // such as "A64" from "A64.bin", makes Substring(3, 1) throw.
            try
            {
                string strFileName, strField;
                strFileName = System.IO.Path.GetFileNameWithoutExtension(strFullPath);
                // If the fourth character is an underscore, only the first three characters are
                // kept; otherwise four are kept. For example, "a64_fw" gives "a64" and "A55U123"
                // gives "A55U". The next line uppercases either result before comparing.
                strFileName = strFileName.Substring(0, (strFileName.Substring(3, 1) == "_") ? 3 : 4);
                strFileName = strFileName.ToUpper();

                // An A64 accepts the bare model prefix without a destination letter. If that
                // fails, control still reaches the destination letter and the final test, so
                // "A64E_1" on an A64 for EU gives "A64E" and is accepted.
                if (m_Code == enumModelCode.A64)
                {
                    strField = "A64";
                    if (strField == strFileName) return true;
                }
                else if(m_Code == enumModelCode.A55) strField = "A55";
                else strField = "A45";

                // A55 and A45 reach here with no bare-prefix check, so "A55_x" gives "A55" and
                // fails against "A55U". Any destination other than UC or EU, including an
                // undefined one, gets "J".
                if (m_Destination == enumModelDestination.UC) strField += "U";
                else if (m_Destination == enumModelDestination.EU) strField += "E";
                else strField += "J";

                // The prefix must match exactly after uppercasing. An A45 for JPN accepts "A45J"
                // but rejects "A45U" and "A45".
                if (strField == strFileName) return true;
                return false;

            }
            catch { return false; }
        }

    }
}
