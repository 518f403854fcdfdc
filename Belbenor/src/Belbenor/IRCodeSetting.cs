/*
 * Keeps an in-memory copy of the receiver's IR remote settings and edits them in place in WinForms
 * list views. The copy holds a category, brand and code for each input and common slot, plus 20
 * macros of 20 steps each. GetPresetDataFromIF and GetMacroDataFromIF fill the IRSetData arrays
 * from the settings interface. DisplayData draws the arrays into the lists, and SetPresetDataToIF
 * and SetMacroDataToIF write them back with preset code IDs from the code database. Init must run
 * first: it captures the controls and creates the rows, whose Tag links each row to its data slot.
 * AppearEditWindow commits any open pulldown or up/down editor before placing another, and
 * DestroyAllEditWindow commits or discards it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using IPSTRDataIFLib;
using ZenmeZo;

namespace Belbenor
{
    /// <summary>
    /// Every control field is null until Init runs, so Init must be called before any display, edit
    /// or event method. The row items that Init creates are shared by the display and edit methods.
    /// </summary>
    class IRCodeSetting
    {
        /// <summary>
        /// インプット入力コンポーネント
        /// </summary>
        private enum InpComponent
        {
            /// <summary>
            /// The enum values are used as numbers throughout: as the first index of the preset and
            /// macro arrays, as each row's Tag and as the component number stored in a macro step.
            /// Reordering the members would change what stored data means.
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
            Tuner,
            MultiIn,
            HDMI1,
            HDMI2,
            HDMI3,
            HDMI4,
            HDMI5,
            HDMI6,
            /// <summary>
            /// Common1 to Common3 are slots 17, 18 and 19. Elsewhere the code reaches them as MAX -
            /// m_iCommonCount plus 0, 1 or 2 rather than by name, so those sums must stay in step
            /// with this order.
            /// </summary>
            Common1,
            Common2,
            Common3,
            /// <summary>
            /// MAX is 20 and only sizes arrays and bounds loops; it is not a component.
            /// </summary>
            MAX
        }

        /// <summary>
        /// インプットのパラメーター
        /// </summary>
        private enum Param
        {
            /// <summary>
            /// These values index both the second dimension of m_stctPresetData and the subitem
            /// columns of the input and common lists. Column 0 is the name, 1 the category, 2 the
            /// brand and 3 the code, so the enum and the column order must agree.
            /// </summary>
            InputComp = 0,
            Category,
            Manufact,
            Code,
            /// <summary>
            /// MAX is 4 and sizes the second dimension of the preset array.
            /// </summary>
            MAX
        }

        /// <summary>
        /// マクロのパラメーター
        /// </summary>
        private enum ParamMacro
        {
            /// <summary>
            /// These values index the third dimension of m_stctMacroListData. The macro list has a
            /// step-number column first, so every subitem access for a macro adds 1 to these
            /// values.
            /// </summary>
            Component = 0,
            Code,
            /// <summary>
            /// There is no MAX member, so the macro array's last dimension is sized as Duration +
            /// 1, which is 3.
            /// </summary>
            Duration
        }

        /// <summary>
        /// カーソルの位置
        /// </summary>
        private struct TablePosition
        {
            /// <summary>
            /// Row is the list row index. Colum holds a Param or ParamMacro value rather than a
            /// visible column number, and DestroyAllEditWindow uses it directly as the data index.
            /// </summary>
            public int Row;
            public int Colum;
        }

        /// <summary>
        /// IRSET データ
        /// </summary>
        private struct IRSetData
        {
            /// <summary>
            /// IRSetData is a struct, so it must be changed through the array element itself; a
            /// copy in a local variable would not change the stored data.
            /// </summary>
            private string m_strData;
            /// <summary>
            /// Each element uses only one of its two fields: macro names use the string, and
            /// category, brand, code, component, duration and interval use the int.
            /// </summary>
            private int m_iData;

            /// <summary>
            /// 値を設定
            /// </summary>
            /// <param name="strNewData">新しい値</param>
            /// <returns>trueの時に設定成功</returns>
            public bool SetData(string strNewData)
            {
                // The return value reports whether the value changed. A new struct starts with a
                // null string and 0, so the first call with "" or 0 returns false.
                if (m_strData != strNewData)
                {
                    m_strData = strNewData;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// 値を設定
            /// </summary>
            /// <param name="iNewData">新しい値</param>
            /// <returns>trueの時に設定成功</returns>
            public bool SetData(int iNewData)
            {
                if (m_iData != iNewData)
                {
                    m_iData = iNewData;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// 数値の値を取得
            /// </summary>
            /// <returns>値</returns>
            public int GetData()
            {
                return(m_iData);
            }

            /// <summary>
            /// 文字列の値を取得
            /// </summary>
            /// <returns>値</returns>
            public string GetstrData()
            {
                return(m_strData);
            }

            /// <summary>
            /// カテゴリを値に設定
            /// </summary>
            /// <param name="strInData">カテゴリ文字列</param>
            public void SetCategoryDlna(string strInData)
            {
                // Unknown category strings fall back to 0 (TV). "None" is stored as 255.
                int iData = 0;
                // These strings must match the category names the pulldowns return and the ones
                // ToCategoryString gives back, because the category makes a round trip as text
                // through the list cell. For example, "BD/DVD" is stored as 3, and 3 shows again
                // as "BD/DVD".
                switch (strInData)
                {
                case "TV":
                    iData = 0;
                    break;
                case "PROJECTOR":
                    iData = 1;
                    break;
                case "VCR":
                    iData = 2;
                    break;
                case "BD/DVD":
                    iData = 3;
                    break;
                case "LD":
                    iData = 4;
                    break;
                case "CD":
                    iData = 5;
                    break;
                case "MD":
                    iData = 6;
                    break;
                case "CABLE":
                    iData = 7;
                    break;
                case "SAT":
                    iData = 8;
                    break;
                case "LIGHT":
                    iData = 9;
                    break;
                case "TAPE":
                    iData = 10;
                    break;
                case "DVR":
                    iData = 11;
                    break;
                case "TUNER":
                    iData = 12;
                    break;
                case "DVD-R":
                    iData = 13;
                    break;
                case "BD-R":
                    iData = 14;
                    break;
                case "None":
                    iData = 255;
                    break;
                default:
                    iData = 0;
                    break;
                }

                // SetData assigns the field of this struct, so the change reaches the stored data
                // only when this method is called on the array element itself.
                SetData(iData);
            }

            /// <summary>
            /// カテゴリを文字列で取得
            /// </summary>
            /// <returns>文字列</returns>
            public string ToCategoryString()
            {
                // Values outside the table give an empty string.
                string strData = "";
                // The display methods compare this result with "None" to blank the brand and code
                // cells. Category 255 gives "None". Any number not in the table gives an empty
                // string, which takes the normal brand lookup path.
                switch (m_iData)
                {
                case 0:
                    strData = "TV";
                    break;
                case 1:
                    strData = "PROJECTOR";
                    break;
                case 2:
                    strData = "VCR";
                    break;
                case 3:
                    strData = "BD/DVD";
                    break;
                case 4:
                    strData = "LD";
                    break;
                case 5:
                    strData = "CD";
                    break;
                case 6:
                    strData = "MD";
                    break;
                case 7:
                    strData = "CABLE";
                    break;
                case 8:
                    strData = "SAT";
                    break;
                case 9:
                    strData = "LIGHT";
                    break;
                case 10:
                    strData = "TAPE";
                    break;
                case 11:
                    strData = "DVR";
                    break;
                case 12:
                    strData = "TUNER";
                    break;
                case 13:
                    strData = "DVD-R";
                    break;
                case 14:
                    strData = "BD-R";
                    break;
                case 255:
                    strData = "None";
                    break;
                }

                return(strData);
            }

            /// <summary>
            /// 値を設定
            /// </summary>
            /// <param name="iData">値</param>
            public void SetComponentDlna(int iData)
            {
                // The value is stored as is, with no range check; 0xFF marks a None component
                // elsewhere in the class.
                SetData(iData);
            }

            /// <summary>
            /// インデックスを設定
            /// </summary>
            /// <param name="inIndex">インデックス</param>
            public void SetManufactDlna(int inIndex)
            {
                // The index is a position in the brand pulldown. DisplayPresetInputData passes it
                // to GetBrandName together with the category to get back the brand's name.
                SetData(inIndex);
            }

            /// <summary>
            /// 文字列を値に設定
            /// </summary>
            /// <param name="strInData">コード文字列</param>
            public void SetCodeDlna(string strInData)
            {
                // An empty string leaves the code unchanged. A non-numeric string makes int.Parse
                // throw.
                if (strInData != "")
                {
                    // For example, "0012" parses to 12, and the display shows 12 again as "0012"
                    // through ToString("0000").
                    SetData(int.Parse(strInData));
                }
            }

            /// <summary>
            /// 文字列を値に設定
            /// </summary>
            /// <param name="nIndex">インデックス</param>
            public void SetMacroCodeDlna(int nIndex)
            {
                // The number comes from the key text parsed in DestroyAllEditWindow. Later display
                // code uses it to pick a name from the component's key list, with 0 meaning no
                // key.
                SetData(nIndex);
            }

            /// <summary>
            /// 値を設定
            /// </summary>
            /// <param name="iData">値</param>
            public void SetDurationDlna(int iData)
            {
                // Stored durations are step counts, not milliseconds: a step is 50 ms above a 150
                // ms base. For example, 400 ms becomes (400 - 150) / 50 = 5. Integer division
                // rounds values between steps down, so 420 ms also becomes 5.
                SetData((iData - 150) / 50);
            }

            /// <summary>
            /// 時間を文字で取得
            /// </summary>
            /// <returns>文字列</returns>
            public string ToDurationString()
            {
                // This is the inverse of SetDurationDlna. For example, step 5 gives 5 * 50 + 150 =
                // 400 ms, and step 0 gives 150 ms, the shortest duration.
                return((m_iData * 50 + 150).ToString() + "ms");
            }

            /// <summary>
            /// IRインターバルを値に設定
            /// </summary>
            /// <param name="strInData">インターバル文字列</param>
            public void SetIRStepDlna(string strInData)
            {
                // The interval index follows the order of the interval combo box. Unknown text
                // falls back to 0 (300 ms).
                int iData = 0;
                // The text comes from the interval combo box in MacroIRStepChanged, and
                // DisplayMacroData sets SelectedIndex back from the stored number. The box must
                // therefore list exactly these 22 strings in this order. For example, "2s" is
                // stored as 8.
                switch (strInData)
                {
                case "300ms":
                    iData = 0;
                    break;
                case "400ms":
                    iData = 1;
                    break;
                case "500ms":
                    iData = 2;
                    break;
                case "600ms":
                    iData = 3;
                    break;
                case "700ms":
                    iData = 4;
                    break;
                case "800ms":
                    iData = 5;
                    break;
                case "900ms":
                    iData = 6;
                    break;
                case "1s":
                    iData = 7;
                    break;
                case "2s":
                    iData = 8;
                    break;
                case "3s":
                    iData = 9;
                    break;
                case "4s":
                    iData = 10;
                    break;
                case "5s":
                    iData = 11;
                    break;
                case "6s":
                    iData = 12;
                    break;
                case "7s":
                    iData = 13;
                    break;
                case "8s":
                    iData = 14;
                    break;
                case "9s":
                    iData = 15;
                    break;
                case "10s":
                    iData = 16;
                    break;
                case "20s":
                    iData = 17;
                    break;
                case "30s":
                    iData = 18;
                    break;
                case "40s":
                    iData = 19;
                    break;
                case "50s":
                    iData = 20;
                    break;
                case "60s":
                    iData = 21;
                    break;
                default:
                    iData = 0;
                    break;
                }

                SetData(iData);
            }

            /// <summary>
            /// IRインターバルを文字で取得
            /// </summary>
            /// <returns>文字列</returns>
            public string ToIRStepString()
            {
                // This is the inverse of SetIRStepDlna. Indexes outside 0 to 21 give an empty
                // string.
                string strData = "";
                // For example, index 16 gives "10s" and index 0 gives "300ms".
                switch (m_iData)
                {
                case 0:
                    strData = "300ms";
                    break;
                case 1:
                    strData = "400ms";
                    break;
                case 2:
                    strData = "500ms";
                    break;
                case 3:
                    strData = "600ms";
                    break;
                case 4:
                    strData = "700ms";
                    break;
                case 5:
                    strData = "800ms";
                    break;
                case 6:
                    strData = "900ms";
                    break;
                case 7:
                    strData = "1s";
                    break;
                case 8:
                    strData = "2s";
                    break;
                case 9:
                    strData = "3s";
                    break;
                case 10:
                    strData = "4s";
                    break;
                case 11:
                    strData = "5s";
                    break;
                case 12:
                    strData = "6s";
                    break;
                case 13:
                    strData = "7s";
                    break;
                case 14:
                    strData = "8s";
                    break;
                case 15:
                    strData = "9s";
                    break;
                case 16:
                    strData = "10s";
                    break;
                case 17:
                    strData = "20s";
                    break;
                case 18:
                    strData = "30s";
                    break;
                case 19:
                    strData = "40s";
                    break;
                case 20:
                    strData = "50s";
                    break;
                case 21:
                    strData = "60s";
                    break;
                }

                return(strData);

            }
        }

        /// <summary>
        /// インプット数
        /// </summary>
        private const int m_iInputCount = 17;

        /// <summary>
        /// コモン数
        /// </summary>
        private const int m_iCommonCount = 3;

        /// <summary>
        /// カーソルのポジション
        /// </summary>
        private TablePosition m_TablePosition = new TablePosition();
        
        /// <summary>
        /// IRコード保持データ(プリセット)
        /// </summary>
        private IRSetData[,] m_stctPresetData = new IRSetData[(int)InpComponent.MAX, (int)Param.MAX];

        /// <summary>
        /// IRコード保持データ(マクロ)
        /// </summary>
        private IRSetData[] m_strMacroName = new IRSetData[(int)InpComponent.MAX];
        /// <summary>
        /// These start at 19 entries and are rebuilt to the list's real size by
        /// GetMacroNameFromInputSetting.
        /// </summary>
        private string[] m_strMacroItemName = new string[m_iMacroInputCount];
        /// <summary>
        /// This array runs parallel to m_strMacroItemName: entry i is the component number for
        /// pulldown entry i. Without a Tuner row, pulldown index 9 maps to Multi In (10).
        /// </summary>
        private int[] m_arrMacroItemValue = new int[m_iMacroInputCount];
        /// <summary>
        /// Each of the 20 macro inputs has 20 steps, and each step has three values: component,
        /// code and duration step.
        /// </summary>
        private IRSetData[,,] m_stctMacroListData = new IRSetData[(int)InpComponent.MAX, m_iInputCount + m_iCommonCount, (int)ParamMacro.Duration + 1];
        /// <summary>
        /// Each macro has one interval index. It is read and written with the rest of the macro
        /// data and shown through comboBoxIRInterval.
        /// </summary>
        private IRSetData[] m_dataMacroIRStep = new IRSetData[(int)InpComponent.MAX];           // マクロのインターバル

        /// <summary>
        /// マクロのページ数
        /// </summary>
        private const int m_iMacroInputCount = 19;
        private const int m_iMacroPageCount = 20;

        /// <summary>
        /// マクロのステップ数
        /// </summary>
        private const int m_iMacroStepCount = 20;

        /// <summary>
        /// IRコードデータベース
        /// </summary>
        private IRCodeManager m_IRCodeMgr = new IRCode_US();

        /// <summary>
        /// 各ListViewのポインタ
        /// </summary>
        private ListView m_listViewIRInput;
        /// <summary>
        /// The common list's three rows carry Tags 17 to 19 and map to the Common1 to Common3 data
        /// slots.
        /// </summary>
        private ListView m_listViewIRCommon;
        /// <summary>
        /// GetInputNameString reads this list: column 0 holds a fixed input name to match, and
        /// column 2 holds the name to show.
        /// </summary>
        private ListView m_listViewInpSouceList;
        /// <summary>
        /// The array holds 17 slots. Without a Tuner the last slot stays null, so row loops go by
        /// the list view's item count, not this length.
        /// </summary>
        private ListViewItem[] m_ItemInput = new ListViewItem[(int)InpComponent.MAX - m_iCommonCount];
        /// <summary>
        /// The three common rows are created in Init. DisplayPresetCommonData rewrites their
        /// first-column text from their categories.
        /// </summary>
        private ListViewItem[] m_ItemCommon = new ListViewItem[m_iCommonCount];
        /// <summary>
        /// There are 20 step rows. They are reused for whichever macro m_iInputNumber selects, and
        /// only their texts change.
        /// </summary>
        private ListViewItem[] m_ItemMacro = new ListViewItem[m_iMacroStepCount];
        /// <summary>
        /// m_LVITM, m_LVSBITM and m_listView hold the row, cell and list of the editor that
        /// AppearEditWindow opened last. DestroyAllEditWindow writes its results through them, so
        /// they must still point at that cell when the editor closes.
        /// </summary>
        private ListViewItem m_LVITM;
        private ListViewItem.ListViewSubItem m_LVSBITM;
        private ListView m_listView;

        /// <summary>
        /// プルダウンリストのインスタンス
        /// </summary>
        private PullDownEdit m_PullDownCategory;
        /// <summary>
        /// Each editor field is non-null only while its editor is open. The Appear methods create
        /// an editor only when its field is null, and DestroyAllEditWindow checks the fields in a
        /// fixed order and nulls the one it closes.
        /// </summary>
        private PullDownEdit m_PullDownManufacturer;
        private PullDownEdit m_PullDownCode;
        private PullDownEdit m_PullDownMacroComponent;
        private PullDownEdit m_PullDownMacroCode;

        /// <summary>
        /// マクロ秒数編集
        /// </summary>
        private UpDownEdit m_UpDownEditMacroDuration;

        /// <summary>
        /// マクロの入力番号
        /// </summary>
        private ComboBox m_comboBoxIRMacroNo;

        /// <summary>
        /// マクロの名前
        /// </summary>
        private TextBox m_textBoxIRName;

        /// <summary>
        /// 各ListViewのポインタ
        /// </summary>
        private ListView m_listViewMacro;

        /// <summary>
        /// マクロのインターバルの秒数
        /// </summary>
        private ComboBox comboBoxIRInterval;

        /// <summary>
        /// マクロのポインタ
        /// </summary>
        private Point m_MousePos;

        /// <summary>
        /// マクロ入力番号
        /// </summary>
        private int m_iInputNumber;

        /// <summary>
        /// データアップデートフラグ
        /// </summary>
        private bool m_bPresetUpdateParam;
        /// <summary>
        /// AppearEditWindow sets both flags as soon as an editor opens; only the public setters
        /// clear them.
        /// </summary>
        private bool m_bMacroUpdateParam;

        /// <summary>
        /// IFポインタ
        /// </summary>
        private IPSTRDataIFLib.IPSTRSettings m_iStrDataIF;

        /// <summary>
        /// IRコード プリセット情報ポインタ
        /// </summary>
        private IR_CODE_PRESET_SETTINGS m_pIRPreset;

        /// <summary>
        /// IRコード マクロ情報ポインタ
        /// </summary>
        private IR_CODE_MACRO_SETTINGS m_pIRMacro;

        /// <summary>
        /// フォーカス取得フラグ
        /// </summary>
        private bool bInGotFocus;

        /// <summary>
        ///	IRコードデータの初期化処理
        /// </summary>
        /// <param name="IRCodeCtl">IRコード設定に必要な情報を格納した構造体</param>
        public void Init(strctIRCodeControl IRCodeCtl)
        {
            // インスタンスの受け取り
            m_iStrDataIF = IRCodeCtl.iStrDataIF;
            // Init stores references to the caller's controls, so later changes act directly on
            // the form's controls.
            m_listViewIRInput = IRCodeCtl.listViewIRInput;
            m_listViewIRCommon = IRCodeCtl.listViewIRCommon;
            m_listViewInpSouceList = IRCodeCtl.listViewInpSouceList;
            m_comboBoxIRMacroNo = IRCodeCtl.comboBoxIRMacroNo;
            m_textBoxIRName = IRCodeCtl.textBoxIRName;

            // マクロ名の変更時に実行する処理
            m_textBoxIRName.GotFocus += new EventHandler(m_textBoxIRName_GotFocus);
            // GotFocus loads the stored name and sets bInGotFocus. LostFocus stores the text only
            // while that flag is set, so each focus pair stores at most one edit.
            m_textBoxIRName.LostFocus += new EventHandler(m_textBoxIRName_LostFocus);

            // IRコードタブデータの受け取り
            m_listViewMacro = IRCodeCtl.listViewMacro;
            // The interval combo box arrives as the comboBoxIRMacroStep member of the control
            // structure.
            this.comboBoxIRInterval = IRCodeCtl.comboBoxIRMacroStep;

            //リストビューの部品の追加
            m_listViewIRInput.View = View.Details;
            // LabelEdit enables the list's label-edit events. AppearEditWindow takes
            // LabelEditEventArgs, so it has the signature of a handler for them.
            m_listViewIRInput.LabelEdit = true;

            // The columns are added in Param order, so each Param value also serves as the subitem
            // index.
            m_listViewIRInput.Columns.Add("Input Component", 140, HorizontalAlignment.Center);
            m_listViewIRInput.Columns.Add("Category", 120, HorizontalAlignment.Center);
            m_listViewIRInput.Columns.Add("Manufacturer", 189, HorizontalAlignment.Center);
            m_listViewIRInput.Columns.Add("Code", 95, HorizontalAlignment.Center);

            // IR初期化
            InitDefaultInputParam();

            // インプットコンポーネントの値の初期化
            int[] iInput = null ;
            // The number of input rows depends on the model: 17 with a Tuner input, 16 without.
            if (ModelInfo.IsInputTunerEnabled())
            {
                // Either way, the array length equals the number of input rows, and the rows are
                // created in the order of the assignments below.
                iInput = new int[m_iInputCount];
            }
            else
            {
                iInput = new int[m_iInputCount - 1];
            }

            // iCount walks the array: 17 writes fill it when a Tuner exists, 16 otherwise.
            int iCount = 0;
            iInput[iCount++] = (int)InpComponent.Video1;
            iInput[iCount++] = (int)InpComponent.Video2;
            iInput[iCount++] = (int)InpComponent.BD;
            iInput[iCount++] = (int)InpComponent.DVD;
            iInput[iCount++] = (int)InpComponent.SAT;
            iInput[iCount++] = (int)InpComponent.TV;
            iInput[iCount++] = (int)InpComponent.Tape;
            iInput[iCount++] = (int)InpComponent.MD;
            iInput[iCount++] = (int)InpComponent.SACD_CD;
            if (ModelInfo.IsInputTunerEnabled())
            {
                // Tuner sits between SA-CD/CD and Multi In. GetMacroNameFromInputSetting repeats
                // this order and the same Tuner condition, and the two must stay aligned.
                iInput[iCount++] = (int)InpComponent.Tuner;
            }
            iInput[iCount++] = (int)InpComponent.MultiIn;
            iInput[iCount++] = (int)InpComponent.HDMI1;
            iInput[iCount++] = (int)InpComponent.HDMI2;
            iInput[iCount++] = (int)InpComponent.HDMI3;
            iInput[iCount++] = (int)InpComponent.HDMI4;
            iInput[iCount++] = (int)InpComponent.HDMI5;
            iInput[iCount++] = (int)InpComponent.HDMI6;

            // Row i's Tag is set to iInput[i] in this loop. Every later method finds a row's data
            // slot through that Tag, not through the row position.
            for (int i = 0; i < iInput.Length; i++)
            {
                // Even rows get the tinted background.
                if (i % 2 == 0)
                {
                    // For example, without a Tuner, row 9 holds Multi In with Tag 10, so after
                    // SA-CD/CD the row index and the component number differ by one.
                    m_ItemInput[i] = new ListViewItem(new string[] { 
														"", 
														"",
														"",
                                                        "",
                        "" }, -1, Color.Empty, Color.FromArgb(217, 231, 247), null);
                }
                else
                {
                    // Odd rows keep the list's default colors, which gives alternating row
                    // shading.
                    m_ItemInput[i] = new ListViewItem(new string[] { 
														"", 
														"",
														"",
                                                        "",
                        ""});
                }

                // タグにコンポーネント番号で値を保持
                m_ItemInput[i].Tag = iInput[i];

                // ListViewにアイテムを登録
                m_listViewIRInput.Items.Add(m_ItemInput[i]);
            }

            // Common
            // リストビューの部品を追加
            m_listViewIRCommon.View = View.Details;
            // The common list is set up like the input list, with the same four columns in Param
            // order.
            m_listViewIRCommon.LabelEdit = true;
            m_listViewIRCommon.Columns.Add("Common Component", 140, HorizontalAlignment.Center);
            m_listViewIRCommon.Columns.Add("Category", 120, HorizontalAlignment.Center);
            m_listViewIRCommon.Columns.Add("Manufacturer", 189, HorizontalAlignment.Center);
            m_listViewIRCommon.Columns.Add("Code", 95, HorizontalAlignment.Center);

            // IR初期化
            InitDefaultComonParam();

            // "TV" is only a starting label. DisplayPresetCommonData replaces the first column
            // with a name built from the slot's stored category.
            m_ItemCommon[0] = new ListViewItem(new string[] { 
														"TV", 
														"",
														"",
                                                        "",
                "" }, -1, Color.Empty, Color.FromArgb(217, 231, 247), null);

            // MAX - 3 = 17, which is Common1. The next two rows are 18 and 19.
            m_ItemCommon[0].Tag = (int)InpComponent.MAX - m_iCommonCount;

            m_ItemCommon[1] = new ListViewItem(new string[] { 
														"Projector", 
														"",
														"",
                                                        "",
                        "" });

            // Tag 18 is the Common2 slot.
            m_ItemCommon[1].Tag = (int)InpComponent.MAX - m_iCommonCount + 1;


            m_ItemCommon[2] = new ListViewItem(new string[] { 
														"Light", 
														"",
														"",
                                                        "",
                        "" }, -1, Color.Empty, Color.FromArgb(217, 231, 247), null);

            // Tag 19 is the Common3 slot.
            m_ItemCommon[2].Tag = (int)InpComponent.MAX - m_iCommonCount + 2;

            for (int i = 0; i < m_iCommonCount; i++)
            {
                // ListViewにアイテムを登録
                m_listViewIRCommon.Items.Add(m_ItemCommon[i]);
            }
        }

        /// <summary>
        /// IRマクロ定義の画面を作る
        /// </summary>
        public void SetIRMacroSettingListViewItem()
        {
            //リストビューの部品の追加
            m_listViewMacro.View = View.Details;
            // Call this after Init and before DisplayMacroData is used: DisplayMacroData loops
            // over this list's items and indexes m_ItemMacro with the same row number.
            m_listViewMacro.LabelEdit = true;

            // The macro columns are Step, then the three ParamMacro values, which is where the "+
            // 1" used for macro subitems comes from.
            m_listViewMacro.Columns.Add("Step", 40, HorizontalAlignment.Center);
            m_listViewMacro.Columns.Add("Component", 120, HorizontalAlignment.Center);
            m_listViewMacro.Columns.Add("Code", 243, HorizontalAlignment.Center);
            m_listViewMacro.Columns.Add("Duration", 100, HorizontalAlignment.Center);

            // Step numbers are shown 1-based.
            for (int i = 0; i < m_iMacroStepCount; i++)
            {
                //１行ごとに色を変えます。
                if (i % 2 == 0)
                {
                    m_ItemMacro[i] = new ListViewItem(new string[] { 
														"" + (i + 1),
														"",
														"", "" 
                    }, -1, Color.Empty, Color.FromArgb(217, 231, 247), null);
                }
                else
                {
                    m_ItemMacro[i] = new ListViewItem(new string[] { 
														"" + (i + 1),
														"",
														"",""});
                }

                // There are exactly 20 step rows, the same as the step dimension of
                // m_stctMacroListData.
                m_listViewMacro.Items.Add(m_ItemMacro[i]);
            }

            //マクロ番号を記憶しているコンボボックスを01にして開始
            m_comboBoxIRMacroNo.SelectedIndex = 0;

            //マクロの時間の部品を記憶しているコンボボックスを01にして開始
            comboBoxIRInterval.SelectedIndex = m_dataMacroIRStep[0].GetData();

            // This fills all three lists from the arrays. At this point they hold Init's defaults
            // or whatever was last read from the interface.
            DisplayData();
        }

        /// <summary>
        /// テキストボックスのフォーカスからアウトした場合に実行
        /// </summary>
        /// <param name="sender">テキストボックスのポインタ</param>
        /// <param name="e">EventArgsのポインタ</param>
        void m_textBoxIRName_LostFocus(object sender, EventArgs e)
        {
            // The name is stored only if this edit began with a GotFocus on this box.
            if (this.bInGotFocus)
            {
                string strEntry;
                // index is 1-based for the fallback label: macro slot 0 shows "Macro 1".
                int index = m_iInputNumber + 1;

                //テキストボックスのデータを入力
                strEntry = ((TextBox)sender).Text;
                // Names are padded with spaces to at least 8 characters before they are stored.
                while (strEntry.Length < 8)
                {
                    // For example, "Vol" becomes "Vol" followed by five spaces, and a name of
                    // eight or more characters is left as is.
                    strEntry += " ";    // 半角スペース
                }
                // The padded text is stored even when it is blank. The check below changes only
                // what the box shows, so an empty name is kept as eight spaces, and
                // DisplayMacroData then shows the "Macro N" label for it.
                m_strMacroName[m_iInputNumber].SetData(strEntry);

                //空の場合は'Macro #'と登録
                if (strEntry.Trim().Length == 0)
                {
                    m_textBoxIRName.Text = "Macro " + index.ToString();                
                }

                // With the flag cleared, a second LostFocus without a new GotFocus stores nothing.
                this.bInGotFocus = false;
            }
        }

        /// <summary>
        /// テキストボックスのフォーカスが当たった時に自動で実行
        /// </summary>
        /// <param name="sender">テキストボックスのポインタ</param>
        /// <param name="e">EventArgsのポインタ</param>
        void m_textBoxIRName_GotFocus(object sender, EventArgs e)
        {
            //マクロの名前
            string strIrName = m_strMacroName[m_iInputNumber].GetstrData();
            // While editing, the box shows the stored name with its padding rather than the "Macro
            // N" label that DisplayMacroData shows for a blank name.
            m_textBoxIRName.Text = strIrName;
            this.bInGotFocus = true;
        }

        /// <summary>
        /// プリセットパラメータの更新フラグを変更
        /// </summary>
        /// <param name="bflag">bool値</param>
        public void PresetParamUpdated(bool bflag)
        {
            // The flag records that a preset editor was opened. Callers read it to decide whether
            // to save and reset it afterwards.
            this.m_bPresetUpdateParam = bflag;
        }

        /// <summary>
        /// プリセットパラメータの更新フラグを取得
        /// </summary>
        /// <returns>bool値</returns>
        public bool IsPresetParamUpdated()
        {
            return this.m_bPresetUpdateParam;
        }

        /// <summary>
        /// マクロパラメータの更新フラグを変更
        /// </summary>
        /// <param name="bflag">bool値</param>
        public void MacroParamUpdated(bool bflag)
        {
            // The macro counterpart of the preset flag, set by AppearEditWindow for any macro-list
            // edit.
            this.m_bMacroUpdateParam = bflag;
        }

        /// <summary>
        /// マクロパラメータの更新フラグを取得
        /// </summary>
        /// <returns>bool値</returns>
        public bool IsMacroParamUpdated()
        {
            return this.m_bMacroUpdateParam;
        }

        /// <summary>
        /// 表示
        /// </summary>
        public void DisplayData()
        {
            // マクロ関連の名前を更新
            GetMacroNameFromInputSetting();

            // The order matters here. GetMacroNameFromInputSetting reads the common rows' current
            // first-column text, which DisplayPresetCommonData then rewrites. DisplayMacroData
            // calls GetMacroNameFromInputSetting again, so the macro rows pick up the refreshed
            // common names.
            DisplayPresetInputData();
            DisplayPresetCommonData();
            DisplayMacroData();
        }

        /// <summary>
        /// プリセットのインプットボタンを表示
        /// </summary>
        public void DisplayPresetInputData()
        {
            int i;

            // The loop bound is the list's row count, so only rows that exist, each with an int
            // Tag, are read.
            for (i = 0; i < m_listViewIRInput.Items.Count; i++)
            {
                int iData;
                string strData;

                // The Tag is the component number that indexes m_stctPresetData. Unboxing it
                // assumes Init set every row's Tag to an int.
                iData = (int)m_ItemInput[i].Tag;

                // 項目の名称表示
                m_ItemInput[i].SubItems[(int)Param.InputComp].Text =
                    GetInputNameString((InpComponent)iData);

                // カテゴリの表示
                m_ItemInput[i].SubItems[(int)Param.Category].Text = 
                    this.m_stctPresetData[iData, (int)Param.Category].ToCategoryString();

                // The test compares the shown text, not the number. Category 255 gives "None",
                // while any number not in the table gives "" and still goes through the brand
                // lookup.
                if (m_ItemInput[i].SubItems[(int)Param.Category].Text == "None")
                {
                    m_ItemInput[i].SubItems[(int)Param.Manufact].Text = "None";
                    m_ItemInput[i].SubItems[(int)Param.Code].Text = "None";
                }
                else
                {
                    // ブランドの表示
                    this.m_IRCodeMgr.GetBrandName(m_stctPresetData[iData, 
                            (int)Param.Category].GetData(),
                            m_stctPresetData[iData, (int)Param.Manufact].GetData(), out strData);
                    // The brand name comes from the code database that GetMacroDataFromIF last
                    // chose for the region, looked up by category and brand index. The code is
                    // then shown padded to four digits, so 12 shows as "0012".
                    m_ItemInput[i].SubItems[(int)Param.Manufact].Text = strData;

                    // コードの表示
                    m_ItemInput[i].SubItems[(int)Param.Code].Text =
                        m_stctPresetData[iData, (int)Param.Code].GetData().ToString("0000");
                }
            }

            return;
        }

        /// <summary>
        /// プリセットのコモンボタンを表示
        /// </summary>
        public void DisplayPresetCommonData()
        {
            // The method works in two passes. The first counts how many common slots hold TV (0),
            // PROJECTOR (1) and LIGHT (9) and fills the category, brand and code cells. The second
            // writes each row's name column, adding a running number only for categories counted
            // twice or more.
            int[] iCommonCount = new int[m_iCommonCount];

            // 一旦カウント
            for (int i = 0; i < m_listViewIRCommon.Items.Count; i++)
            {
                int iData;
                int iCategory;
                string strData;

                iData = (int)m_ItemCommon[i].Tag;

                strData = this.m_stctPresetData[iData, (int)Param.Category].ToCategoryString();
                iCategory = this.m_stctPresetData[iData, (int)Param.Category].GetData();

                // Other categories are not counted, so their rows keep the plain category name in
                // the second pass.
                switch (iCategory)
                {
                case 0:
                    iCommonCount[0]++;
                    break;
                case 1:
                    iCommonCount[1]++;
                    break;
                case 9:
                    iCommonCount[2]++;
                    break;
                }

                // カテゴリの表示
                m_ItemCommon[i].SubItems[(int)Param.Category].Text = strData;

                // A "None" category blanks the brand and code cells, as in the input list.
                if (m_ItemCommon[i].SubItems[(int)Param.Category].Text == "None")
                {
                    m_ItemCommon[i].SubItems[(int)Param.Manufact].Text = "None";
                    m_ItemCommon[i].SubItems[(int)Param.Code].Text = "None";
                }
                else
                {
                    // ブランドの表示
                    this.m_IRCodeMgr.GetBrandName(m_stctPresetData[iData,
                            (int)Param.Category].GetData(),
                            m_stctPresetData[iData, (int)Param.Manufact].GetData(), out strData);
                    m_ItemCommon[i].SubItems[(int)Param.Manufact].Text = strData;

                    // コードの表示
                    m_ItemCommon[i].SubItems[(int)Param.Code].Text =
                        m_stctPresetData[iData, (int)Param.Code].GetData().ToString("0000");
                }
            }

            // カウントを2回使う
            int[] iTemp = new int[m_iCommonCount];

            // For example, slots with categories TV, TV and LIGHT give counts 2, 0 and 1, so the
            // names become "TV1", "TV2" and "LIGHT".
            for (int i = 0; i < m_listViewIRCommon.Items.Count; i++)
            {
                int iData;
                int iCategory;
                string strData;

                iData = (int)m_ItemCommon[i].Tag;

                iCategory = this.m_stctPresetData[iData, (int)Param.Category].GetData();
                strData = this.m_stctPresetData[iData, (int)Param.Category].ToCategoryString();

                switch (iCategory)
                {
                // Categories 0, 1 and 9 are TV, PROJECTOR and LIGHT. A number is added only when
                // two or more common slots share a category. For example, two TV slots show "TV1"
                // and "TV2", while a single TV slot stays "TV".
                case 0:
                    iTemp[0]++;
                    if (iCommonCount[0] >= 2)
                    {
                        strData += iTemp[0].ToString();
                    }
                    break;
                case 1:
                    iTemp[1]++;
                    if (iCommonCount[1] >= 2)
                    {
                        strData += iTemp[1].ToString();
                    }
                    break;
                case 9:
                    iTemp[2]++;
                    if (iCommonCount[2] >= 2)
                    {
                        strData += iTemp[2].ToString();
                    }
                    break;
                }
                
                // カテゴリの表示
                m_ItemCommon[i].SubItems[(int)Param.InputComp].Text = strData;
            }

            return;
        }

        /// <summary>
        /// マクロのボタンを表示
        /// </summary>
        public void DisplayMacroData()
        {
            // 重要：MacroインプットListView生成後に実行すること
            GetMacroNameFromInputSetting();

            int i;

            // Each row is one step of the macro that m_iInputNumber selects. m_ItemMacro must
            // already exist, which SetIRMacroSettingListViewItem ensures.
            for (i = 0; i < m_listViewMacro.Items.Count; i++)
            {
                int iData;
                int iVal;
                string strData;
                string[] strKeyType;

                // Rows follow the macro currently selected by m_iInputNumber.
                iData = m_stctMacroListData[m_iInputNumber, i, (int)ParamMacro.Component].GetData();

                // 0xFF is the None component. It is handled before naming, because naming it would
                // reach the default branch of GetInputNameString and give "".
                if (iData == 0xFF)
                {
                    m_ItemMacro[i].SubItems[(int)ParamMacro.Component + 1].Text = "None";
                }
                else
                {
                    // For common slots 17 to 19 the name comes from the last three entries of
                    // m_strMacroItemName, which were just rebuilt. Fixed inputs get their name
                    // from the input source list.
                    this.m_ItemMacro[i].SubItems[(int)ParamMacro.Component + 1].Text =
                        GetInputNameString((InpComponent)iData);
                }
                // A common slot is mapped to the slot matching its current category, so its key
                // list follows what the slot is set to (TV, projector or light) rather than its
                // position.
                iData = GetFixCategory(iData);

                iVal = m_stctMacroListData[m_iInputNumber, i, (int)ParamMacro.Code].GetData();

                // Code 0 means no key. The component test skips the key-list lookup for None,
                // since GetFixCategory passes 0xFF through unchanged.
                if (iVal == 0 || iData == 0xFF)
                {
                    strData = "None";
                }
                else
                {
                    m_IRCodeMgr.GetKeyStrings(iData, out strKeyType);
                    // Macro key codes are 1-based indexes into the key string list, and 0 means no
                    // key. So code 1 shows strKeyType[0].
                    strData = strKeyType[iVal - 1];
                }

                // For example, code 3 shows the third entry of the component's key list.
                this.m_ItemMacro[i].SubItems[(int)ParamMacro.Code + 1].Text = strData;

                // Durations are stored as steps and shown in milliseconds, so step 3 shows as 5 *
                // 0 + 3 * 50 + 150 = "300ms".
                this.m_ItemMacro[i].SubItems[(int)ParamMacro.Duration + 1].Text =
                    m_stctMacroListData[m_iInputNumber, i, (int)ParamMacro.Duration].ToDurationString();
            }

            // The stored interval step is used directly as the combo box index, so the two orders
            // must stay the same.
            this.comboBoxIRInterval.SelectedIndex = m_dataMacroIRStep[m_iInputNumber].GetData();

            string strEntry;
            int index = m_iInputNumber + 1;

            //マクロの名前を取得
            strEntry = m_strMacroName[m_iInputNumber].GetstrData();

            // A macro that has never been named has a null string until data is read from the
            // receiver, so null is checked before Trim.
            if (strEntry == null || strEntry.Trim().Length == 0)
            {
                //取得出来なかったらMacroを表示
                m_textBoxIRName.Text = "Macro " + index.ToString();
            }
            else
            {
                // The stored name is shown with its padding spaces.
                m_textBoxIRName.Text = strEntry;
            }

            return;
        }

        /// <summary>
        /// デフォルトのインプットのパラメータに初期化
        /// </summary>
        private void InitDefaultInputParam()
        {
            // These are placeholder defaults only; reading from the receiver overwrites them.
            m_stctPresetData[(int)InpComponent.Video1, (int)Param.Category].SetData(3);
            // SetData stores raw numbers here, with no lookup in the code database. Brand is an
            // index within the category and code is a plain code number.
            m_stctPresetData[(int)InpComponent.Video1, (int)Param.Manufact].SetData(1);
            m_stctPresetData[(int)InpComponent.Video1, (int)Param.Code].SetData(1);

            m_stctPresetData[(int)InpComponent.Video2, (int)Param.Category].SetData(3);
            m_stctPresetData[(int)InpComponent.Video2, (int)Param.Manufact].SetData(3);
            m_stctPresetData[(int)InpComponent.Video2, (int)Param.Code].SetData(2);

            m_stctPresetData[(int)InpComponent.BD, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.BD, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.BD, (int)Param.Code].SetData(3);

            m_stctPresetData[(int)InpComponent.DVD, (int)Param.Category].SetData(4);
            m_stctPresetData[(int)InpComponent.DVD, (int)Param.Manufact].SetData(4);
            m_stctPresetData[(int)InpComponent.DVD, (int)Param.Code].SetData(4);

            m_stctPresetData[(int)InpComponent.SAT, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.SAT, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.SAT, (int)Param.Code].SetData(5);

            m_stctPresetData[(int)InpComponent.TV, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.TV, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.TV, (int)Param.Code].SetData(6);

            m_stctPresetData[(int)InpComponent.Tape, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.Tape, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.Tape, (int)Param.Code].SetData(7);

            m_stctPresetData[(int)InpComponent.MD, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.MD, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.MD, (int)Param.Code].SetData(8);

            m_stctPresetData[(int)InpComponent.SACD_CD, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.SACD_CD, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.SACD_CD, (int)Param.Code].SetData(9);

            // The Tuner slot gets defaults even on models without a Tuner row. There it is never
            // shown, and SetPresetDataToIF does not send it.
            m_stctPresetData[(int)InpComponent.Tuner, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.Tuner, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.Tuner, (int)Param.Code].SetData(9);

            m_stctPresetData[(int)InpComponent.MultiIn, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.MultiIn, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.MultiIn, (int)Param.Code].SetData(10);

            m_stctPresetData[(int)InpComponent.HDMI1, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.HDMI1, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.HDMI1, (int)Param.Code].SetData(11);

            m_stctPresetData[(int)InpComponent.HDMI2, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.HDMI2, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.HDMI2, (int)Param.Code].SetData(12);

            m_stctPresetData[(int)InpComponent.HDMI3, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.HDMI3, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.HDMI3, (int)Param.Code].SetData(13);

            m_stctPresetData[(int)InpComponent.HDMI4, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.HDMI4, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.HDMI4, (int)Param.Code].SetData(14);

            m_stctPresetData[(int)InpComponent.HDMI5, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.HDMI5, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.HDMI5, (int)Param.Code].SetData(15);

            m_stctPresetData[(int)InpComponent.HDMI6, (int)Param.Category].SetData(0);
            m_stctPresetData[(int)InpComponent.HDMI6, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.HDMI6, (int)Param.Code].SetData(16);
        }

        /// <summary>
        /// デフォルトのコモンのパラメータに初期化
        /// </summary>
        private void InitDefaultComonParam()
        {
            // Common defaults use codes above 1000, set apart from the input defaults.
            m_stctPresetData[(int)InpComponent.Common1, (int)Param.Category].SetData(3);
            // The categories are numbers from the SetCategoryDlna table. GetPresetDataFromIF
            // overwrites all three common slots.
            m_stctPresetData[(int)InpComponent.Common1, (int)Param.Manufact].SetData(1);
            m_stctPresetData[(int)InpComponent.Common1, (int)Param.Code].SetData(1001);

            m_stctPresetData[(int)InpComponent.Common2, (int)Param.Category].SetData(2);
            m_stctPresetData[(int)InpComponent.Common2, (int)Param.Manufact].SetData(3);
            m_stctPresetData[(int)InpComponent.Common2, (int)Param.Code].SetData(1002);

            m_stctPresetData[(int)InpComponent.Common3, (int)Param.Category].SetData(1);
            m_stctPresetData[(int)InpComponent.Common3, (int)Param.Manufact].SetData(0);
            m_stctPresetData[(int)InpComponent.Common3, (int)Param.Code].SetData(1003);
        }

        /// <summary>
        /// IFカードからプリセットデータを取得
        /// </summary>
        /// <param name="iFromIPSTR">0:カレントプリセット、1:ファクトリプリセット</param>
        /// <returns>成功：true、失敗：false</returns>
        public bool GetPresetDataFromIF(int iFromIPSTR)
        {
            // On failure the stored data is left untouched and false is returned.
            try
            {
                // The fetched structure stays in m_pIRPreset, and SetPresetDataToIF uses it as the
                // base when writing.
                m_iStrDataIF.GetIRCodePresetSettings(out m_pIRPreset, iFromIPSTR);
            }
            catch
            {
                return false;
            }

            // Each interface entry maps to one slot: Video[0] and Video[1] to Video1 and Video2,
            // CD to SACD_CD, HDMI[0] to HDMI[5] to HDMI1 to HDMI6, and CCTV, Projector and Light
            // to Common1 to Common3. SetPresetDataToIF uses the same mapping.
            m_stctPresetData[(int)InpComponent.Video1, (int)Param.Category].SetData(m_pIRPreset.m_Video[0].m_nCategory);
            m_stctPresetData[(int)InpComponent.Video1, (int)Param.Manufact].SetData(m_pIRPreset.m_Video[0].m_nManufacturer);
            m_stctPresetData[(int)InpComponent.Video1, (int)Param.Code].SetData(m_pIRPreset.m_Video[0].m_nCode);

            m_stctPresetData[(int)InpComponent.Video2, (int)Param.Category].SetData(m_pIRPreset.m_Video[1].m_nCategory);
            m_stctPresetData[(int)InpComponent.Video2, (int)Param.Manufact].SetData(m_pIRPreset.m_Video[1].m_nManufacturer);
            m_stctPresetData[(int)InpComponent.Video2, (int)Param.Code].SetData(m_pIRPreset.m_Video[1].m_nCode);

            m_stctPresetData[(int)InpComponent.BD, (int)Param.Category].SetData(m_pIRPreset.m_BD.m_nCategory);
            m_stctPresetData[(int)InpComponent.BD, (int)Param.Manufact].SetData(m_pIRPreset.m_BD.m_nManufacturer);
            m_stctPresetData[(int)InpComponent.BD, (int)Param.Code].SetData(m_pIRPreset.m_BD.m_nCode);

            m_stctPresetData[(int)InpComponent.DVD, (int)Param.Category].SetData(m_pIRPreset.m_DVD.m_nCategory);
            m_stctPresetData[(int)InpComponent.DVD, (int)Param.Manufact].SetData(m_pIRPreset.m_DVD.m_nManufacturer);
            m_stctPresetData[(int)InpComponent.DVD, (int)Param.Code].SetData(m_pIRPreset.m_DVD.m_nCode);

            m_stctPresetData[(int)InpComponent.SAT, (int)Param.Category].SetData(m_pIRPreset.m_SAT.m_nCategory);
            m_stctPresetData[(int)InpComponent.SAT, (int)Param.Manufact].SetData(m_pIRPreset.m_SAT.m_nManufacturer);
            m_stctPresetData[(int)InpComponent.SAT, (int)Param.Code].SetData(m_pIRPreset.m_SAT.m_nCode);

            m_stctPresetData[(int)InpComponent.TV, (int)Param.Category].SetData(m_pIRPreset.m_TV.m_nCategory);
            m_stctPresetData[(int)InpComponent.TV, (int)Param.Manufact].SetData(m_pIRPreset.m_TV.m_nManufacturer);
            m_stctPresetData[(int)InpComponent.TV, (int)Param.Code].SetData(m_pIRPreset.m_TV.m_nCode);

            m_stctPresetData[(int)InpComponent.Tape, (int)Param.Category].SetData(m_pIRPreset.m_Tape.m_nCategory);
            m_stctPresetData[(int)InpComponent.Tape, (int)Param.Manufact].SetData(m_pIRPreset.m_Tape.m_nManufacturer);
            m_stctPresetData[(int)InpComponent.Tape, (int)Param.Code].SetData(m_pIRPreset.m_Tape.m_nCode);

            m_stctPresetData[(int)InpComponent.MD, (int)Param.Category].SetData(m_pIRPreset.m_MD.m_nCategory);
            m_stctPresetData[(int)InpComponent.MD, (int)Param.Manufact].SetData(m_pIRPreset.m_MD.m_nManufacturer);
            m_stctPresetData[(int)InpComponent.MD, (int)Param.Code].SetData(m_pIRPreset.m_MD.m_nCode);

            m_stctPresetData[(int)InpComponent.SACD_CD, (int)Param.Category].SetData(m_pIRPreset.m_CD.m_nCategory);
            m_stctPresetData[(int)InpComponent.SACD_CD, (int)Param.Manufact].SetData(m_pIRPreset.m_CD.m_nManufacturer);
            m_stctPresetData[(int)InpComponent.SACD_CD, (int)Param.Code].SetData(m_pIRPreset.m_CD.m_nCode);

            // On models without a Tuner input, the Tuner slot keeps its defaults.
            if (ModelInfo.IsInputTunerEnabled())
            {
                m_stctPresetData[(int)InpComponent.Tuner, (int)Param.Category].SetData(m_pIRPreset.m_Tuner.m_nCategory);
                m_stctPresetData[(int)InpComponent.Tuner, (int)Param.Manufact].SetData(m_pIRPreset.m_Tuner.m_nManufacturer);
                m_stctPresetData[(int)InpComponent.Tuner, (int)Param.Code].SetData(m_pIRPreset.m_Tuner.m_nCode);
            }

            m_stctPresetData[(int)InpComponent.MultiIn, (int)Param.Category].SetData(m_pIRPreset.m_MultiIn.m_nCategory);
            m_stctPresetData[(int)InpComponent.MultiIn, (int)Param.Manufact].SetData(m_pIRPreset.m_MultiIn.m_nManufacturer);
            m_stctPresetData[(int)InpComponent.MultiIn, (int)Param.Code].SetData(m_pIRPreset.m_MultiIn.m_nCode);

            m_stctPresetData[(int)InpComponent.HDMI1, (int)Param.Category].SetData(m_pIRPreset.m_HDMI[0].m_nCategory);
            m_stctPresetData[(int)InpComponent.HDMI1, (int)Param.Manufact].SetData(m_pIRPreset.m_HDMI[0].m_nManufacturer);
            m_stctPresetData[(int)InpComponent.HDMI1, (int)Param.Code].SetData(m_pIRPreset.m_HDMI[0].m_nCode);

            m_stctPresetData[(int)InpComponent.HDMI2, (int)Param.Category].SetData(m_pIRPreset.m_HDMI[1].m_nCategory);
            m_stctPresetData[(int)InpComponent.HDMI2, (int)Param.Manufact].SetData(m_pIRPreset.m_HDMI[1].m_nManufacturer);
            m_stctPresetData[(int)InpComponent.HDMI2, (int)Param.Code].SetData(m_pIRPreset.m_HDMI[1].m_nCode);

            m_stctPresetData[(int)InpComponent.HDMI3, (int)Param.Category].SetData(m_pIRPreset.m_HDMI[2].m_nCategory);
            m_stctPresetData[(int)InpComponent.HDMI3, (int)Param.Manufact].SetData(m_pIRPreset.m_HDMI[2].m_nManufacturer);
            m_stctPresetData[(int)InpComponent.HDMI3, (int)Param.Code].SetData(m_pIRPreset.m_HDMI[2].m_nCode);

            m_stctPresetData[(int)InpComponent.HDMI4, (int)Param.Category].SetData(m_pIRPreset.m_HDMI[3].m_nCategory);
            m_stctPresetData[(int)InpComponent.HDMI4, (int)Param.Manufact].SetData(m_pIRPreset.m_HDMI[3].m_nManufacturer);
            m_stctPresetData[(int)InpComponent.HDMI4, (int)Param.Code].SetData(m_pIRPreset.m_HDMI[3].m_nCode);

            m_stctPresetData[(int)InpComponent.HDMI5, (int)Param.Category].SetData(m_pIRPreset.m_HDMI[4].m_nCategory);
            m_stctPresetData[(int)InpComponent.HDMI5, (int)Param.Manufact].SetData(m_pIRPreset.m_HDMI[4].m_nManufacturer);
            m_stctPresetData[(int)InpComponent.HDMI5, (int)Param.Code].SetData(m_pIRPreset.m_HDMI[4].m_nCode);

            m_stctPresetData[(int)InpComponent.HDMI6, (int)Param.Category].SetData(m_pIRPreset.m_HDMI[5].m_nCategory);
            m_stctPresetData[(int)InpComponent.HDMI6, (int)Param.Manufact].SetData(m_pIRPreset.m_HDMI[5].m_nManufacturer);
            m_stctPresetData[(int)InpComponent.HDMI6, (int)Param.Code].SetData(m_pIRPreset.m_HDMI[5].m_nCode);

            m_stctPresetData[(int)InpComponent.Common1, (int)Param.Category].SetData(m_pIRPreset.m_CCTV.m_nCategory);
            m_stctPresetData[(int)InpComponent.Common1, (int)Param.Manufact].SetData(m_pIRPreset.m_CCTV.m_nManufacturer);
            m_stctPresetData[(int)InpComponent.Common1, (int)Param.Code].SetData(m_pIRPreset.m_CCTV.m_nCode);

            m_stctPresetData[(int)InpComponent.Common2, (int)Param.Category].SetData(m_pIRPreset.m_Projector.m_nCategory);
            m_stctPresetData[(int)InpComponent.Common2, (int)Param.Manufact].SetData(m_pIRPreset.m_Projector.m_nManufacturer);
            m_stctPresetData[(int)InpComponent.Common2, (int)Param.Code].SetData(m_pIRPreset.m_Projector.m_nCode);

            m_stctPresetData[(int)InpComponent.Common3, (int)Param.Category].SetData(m_pIRPreset.m_Light.m_nCategory);
            m_stctPresetData[(int)InpComponent.Common3, (int)Param.Manufact].SetData(m_pIRPreset.m_Light.m_nManufacturer);
            m_stctPresetData[(int)InpComponent.Common3, (int)Param.Code].SetData(m_pIRPreset.m_Light.m_nCode);

            // Only the arrays change; the lists are not redrawn, so DisplayData has to be called
            // afterwards to show the new values.
            return(true);
        }

        /// <summary>
        /// IFカードからマクロデータを取得
        /// </summary>
        /// <param name="iFromIPSTR">0:カレントプリセット、1:ファクトリプリセット</param>
        /// <returns>成功：true、失敗：false</returns>
        public bool GetMacroDataFromIF(int iFromIPSTR)
        {
            // On failure nothing is changed and false is returned.
            try
            {
                // The fetched macro structure is kept in m_pIRMacro, and SetMacroDataToIF writes
                // through the same structure.
                m_iStrDataIF.GetIRCodeMacroSettings(out m_pIRMacro, iFromIPSTR);
            }
            catch
            {
                return false;
            }

            // All 20 macro slots and their 20 steps are copied. These loops are outside the try,
            // so a structure with fewer entries throws to the caller.
            for (int i = 0; i < (int)InpComponent.MAX; i++)
            {
                // The interval is stored as the combo box index, and the name as the raw string.
                m_dataMacroIRStep[i].SetData(m_pIRMacro.m_Input[i].m_nInterval);
                m_strMacroName[i].SetData(m_pIRMacro.m_Input[i].m_strName);

                for (int j = 0; j < m_iMacroStepCount; j++)
                {
                    // The component is stored as read, with 0xFF meaning None.
                    m_stctMacroListData[i, j, (int)ParamMacro.Component].SetData(m_pIRMacro.m_Input[i].m_Step[j].m_nComponent);

                    // A code of 0xFF read from the receiver is stored as 0, because the display
                    // and editors treat code 0 as "None". The conversion is also written back into
                    // the cached m_pIRMacro, so a later save sends 0.
                    if (m_pIRMacro.m_Input[i].m_Step[j].m_nCode == 0xFF)
                    {
                        m_pIRMacro.m_Input[i].m_Step[j].m_nCode = 0x00;
                    }

                    m_stctMacroListData[i, j, (int)ParamMacro.Code].SetData(m_pIRMacro.m_Input[i].m_Step[j].m_nCode);

                    // The duration is already a step count and is stored without conversion;
                    // ToDurationString turns it into milliseconds for display.
                    m_stctMacroListData[i, j, (int)ParamMacro.Duration].SetData(m_pIRMacro.m_Input[i].m_Step[j].m_nDuration);
                }
            }

            int iDestination;
            // Any exception here leaves the current code database in place, and the macro load
            // still returns true.
            try
            {
                // If this call throws, the catch skips the switch and the current code database
                // stays in use.
                m_iStrDataIF.GetIPSTRDestination(out iDestination);

                // 仕向地によってIRコードDBに格納している名前を変更する
                switch ((enumModelDestination)ModelInfo.GetDestination())
                {
                // The region chooses the code database used for every later brand, code, category
                // and key lookup. A region not listed here keeps the current database, which
                // starts as the US one.
                case enumModelDestination.UC:
                    m_IRCodeMgr = new IRCode_US(); 
                    break;
                case enumModelDestination.EU:
                    m_IRCodeMgr = new IRCode_EU(); 
                    break;
                case enumModelDestination.JPN:
                    m_IRCodeMgr = new IRCode_JPN(); 
                    break;
                }
            }
            catch
            {
            }

            // By this point the macro arrays are loaded even if the region lookup failed; the
            // lists are not redrawn.
            return(true);
        }

        /// <summary>
        /// IFカードにプリセットデータを設定
        /// </summary>
        /// <param name="iToIPSTR">0:カレントプリセット、1:ファクトリプリセット</param>
        /// <returns>成功：true、失敗：false</returns>
        public bool SetPresetDataToIF(int iToIPSTR)
        {
            try
            {
                // If nothing was read earlier, the current structure is fetched first. Fields this
                // class does not set then keep the receiver's values instead of defaults.
                if (this.m_pIRPreset.m_Video == null)
                {
                    m_iStrDataIF.GetIRCodePresetSettings(out m_pIRPreset, iToIPSTR);
                }

                int iPPCode_ID;

                m_pIRPreset.m_Video[0].m_nCategory = m_stctPresetData[(int)InpComponent.Video1, (int)Param.Category].GetData();
                m_pIRPreset.m_Video[0].m_nManufacturer = m_stctPresetData[(int)InpComponent.Video1, (int)Param.Manufact].GetData();
                m_pIRPreset.m_Video[0].m_nCode = m_stctPresetData[(int)InpComponent.Video1, (int)Param.Code].GetData();

                // The code database turns each slot's category, brand and code into a preset code
                // ID, which is written into the same entry. The three raw values and the ID go out
                // together for every slot below.
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_Video[0].m_nCategory,
                m_pIRPreset.m_Video[0].m_nManufacturer,
                m_pIRPreset.m_Video[0].m_nCode, out iPPCode_ID);
                m_pIRPreset.m_Video[0].m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_Video[1].m_nCategory = m_stctPresetData[(int)InpComponent.Video2, (int)Param.Category].GetData();
                m_pIRPreset.m_Video[1].m_nManufacturer = m_stctPresetData[(int)InpComponent.Video2, (int)Param.Manufact].GetData();
                m_pIRPreset.m_Video[1].m_nCode = m_stctPresetData[(int)InpComponent.Video2, (int)Param.Code].GetData();

                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_Video[1].m_nCategory,
                m_pIRPreset.m_Video[1].m_nManufacturer,
                m_pIRPreset.m_Video[1].m_nCode, out iPPCode_ID);
                m_pIRPreset.m_Video[1].m_nPPCode_ID = iPPCode_ID;


                m_pIRPreset.m_BD.m_nCategory = m_stctPresetData[(int)InpComponent.BD, (int)Param.Category].GetData();
                m_pIRPreset.m_BD.m_nManufacturer = m_stctPresetData[(int)InpComponent.BD, (int)Param.Manufact].GetData();
                m_pIRPreset.m_BD.m_nCode = m_stctPresetData[(int)InpComponent.BD, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_BD.m_nCategory,
                    m_pIRPreset.m_BD.m_nManufacturer,
                    m_pIRPreset.m_BD.m_nCode, out iPPCode_ID);
                m_pIRPreset.m_BD.m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_DVD.m_nCategory = m_stctPresetData[(int)InpComponent.DVD, (int)Param.Category].GetData();
                m_pIRPreset.m_DVD.m_nManufacturer = m_stctPresetData[(int)InpComponent.DVD, (int)Param.Manufact].GetData();
                m_pIRPreset.m_DVD.m_nCode = m_stctPresetData[(int)InpComponent.DVD, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_DVD.m_nCategory,
                m_pIRPreset.m_DVD.m_nManufacturer,
                    m_pIRPreset.m_DVD.m_nCode, out iPPCode_ID);
                m_pIRPreset.m_DVD.m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_SAT.m_nCategory = m_stctPresetData[(int)InpComponent.SAT, (int)Param.Category].GetData();
                m_pIRPreset.m_SAT.m_nManufacturer = m_stctPresetData[(int)InpComponent.SAT, (int)Param.Manufact].GetData();
                m_pIRPreset.m_SAT.m_nCode = m_stctPresetData[(int)InpComponent.SAT, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_SAT.m_nCategory,
                                    m_pIRPreset.m_SAT.m_nManufacturer,
                                    m_pIRPreset.m_SAT.m_nCode, out iPPCode_ID);
                m_pIRPreset.m_SAT.m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_TV.m_nCategory = m_stctPresetData[(int)InpComponent.TV, (int)Param.Category].GetData();
                m_pIRPreset.m_TV.m_nManufacturer = m_stctPresetData[(int)InpComponent.TV, (int)Param.Manufact].GetData();
                m_pIRPreset.m_TV.m_nCode = m_stctPresetData[(int)InpComponent.TV, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_TV.m_nCategory,
                    m_pIRPreset.m_TV.m_nManufacturer,
                    m_pIRPreset.m_TV.m_nCode, out iPPCode_ID); 
                m_pIRPreset.m_TV.m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_Tape.m_nCategory = m_stctPresetData[(int)InpComponent.Tape, (int)Param.Category].GetData();
                m_pIRPreset.m_Tape.m_nManufacturer = m_stctPresetData[(int)InpComponent.Tape, (int)Param.Manufact].GetData();
                m_pIRPreset.m_Tape.m_nCode = m_stctPresetData[(int)InpComponent.Tape, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_Tape.m_nCategory,
                    m_pIRPreset.m_Tape.m_nManufacturer,
                    m_pIRPreset.m_Tape.m_nCode, out iPPCode_ID);
                m_pIRPreset.m_Tape.m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_MD.m_nCategory = m_stctPresetData[(int)InpComponent.MD, (int)Param.Category].GetData();
                m_pIRPreset.m_MD.m_nManufacturer = m_stctPresetData[(int)InpComponent.MD, (int)Param.Manufact].GetData();
                m_pIRPreset.m_MD.m_nCode = m_stctPresetData[(int)InpComponent.MD, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_MD.m_nCategory,
                    m_pIRPreset.m_MD.m_nManufacturer,
                    m_pIRPreset.m_MD.m_nCode, out iPPCode_ID);
                m_pIRPreset.m_MD.m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_CD.m_nCategory = m_stctPresetData[(int)InpComponent.SACD_CD, (int)Param.Category].GetData();
                m_pIRPreset.m_CD.m_nManufacturer = m_stctPresetData[(int)InpComponent.SACD_CD, (int)Param.Manufact].GetData();
                m_pIRPreset.m_CD.m_nCode = m_stctPresetData[(int)InpComponent.SACD_CD, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_CD.m_nCategory,
                    m_pIRPreset.m_CD.m_nManufacturer,
                    m_pIRPreset.m_CD.m_nCode, out iPPCode_ID);
                m_pIRPreset.m_CD.m_nPPCode_ID = iPPCode_ID;

                // The Tuner entry is written only on models with a Tuner input, matching the read
                // side.
                if (ModelInfo.IsInputTunerEnabled())
                {
                    m_pIRPreset.m_Tuner.m_nCategory = m_stctPresetData[(int)InpComponent.Tuner, (int)Param.Category].GetData();
                    m_pIRPreset.m_Tuner.m_nManufacturer = m_stctPresetData[(int)InpComponent.Tuner, (int)Param.Manufact].GetData();
                    m_pIRPreset.m_Tuner.m_nCode = m_stctPresetData[(int)InpComponent.Tuner, (int)Param.Code].GetData();
                    this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_Tuner.m_nCategory,
                        m_pIRPreset.m_Tuner.m_nManufacturer,
                        m_pIRPreset.m_Tuner.m_nCode, out iPPCode_ID);
                    m_pIRPreset.m_Tuner.m_nPPCode_ID = iPPCode_ID;
                }

                m_pIRPreset.m_MultiIn.m_nCategory = m_stctPresetData[(int)InpComponent.MultiIn, (int)Param.Category].GetData();
                m_pIRPreset.m_MultiIn.m_nManufacturer = m_stctPresetData[(int)InpComponent.MultiIn, (int)Param.Manufact].GetData();
                m_pIRPreset.m_MultiIn.m_nCode = m_stctPresetData[(int)InpComponent.MultiIn, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_MultiIn.m_nCategory,
                    m_pIRPreset.m_MultiIn.m_nManufacturer,
                    m_pIRPreset.m_MultiIn.m_nCode, out iPPCode_ID);
                m_pIRPreset.m_MultiIn.m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_HDMI[0].m_nCategory = m_stctPresetData[(int)InpComponent.HDMI1, (int)Param.Category].GetData();
                m_pIRPreset.m_HDMI[0].m_nManufacturer = m_stctPresetData[(int)InpComponent.HDMI1, (int)Param.Manufact].GetData();
                m_pIRPreset.m_HDMI[0].m_nCode = m_stctPresetData[(int)InpComponent.HDMI1, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_HDMI[0].m_nCategory,
                    m_pIRPreset.m_HDMI[0].m_nManufacturer,
                    m_pIRPreset.m_HDMI[0].m_nCode, out iPPCode_ID);
                m_pIRPreset.m_HDMI[0].m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_HDMI[1].m_nCategory = m_stctPresetData[(int)InpComponent.HDMI2, (int)Param.Category].GetData();
                m_pIRPreset.m_HDMI[1].m_nManufacturer = m_stctPresetData[(int)InpComponent.HDMI2, (int)Param.Manufact].GetData();
                m_pIRPreset.m_HDMI[1].m_nCode = m_stctPresetData[(int)InpComponent.HDMI2, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_HDMI[1].m_nCategory,
                    m_pIRPreset.m_HDMI[1].m_nManufacturer,
                    m_pIRPreset.m_HDMI[1].m_nCode, out iPPCode_ID); 
                m_pIRPreset.m_HDMI[1].m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_HDMI[2].m_nCategory = m_stctPresetData[(int)InpComponent.HDMI3, (int)Param.Category].GetData();
                m_pIRPreset.m_HDMI[2].m_nManufacturer = m_stctPresetData[(int)InpComponent.HDMI3, (int)Param.Manufact].GetData();
                m_pIRPreset.m_HDMI[2].m_nCode = m_stctPresetData[(int)InpComponent.HDMI3, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_HDMI[2].m_nCategory,
                    m_pIRPreset.m_HDMI[2].m_nManufacturer,
                    m_pIRPreset.m_HDMI[2].m_nCode, out iPPCode_ID);
                m_pIRPreset.m_HDMI[2].m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_HDMI[3].m_nCategory = m_stctPresetData[(int)InpComponent.HDMI4, (int)Param.Category].GetData();
                m_pIRPreset.m_HDMI[3].m_nManufacturer = m_stctPresetData[(int)InpComponent.HDMI4, (int)Param.Manufact].GetData();
                m_pIRPreset.m_HDMI[3].m_nCode = m_stctPresetData[(int)InpComponent.HDMI4, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_HDMI[3].m_nCategory,
                    m_pIRPreset.m_HDMI[3].m_nManufacturer,
                    m_pIRPreset.m_HDMI[3].m_nCode, out iPPCode_ID); 
                m_pIRPreset.m_HDMI[3].m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_HDMI[4].m_nCategory = m_stctPresetData[(int)InpComponent.HDMI5, (int)Param.Category].GetData();
                m_pIRPreset.m_HDMI[4].m_nManufacturer = m_stctPresetData[(int)InpComponent.HDMI5, (int)Param.Manufact].GetData();
                m_pIRPreset.m_HDMI[4].m_nCode = m_stctPresetData[(int)InpComponent.HDMI5, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_HDMI[4].m_nCategory,
                    m_pIRPreset.m_HDMI[4].m_nManufacturer,
                    m_pIRPreset.m_HDMI[4].m_nCode, out iPPCode_ID); 
                m_pIRPreset.m_HDMI[4].m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_HDMI[5].m_nCategory = m_stctPresetData[(int)InpComponent.HDMI6, (int)Param.Category].GetData();
                m_pIRPreset.m_HDMI[5].m_nManufacturer = m_stctPresetData[(int)InpComponent.HDMI6, (int)Param.Manufact].GetData();
                m_pIRPreset.m_HDMI[5].m_nCode = m_stctPresetData[(int)InpComponent.HDMI6, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_HDMI[5].m_nCategory,
                    m_pIRPreset.m_HDMI[5].m_nManufacturer,
                    m_pIRPreset.m_HDMI[5].m_nCode, out iPPCode_ID);
                m_pIRPreset.m_HDMI[5].m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_CCTV.m_nCategory = m_stctPresetData[(int)InpComponent.Common1, (int)Param.Category].GetData();
                m_pIRPreset.m_CCTV.m_nManufacturer = m_stctPresetData[(int)InpComponent.Common1, (int)Param.Manufact].GetData();
                m_pIRPreset.m_CCTV.m_nCode = m_stctPresetData[(int)InpComponent.Common1, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_CCTV.m_nCategory,
                    m_pIRPreset.m_CCTV.m_nManufacturer,
                    m_pIRPreset.m_CCTV.m_nCode, out iPPCode_ID);
                m_pIRPreset.m_CCTV.m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_Projector.m_nCategory = m_stctPresetData[(int)InpComponent.Common2, (int)Param.Category].GetData();
                m_pIRPreset.m_Projector.m_nManufacturer = m_stctPresetData[(int)InpComponent.Common2, (int)Param.Manufact].GetData();
                m_pIRPreset.m_Projector.m_nCode = m_stctPresetData[(int)InpComponent.Common2, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_Projector.m_nCategory,
                    m_pIRPreset.m_Projector.m_nManufacturer,
                    m_pIRPreset.m_Projector.m_nCode, out iPPCode_ID);
                m_pIRPreset.m_Projector.m_nPPCode_ID = iPPCode_ID;

                m_pIRPreset.m_Light.m_nCategory = m_stctPresetData[(int)InpComponent.Common3, (int)Param.Category].GetData();
                m_pIRPreset.m_Light.m_nManufacturer = m_stctPresetData[(int)InpComponent.Common3, (int)Param.Manufact].GetData();
                m_pIRPreset.m_Light.m_nCode = m_stctPresetData[(int)InpComponent.Common3, (int)Param.Code].GetData();
                this.m_IRCodeMgr.GetPPCodeID(m_pIRPreset.m_Light.m_nCategory,
                    m_pIRPreset.m_Light.m_nManufacturer,
                    m_pIRPreset.m_Light.m_nCode, out iPPCode_ID); 
                m_pIRPreset.m_Light.m_nPPCode_ID = iPPCode_ID;

                // A failing put throws into the catch below and is reported as false.
                m_iStrDataIF.PutIRCodePresetSettings(ref m_pIRPreset, iToIPSTR);
            }
            catch
            {
                // Any exception from the code database or the interface gives false. m_pIRPreset
                // can then hold a mix of new and old values, since the entries are updated one by
                // one before the put.
                return(false);
            }

            return(true);
        }

        /// <summary>
        /// IFカードにマクロデータを設定
        /// </summary>
        /// <param name="iToIPSTR">0:カレントプリセット、1:ファクトリプリセット</param>
        /// <returns>成功：true、失敗：false</returns>
        public bool SetMacroDataToIF(int iToIPSTR)
        {
            try
            {
                // The same rule applies here: read first so unset fields are preserved.
                if (this.m_pIRMacro.m_Input == null)
                {
                    m_iStrDataIF.GetIRCodeMacroSettings(out m_pIRMacro, iToIPSTR);
                }

                for (int i = 0; i < (int)InpComponent.MAX; i++)
                {
                    // Names go out as stored, including the padding that the text box handler
                    // added.
                    m_pIRMacro.m_Input[i].m_strName = m_strMacroName[i].GetstrData();

                    // The interval goes out as the combo box index stored by SetIRStepDlna.
                    m_pIRMacro.m_Input[i].m_nInterval = m_dataMacroIRStep[i].GetData();

                    for (int j = 0; j < m_iMacroStepCount; j++)
                    {
                        // A None component goes out as 0xFF, the value it is stored with.
                        m_pIRMacro.m_Input[i].m_Step[j].m_nComponent = m_stctMacroListData[i, j, (int)ParamMacro.Component].GetData();

                        m_pIRMacro.m_Input[i].m_Step[j].m_nCode = m_stctMacroListData[i, j, (int)ParamMacro.Code].GetData();

                        // This keeps the same rule on the way out: a stored 0xFF is never sent,
                        // and 0 is sent in its place.
                        if(m_pIRMacro.m_Input[i].m_Step[j].m_nCode == 0xFF)
                        {
                            m_pIRMacro.m_Input[i].m_Step[j].m_nCode = 0x00;
                        }

                        // Durations go out as step counts, the same form in which
                        // GetMacroDataFromIF read them.
                        m_pIRMacro.m_Input[i].m_Step[j].m_nDuration = m_stctMacroListData[i, j, (int)ParamMacro.Duration].GetData();
                    }
                }
                // All 20 macros are written in this single call. An exception here, or in the
                // loops, makes the method return false.
                m_iStrDataIF.PutIRCodeMacroSettings(ref m_pIRMacro, iToIPSTR);
            }
            catch
            {
                return(false);
            }

            return(true);
        }

        /// <summary>
        /// インプットクリの値からインプット名に直す
        /// </summary>
        /// <param name="val">debug</param>
        /// <returns>インプット名を返す</returns>
        private string GetInputNameString(InpComponent val)
        {
            // For fixed inputs, strName is the key searched for in the input source list, not the
            // value returned. Each case either sets it and breaks out to the search, or returns at
            // once.
            string strName = "";

            switch (val)
            {
            case InpComponent.Video1:
                strName = "Video 1";
                break;
            case InpComponent.Video2:
                strName = "Video 2";
                break;
            case InpComponent.BD:
                strName = "BD";
                break;
            case InpComponent.DVD:
                strName = "DVD";
                break;
            case InpComponent.SAT:
                strName = "SAT";
                break;
            case InpComponent.TV:
                strName = "TV";
                break;
            case InpComponent.Tape:
                strName = "Tape";
                break;
            case InpComponent.MD:
                strName = "MD";
                break;
            case InpComponent.SACD_CD:
                // This text must equal the trimmed first column of the source list's row for that
                // input, or the input gets an empty name.
                strName = "SA-CD/CD";
                break;
            case InpComponent.Tuner:
                strName = "Tuner";
                break;
            case InpComponent.MultiIn:
                strName = "Multi In";
                break;
            case InpComponent.HDMI1:
                strName = "HDMI 1";
                break;
            case InpComponent.HDMI2:
                strName = "HDMI 2";
                break;
            case InpComponent.HDMI3:
                strName = "HDMI 3";
                break;
            case InpComponent.HDMI4:
                strName = "HDMI 4";
                break;
            case InpComponent.HDMI5:
                strName = "HDMI 5";
                break;
            case InpComponent.HDMI6:
                strName = "HDMI 6";
                break;
            case InpComponent.Common1:
                // Common names come from the last three entries of m_strMacroItemName.
                // GetMacroNameFromInputSetting fills those entries last, and it builds them
                // without calling back here.
                return m_strMacroItemName[m_strMacroItemName.Length - 3];
            case InpComponent.Common2:
                return m_strMacroItemName[m_strMacroItemName.Length - 2];
            case InpComponent.Common3:
                return m_strMacroItemName[m_strMacroItemName.Length - 1];
            default:
                // Numbers outside the enum, including 0xFF for None, give an empty name.
                return "";
            }

            // インプットソースから対象項目を抜き出す
            for (int i = 0; i < m_listViewInpSouceList.Items.Count; i++)
            {
                // Inputs are matched by their fixed name in the first column. The second-index
                // column holds the name shown. An input that is not listed gives an empty name.
                if (m_listViewInpSouceList.Items[i].SubItems[0].Text.Trim() == strName)
                {
                    // For example, if the row whose first column reads "HDMI 1" has "Game" in its
                    // third column, HDMI1 is shown as "Game".
                    return m_listViewInpSouceList.Items[i].SubItems[2].Text.Trim();
                }
            }

            return "";
        }

        /// <summary>
        /// マクロインプットNo.セットする
        /// </summary>
        public void GetMacroNameFromInputSetting()
        {
            int iCount = 0;
            // The arrays are sized from the list contents, so entries must be added in exactly the
            // rows' order and number. Tuner is skipped the same way here.
            int iCnt = m_listViewIRInput.Items.Count + m_listViewIRCommon.Items.Count;
            // For example, 17 input rows plus 3 common rows give 20 entries with a Tuner; without
            // one there are 19, the size the arrays start with.
            m_strMacroItemName = new string[iCnt];
            m_arrMacroItemValue = new int[iCnt];

            // The fixed inputs come first, in row order, each paired with its component number.
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.Video1);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.Video1;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.Video2);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.Video2;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.BD);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.BD;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.DVD);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.DVD;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.SAT);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.SAT;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.TV);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.TV;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.Tape);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.Tape;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.MD);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.MD;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.SACD_CD);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.SACD_CD;
            if (ModelInfo.IsInputTunerEnabled())
            {
                m_strMacroItemName[iCount] = GetInputNameString(InpComponent.Tuner);
                m_arrMacroItemValue[iCount++] = (int)InpComponent.Tuner;
            }

            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.MultiIn);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.MultiIn;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.HDMI1);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.HDMI1;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.HDMI2);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.HDMI2;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.HDMI3);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.HDMI3;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.HDMI4);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.HDMI4;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.HDMI5);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.HDMI5;
            m_strMacroItemName[iCount] = GetInputNameString(InpComponent.HDMI6);
            m_arrMacroItemValue[iCount++] = (int)InpComponent.HDMI6;

            // Common names come from the common rows' first column as last written by
            // DisplayPresetCommonData, such as "TV1", "PROJECTOR" or "LIGHT".
            string strTemp = m_ItemCommon[0].SubItems[(int)Param.InputComp].Text;
            // Substring(0, 2) needs at least two characters; every category name used here has
            // that many. A common slot named after TV gets a "(common)" suffix so it reads apart
            // from the TV input in the macro list.
            m_strMacroItemName[iCount] = strTemp.Substring(0,2) == "TV" ? strTemp + "(common)" : strTemp;
            // For example, "TV2" starts with "TV" and becomes "TV2(common)", while "PROJECTOR"
            // stays as is. The value is always the slot's own number.
            m_arrMacroItemValue[iCount++] = (int)InpComponent.MAX - m_iCommonCount;

            strTemp = m_ItemCommon[1].SubItems[(int)Param.InputComp].Text;
            m_strMacroItemName[iCount] = strTemp.Substring(0, 2) == "TV" ? strTemp + "(common)" : strTemp;
            m_arrMacroItemValue[iCount++] = (int)InpComponent.MAX - m_iCommonCount + 1;

            strTemp = m_ItemCommon[2].SubItems[(int)Param.InputComp].Text;
            m_strMacroItemName[iCount] = strTemp.Substring(0, 2) == "TV" ? strTemp + "(common)" : strTemp;
            m_arrMacroItemValue[iCount++] = (int)InpComponent.MAX - m_iCommonCount + 2;

            // Names are trimmed so they match the pulldown text compared elsewhere.
            for (int i = 0; i < m_strMacroItemName.Length; i++)
            {
                m_strMacroItemName[i] = m_strMacroItemName[i].Trim();
            }
        }

        /// <summary>
        /// ポインタのポジションをセットする
        /// </summary>
        /// <param name="sender">debug</param>
        /// <param name="e">debug</param>
        public void SetMousePoint(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // AppearEditWindow hit-tests with this point, so a mouse event on the list must update
            // it before each label-edit event.
            m_MousePos.X = e.X;
            m_MousePos.Y = e.Y;
        }
        
        /// <summary>
        /// テーブルのインデックスを保持する
        /// </summary>
        /// <param name="iRow">行のデータ</param>
        /// <param name="iColum">列のデータ</param>
        private void SetTableIndexPositionData(int iRow, int iColum)
        {
            // Colum receives a Param or ParamMacro value, which is the data index rather than the
            // visible column.
            m_TablePosition.Row = iRow;
            m_TablePosition.Colum = iColum;
        }

        /// <summary>
        /// IRコード設定のタブから選択された値と該当の座標を比較しとの編集ウィンドウを考える
        /// </summary>
        /// <param name="sender">イベントの発動もと</param>
        /// <param name="e">EventArgs</param>
        public void AppearEditWindow(object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            // The sender is the list whose label edit began. It is saved in m_listView for the
            // editors and for DestroyAllEditWindow.
            m_listView = (ListView)sender;
            // The row and cell are found from the saved mouse point, not from the event arguments.
            ListViewItem LVI = m_listView.GetItemAt(m_MousePos.X, m_MousePos.Y);

            if (LVI == null)
            {
                return;
            }
            ListViewItem.ListViewSubItem LVSBI = LVI.GetSubItemAt(m_MousePos.X, m_MousePos.Y);

            if (LVSBI == null)
            {
                return;
            }

            // Each call to DestroyAllEditWindow(true) commits and closes at most one open editor,
            // because every branch there returns. Calling it on each pass commits any editor still
            // open before a new one is placed.
            for (int i = 0; i < m_listView.Items.Count; i++)
            {
                DestroyAllEditWindow(true);

                // The first column, the component name, is never editable, in any row.
                if (LVSBI.Equals(LVI.SubItems[0]))
                {
                    return;
                }

                // The row and cell are saved before an editor opens, because DestroyAllEditWindow
                // reads the row's Tag to find the data slot and writes the result into the saved
                // cell.
                this.m_LVITM = LVI;
                this.m_LVSBITM = LVSBI;

                // Opening any editor on these lists marks the data as changed, even if the edit is
                // later cancelled.
                if (m_listView == m_listViewIRInput || m_listView == m_listViewIRCommon)
                {
                    // アップデートフラグ変更
                    PresetParamUpdated(true);

                    // Row i is the row whose subitem was clicked; the loop finds it by comparing
                    // subitem references.
                    if (LVSBI.Equals(m_listView.Items[i].SubItems[(int)Param.Category]))
                    {
                        // The row index is saved as the position, but preset edits write to the
                        // slot named by the row's Tag.
                        SetTableIndexPositionData(i, (int)Param.Category);
                        if (m_listView == m_listViewIRCommon)
                        {
                            // Common rows get the three-entry category list; input rows get the
                            // full category list from the code database.
                            AppearCommonCategoryEdit();
                        }
                        else
                        {
                            AppearCategoryEdit();
                        }
                        return;
                    }
                    else if (LVSBI.Equals(m_listView.Items[i].SubItems[(int)Param.Manufact])
                        && m_listView.Items[i].SubItems[(int)Param.Category].Text != "None")
                    {
                        // The brand and code cells open no editor while the row's category shows
                        // "None".
                        SetTableIndexPositionData(i, (int)Param.Manufact);
                        AppearManufacturerEdit();
                        return;
                    }
                    else if (LVSBI.Equals(m_listView.Items[i].SubItems[(int)Param.Code])
                        && m_listView.Items[i].SubItems[(int)Param.Category].Text != "None")
                    {
                        SetTableIndexPositionData(i, (int)Param.Code);
                        AppearCodeEdit();
                        return;
                    }
                }
                else
                {
                    // アップデートフラグ変更
                    MacroParamUpdated(true);

                    // No None check is made here for macros. The code and duration editors refuse
                    // a step whose component is None, and the component editor is always allowed.
                    if (LVSBI.Equals(m_listView.Items[i].SubItems[(int)ParamMacro.Component + 1]))
                    {
                        SetTableIndexPositionData(i, (int)ParamMacro.Component);
                        AppearMacroComponentEdit();
                        return;
                    }
                    else if (LVSBI.Equals(m_listView.Items[i].SubItems[(int)ParamMacro.Code + 1]))
                    {
                        SetTableIndexPositionData(i, (int)ParamMacro.Code);
                        AppearMacroCodeEdit();
                        return;
                    }
                    else if (LVSBI.Equals(m_listView.Items[i].SubItems[(int)ParamMacro.Duration + 1]))
                    {
                        SetTableIndexPositionData(i, (int)ParamMacro.Duration);
                        AppearMacroDurationEdit();
                        return;
                    }
                }
            }

            // This is reached when the clicked cell opens no editor, such as a brand cell under a
            // "None" category. Any earlier editor has already been committed by then.
            return;
        }

        /// <summary>
        /// プルダウン編集 コモンのカテゴリ選択
        /// </summary>
        private void AppearCommonCategoryEdit()
        {
            // Common slots can only be TV, PROJECTOR or LIGHT.
            if (m_PullDownCategory == null)
            {
                // These three strings map to categories 0, 1 and 9 in SetCategoryDlna.
                string[] strData = new string[] { "TV", "PROJECTOR", "LIGHT" };

                // The pulldown is placed over the saved cell. Choiced commits the choice and
                // LostFocus discards it, both through DestroyAllEditWindow.
                this.m_PullDownCategory = new PullDownEdit(m_listView, m_LVSBITM, strData);
                this.m_PullDownCategory.Choiced += new EventHandler(m_PullDown_Choiced);
                this.m_PullDownCategory.LostFocus += new EventHandler(m_PullDown_LostFocus);
            }

            return;
        }

        /// <summary>
        /// プルダウン編集 カテゴリ選択
        /// </summary>
        private void AppearCategoryEdit()
        {
            if (m_PullDownCategory == null)
            {
                string[] strData;

                // The full category list comes from the current region's database. Its strings
                // have to be ones SetCategoryDlna knows, or the committed category falls back to
                // TV.
                m_IRCodeMgr.GetCategoryNames(out strData);

                m_PullDownCategory = new PullDownEdit(m_listView, m_LVSBITM, strData);
                m_PullDownCategory.Choiced += new EventHandler(m_PullDown_Choiced);
                m_PullDownCategory.LostFocus += new EventHandler(m_PullDown_LostFocus);
            }

            return;
        }

        /// <summary>
        /// プルダウン編集 カテゴリ選択
        /// </summary>
        /// <param name="sender">debug</param>
        /// <param name="e">debug</param>
        void m_PullDown_LostFocus(object sender, EventArgs e)
        {
            // Losing focus closes the list without storing the value.
            DestroyAllEditWindow(false);
        }

        /// <summary>
        /// プルダウン編集 カテゴリ選択 選択されたのを反映
        /// </summary>
        /// <param name="sender">debug</param>
        /// <param name="e">debug</param>
        void m_PullDown_Choiced(object sender, EventArgs e)
        {
            // Choosing an entry stores it and closes the editor.
            DestroyAllEditWindow(true);
        }

        /// <summary>
        /// プルダウン編集 メーカー選択
        /// </summary>
        private void AppearManufacturerEdit()
        {
            if (m_PullDownManufacturer == null)
            {
                // The brand list depends on the row's category, read from the selected row.
                // Without a selection no editor opens.
                if (this.m_listView.SelectedItems.Count < 1)
                {
                    return;
                }

                // The category is read from the first selected row.
                ListViewItem item = this.m_listView.SelectedItems[0];

                string[] strBrandName;
                // Brands are looked up by the category text shown in the row, such as "TV".
                this.m_IRCodeMgr.GetBrandNames(item.SubItems[(int)Param.Category].Text, out strBrandName);

                m_PullDownManufacturer = new PullDownEdit(m_listView, m_LVSBITM, strBrandName);
                m_PullDownManufacturer.Choiced += new EventHandler(m_PullDown_Choiced);
                m_PullDownManufacturer.LostFocus += new EventHandler(m_PullDown_LostFocus);
            }

            return;
        }

        /// <summary>
        /// プルダウン編集 コード選択
        /// </summary>
        private void AppearCodeEdit()
        {
            if (m_PullDownCode == null)
            {
                if (this.m_listView.SelectedItems.Count < 1)
                {
                    return;
                }

                ListViewItem item = this.m_listView.SelectedItems[0];

                string[] strPPCode;
                // Codes are listed by the category and brand texts in the row, so both cells must
                // hold names that the database knows.
                this.m_IRCodeMgr.GetPPCodeLists(item.SubItems[(int)Param.Category].Text,
                item.SubItems[(int)Param.Manufact].Text, out strPPCode);

                // A category and brand pair with no code list opens no editor.
                if (strPPCode == null)
                {
                    return;
                }

                m_PullDownCode = new PullDownEdit(m_listView, m_LVSBITM, strPPCode);
                m_PullDownCode.Choiced += new EventHandler(m_PullDown_Choiced);
                m_PullDownCode.LostFocus += new EventHandler(m_PullDown_LostFocus);
            }

            return;
        }

        /// <summary>
        /// プルダウン編集 マクロのコンポーネント選択
        /// </summary>
        private void AppearMacroComponentEdit()
        {
            if (m_PullDownMacroComponent == null)
            {
                string[] strCodeName;

                // None用に項目数を1つ増やす
                strCodeName = new string[m_strMacroItemName.Length + 1];

                // "None" is appended last, so its pulldown index equals m_strMacroItemName.Length.
                // DestroyAllEditWindow catches it by its text before indexing m_arrMacroItemValue.
                strCodeName[m_strMacroItemName.Length] = "None";

                for (int i = 0; i < m_strMacroItemName.Length; i++)
                {
                    strCodeName[i] = m_strMacroItemName[i];
                }

                // For example, with 20 names the pulldown has 21 entries, and index 20 is "None".
                m_PullDownMacroComponent = new PullDownEdit(m_listView, m_LVSBITM, strCodeName);
                m_PullDownMacroComponent.Choiced += new EventHandler(m_PullDown_Choiced);
                m_PullDownMacroComponent.LostFocus += new EventHandler(m_PullDown_LostFocus);
            }

            return;
        }

        /// <summary>
        /// コモンやプロジェクターに対応
        /// </summary>
        /// <param name="nComponent">debug</param>
        /// <returns>debug</returns>
        private int GetFixCategory(int nComponent)
        {
            // Only slots 17 to 19 (Common1 to Common3) are remapped. Input components, and 0xFF
            // for None, pass through unchanged.
            if (nComponent >= (int)InpComponent.MAX - m_iCommonCount && 
                nComponent <= (int)InpComponent.MAX - m_iCommonCount + 2)
            {
                // The category is read from the slot's preset data, so changing a common slot's
                // category also changes which key list its macro steps use.
                int iCategory = 0;
                iCategory = m_stctPresetData[nComponent, (int)Param.Category].GetData();

                // Two common slots with the same category both resolve to the first slot of that
                // category.
                switch (iCategory)
                {
                // For example, if Common3 is set to TV (0), it maps to slot 17 and takes the key
                // list for slot 17.
                case 0:
                    nComponent = (int)InpComponent.MAX - m_iCommonCount;
                    break;
                case 1:
                    nComponent = (int)InpComponent.MAX - m_iCommonCount + 1;
                    break;
                case 9:
                    nComponent = (int)InpComponent.MAX - m_iCommonCount + 2;
                    break;
                }
            }

            // A common slot with any other category keeps its own number.
            return nComponent;
        }

        /// <summary>
        /// マクロのキー編集プルダウンを表示
        /// </summary>
        private void AppearMacroCodeEdit()
        {
            if (m_PullDownMacroCode == null)
            {
                string[] strPPCode;

                // The step's component decides the key list. m_TablePosition.Row holds the row,
                // which AppearEditWindow saved just before calling this.
                int iCode = m_stctMacroListData[m_iInputNumber, m_TablePosition.Row,
                            (int)ParamMacro.Component].GetData();

                // コンポーネントがNoneでなければ表示
                if (iCode != 0xFF)
                {
                    m_IRCodeMgr.GetKeyStrings(GetFixCategory(iCode), out strPPCode);

                    int iCnt = 0;

                    // The key list may contain null gaps. Only the non-null names are offered, in
                    // their original order.
                    for (int i = 0; i < strPPCode.Length; i++)
                    {
                        // For example, a list of "A", null, "B" counts 2 entries and becomes "A",
                        // "B".
                        if (strPPCode[i] != null)
                        {
                            iCnt++;
                        }
                    }

                    string[] strPPCodeNonNull = new string[iCnt];

                    iCnt = 0;

                    for (int i = 0; i < strPPCode.Length; i++)
                    {
                        if (strPPCode[i] != null)
                        {
                            strPPCodeNonNull[iCnt] = strPPCode[i];
                            iCnt++;
                        }
                    }

                    // Because null entries are dropped, a pulldown index need not equal a key
                    // index. DestroyAllEditWindow therefore takes the key number from the chosen
                    // text.
                    m_PullDownMacroCode = new PullDownEdit(m_listView, m_LVSBITM, strPPCodeNonNull);
                    m_PullDownMacroCode.Choiced += new EventHandler(m_PullDown_Choiced);
                    // Losing focus discards the choice; only Choiced commits it.
                    m_PullDownMacroCode.LostFocus += new EventHandler(m_PullDownMacroCode_LostFocus);
                }
            }
        }

        /// <summary>
        /// マクロのキー編集プルダウンを削除
        /// </summary>
        /// <param name="sender">debug</param>
        /// <param name="e">debug</param>
        void m_PullDownMacroCode_LostFocus(object sender, EventArgs e)
        {
            // This discards the key choice and closes the pulldown.
            DestroyAllEditWindow(false);
        }

        /// <summary>
        /// マクロの秒数編集設定を表示
        /// </summary>
        private void AppearMacroDurationEdit()
        {
            if (m_UpDownEditMacroDuration == null)
            {
                // Index 0 here is ParamMacro.Component, so no duration editor opens for a step
                // whose component is None.
                int iCode = m_stctMacroListData[m_iInputNumber, m_TablePosition.Row,
                0].GetData();

                // コンポーネントがNoneでなければ表示
                if (iCode != 0xFF)
                {
                    string strTempData;
                    decimal fTemp = 0;
                    // The current value is read back from the cell text; for example, "400ms"
                    // parses to 400.
                    strTempData = m_LVSBITM.Text;

                    // ms付くとき
                    if (strTempData.EndsWith("ms"))
                    {
                        // Remove drops the two-character "ms" suffix before parsing.
                        fTemp = decimal.Parse(strTempData.Remove(strTempData.Length - 2));
                    }

                    // The up/down editor opens only for values from 150 to 1000 ms. Text without
                    // an "ms" suffix leaves fTemp at 0, so no editor opens.
                    if (fTemp >= 150M && fTemp <= 1000M)
                    {
                        // The committed value later goes through SetDurationDlna, so 1000 ms
                        // becomes step (1000 - 150) / 50 = 17.
                        m_UpDownEditMacroDuration = new
                        UpDownEdit(m_listView, m_LVSBITM, fTemp,
                        0, 50, 150, 1000, false);
                        // This editor has no Choiced handler; its only close path is LostFocus,
                        // which commits.
                        m_UpDownEditMacroDuration.LostFocus += new EventHandler(m_UpDownEditMacroDuration_LostFocus);
                    }
                }
            }
        }

        /// <summary>
        /// マクロの秒数編集設定を削除
        /// </summary>
        /// <param name="sender">debug</param>
        /// <param name="e">debug</param>
        void m_UpDownEditMacroDuration_LostFocus(object sender, EventArgs e)
        {
            // For the duration editor, losing focus is the commit path, so the value is stored.
            DestroyAllEditWindow(true);
        }

        /// <summary>
        /// オプションの画面で作ったウインドウやボタン、プルダウン等をすべて止める
        /// </summary>
        /// <param name="bUpdateValue">オプションの設定を更新するフラグ</param>
        public void DestroyAllEditWindow(bool bUpdateValue)
        {
            // カテゴリ選択のプルダウンメニュー
            if (m_PullDownCategory != null)
            {
                // With bUpdateValue false, every branch skips its writes and only closes its
                // editor.
                if (bUpdateValue)
                {
                    // The data slot comes from the row's Tag, so common rows write slots 17 to 19
                    // and input rows their component number.
                    int iComponent = (int)m_LVITM.Tag;
                    // Changing the category resets the brand to index 0 and the code to the first
                    // preset code of that category and brand, so the three values stay consistent
                    // with the code database.
                    m_stctPresetData[iComponent, m_TablePosition.Colum].SetCategoryDlna(m_PullDownCategory.GetString());
                    // The cell shows the category as stored, so a pulldown string SetCategoryDlna
                    // does not know shows as "TV".
                    this.m_LVSBITM.Text = m_stctPresetData[iComponent, (int)Param.Category].ToCategoryString();

                    // ブランドをデフォルトに設定
                    m_stctPresetData[iComponent, (int)Param.Manufact].SetManufactDlna(0);

                    // コードをデフォルトに設定
                    int iCategory;
                    int iPPCode;
                    // The lookup uses the stored category's text. The code is passed as text to
                    // SetCodeDlna, which parses it back into the same number.
                    iCategory = m_IRCodeMgr.GetCategoryId(m_LVSBITM.Text);
                    this.m_IRCodeMgr.GetPPCode(iCategory, 0, 0, out iPPCode);
                    m_stctPresetData[iComponent, (int)Param.Code].SetCodeDlna(iPPCode.ToString());

                    // コモンがインプットリストでない時
                    if (this.m_listView != this.m_listViewIRInput)
                    {
                        // コモンのカテゴリ名の再設定
                        DisplayPresetCommonData();

                        // マクロ内のインプットソース名変更
                        DisplayMacroData();
                    }

                    // コードが存在しない場合
                    if (m_LVSBITM.Text == "None")
                    {
                        // With category None the cells show "None", but the stored brand 0 and
                        // default code stay in the data.
                        this.m_LVITM.SubItems[(int)Param.Manufact].Text = "None";
                        this.m_LVITM.SubItems[(int)Param.Code].Text = "None";
                    }
                    else
                    {
                        // カテゴリ変更時に、ブランドとコードを0番目に変更する処理
                        string strData;
                        
                        // The brand cell shows brand 0's name and the code cell the default code
                        // padded to four digits, matching the values just stored.
                        iCategory = m_IRCodeMgr.GetCategoryId(m_LVSBITM.Text);
                        this.m_IRCodeMgr.GetBrandName(iCategory, 0, out strData);
                        this.m_LVITM.SubItems[(int)Param.Manufact].Text = strData;

                        this.m_IRCodeMgr.GetPPCode(iCategory, 0, 0, out iPPCode);
                        this.m_LVITM.SubItems[(int)Param.Code].Text = iPPCode.ToString("0000");
                    }
                }
                // Only the first open editor is handled; the return leaves the others for later
                // calls.
                m_PullDownCategory.Destroy();
                m_PullDownCategory = null;
                return;
            }

            // ブランド名選択のプルダウンメニュー
            if (m_PullDownManufacturer != null)
            {
                if (bUpdateValue)
                {
                    int iComponent = (int)m_LVITM.Tag;
                    // The brand is stored as the pulldown index, the same index GetBrandName turns
                    // back into the name.
                    m_stctPresetData[iComponent, m_TablePosition.Colum].SetManufactDlna(this.m_PullDownManufacturer.GetSelectedIndex());
                    // The cell text is set before the code lookup below, because that lookup reads
                    // the brand from this same row.
                    this.m_LVSBITM.Text = this.m_PullDownManufacturer.GetString();

                    // コードをデフォルトに設定
                    string[] strPPCode;
                    this.m_IRCodeMgr.GetPPCodeLists(m_LVITM.SubItems[(int)Param.Category].Text, 
                        m_LVITM.SubItems[(int)Param.Manufact].Text, out strPPCode);

                    // After a brand change, the code resets to the first code of the new brand,
                    // when the brand has any.
                    if (strPPCode != null)
                    {
                        // SetCodeDlna parses strPPCode[0], so the first code must be digits. The
                        // cell shows the same text.
                        this.m_stctPresetData[iComponent, (int)Param.Code].SetCodeDlna(strPPCode[0]);

                        this.m_LVITM.SubItems[(int)Param.Code].Text = strPPCode[0];
                    }
                }

                this.m_PullDownManufacturer.Destroy();
                this.m_PullDownManufacturer = null;
                return;
            }

            // コード選択のプルダウンメニュー
            if (m_PullDownCode != null)
            {
                if (bUpdateValue)
                {
                    int iComponent = (int)m_LVITM.Tag;
                    // The chosen text is parsed into a number. For example, "0012" stores 12.
                    m_stctPresetData[iComponent, m_TablePosition.Colum].SetCodeDlna(this.m_PullDownCode.GetString());
                    // The chosen code is shown back from the stored value, zero-padded to 4
                    // digits.
                    this.m_LVSBITM.Text = this.m_stctPresetData[iComponent, m_TablePosition.Colum].GetData().ToString("0000");
                }

                this.m_PullDownCode.Destroy();
                this.m_PullDownCode = null;
                return;
            }

            // マクロでインプットソース選択のプルダウンメニュー
            if (m_PullDownMacroComponent != null)
            {
                if (bUpdateValue)
                {
                    // Colum here is ParamMacro.Component, so the checks below compare against the
                    // stored component.
                    if (m_PullDownMacroComponent.GetString() == "None")
                    {
                        // Picking the value that is already stored closes the list without
                        // resetting the step's code and duration.
                        if (m_stctMacroListData[m_iInputNumber, m_TablePosition.Row, m_TablePosition.Colum].GetData() == 0xFF)
                        {
                            m_PullDownMacroComponent.Destroy();
                            m_PullDownMacroComponent = null;
                            return;
                        }
                        else
                        {
                            // 0xFF is the stored form of None.
                            m_stctMacroListData[m_iInputNumber, m_TablePosition.Row, m_TablePosition.Colum].SetData(0xFF);
                        }
                    }
                    else
                    {
                        int iVal;
                        iVal = this.m_PullDownMacroComponent.GetSelectedIndex();
                        // The pulldown index maps through m_arrMacroItemValue to a component
                        // number, because skipping Tuner shifts the indexes. The "None" entry sits
                        // past the end of that array and is handled above.
                        iVal = this.m_arrMacroItemValue[iVal];
                        // Choosing the same component closes the list without resetting the step.
                        if (m_stctMacroListData[m_iInputNumber, m_TablePosition.Row, m_TablePosition.Colum].GetData() == iVal)
                        {
                            m_PullDownMacroComponent.Destroy();
                            m_PullDownMacroComponent = null;
                            return;
                        }
                        else
                        {
                            m_stctMacroListData[m_iInputNumber, m_TablePosition.Row, m_TablePosition.Colum].SetData(iVal);
                        }
                    }

                    // The cell shows the pulldown text, which for common slots is the numbered or
                    // "(common)" name.
                    this.m_LVSBITM.Text = this.m_PullDownMacroComponent.GetString();

                    int iComponent;
                    // The component is read back from the data, so the None path and the named
                    // path continue the same way.
                    iComponent = m_stctMacroListData[m_iInputNumber, m_TablePosition.Row, m_TablePosition.Colum].GetData();
                    // After a component change, the code resets to the first key (1), or to 0 when
                    // the component is None (255). The duration resets to step 0, which is 150 ms.
                    m_stctMacroListData[m_iInputNumber, m_TablePosition.Row,
                    (int)ParamMacro.Code].SetData(iComponent == 255 ? 0 : 1);
                    m_stctMacroListData[m_iInputNumber, m_TablePosition.Row,
                    (int)ParamMacro.Duration].SetData(0);

                    // The code was just reset, so it is 0 for None and 1 otherwise.
                    int iCodeVal = m_stctMacroListData[m_iInputNumber, m_TablePosition.Row,
                    (int)ParamMacro.Code].GetData();
                    string strData = "None";

                    if (iCodeVal != 0 && iComponent != 0xFF)
                    {
                        string[] strKeyType;
                        // Code 1 shows strKeyType[0], the first key name in the mapped component's
                        // list.
                        this.m_IRCodeMgr.GetKeyStrings(GetFixCategory(iComponent), out strKeyType);
                        strData = strKeyType[iCodeVal - 1];
                    }

                    // The code and duration cells are redrawn here because their stored values
                    // were just reset.
                    this.m_LVITM.SubItems[(int)ParamMacro.Code + 1].Text = strData;

                    this.m_LVITM.SubItems[(int)ParamMacro.Duration + 1].Text =
                        m_stctMacroListData[m_iInputNumber, m_TablePosition.Row, (int)ParamMacro.Duration].ToDurationString();
                }

                this.m_PullDownMacroComponent.Destroy();
                this.m_PullDownMacroComponent = null;
                return;
            }

            // マクロPower用選択のプルダウンメニュー
            if (m_PullDownMacroCode != null)
            {
                if (bUpdateValue)
                {
                    string strTemp;
                    // The numeric key code is taken from characters 5 and 6 of the chosen key
                    // string, so every key string must carry its number at that offset. A string
                    // shorter than 7 characters throws.
                    strTemp = this.m_PullDownMacroCode.GetString().Substring(5, 2).Trim();

                    // For example, a key text with "12" at characters 5 and 6 stores 12, and a
                    // single digit with a trailing space is trimmed before Convert.ToInt32.
                    m_stctMacroListData[m_iInputNumber, m_TablePosition.Row,
                   m_TablePosition.Colum].SetMacroCodeDlna(Convert.ToInt32(strTemp));

                    // The cell shows the full chosen key text, not the parsed number.
                    this.m_LVSBITM.Text = this.m_PullDownMacroCode.GetString();
                }

                this.m_PullDownMacroCode.Destroy();
                this.m_PullDownMacroCode = null;
                return;
            }

            // マクロ秒数用プルダウンメニュー
            if (m_UpDownEditMacroDuration != null)
            {
                if (bUpdateValue)
                {
                    // The up/down value is cast to int and turned into a step. For example, 975
                    // becomes (975 - 150) / 50 = 16, which shows back as "950ms".
                    m_stctMacroListData[m_iInputNumber, m_TablePosition.Row, m_TablePosition.Colum].SetDurationDlna
                    ((int)m_UpDownEditMacroDuration.GetValue());

                    this.m_LVSBITM.Text = m_stctMacroListData[m_iInputNumber, 
                    m_TablePosition.Row, m_TablePosition.Colum].ToDurationString();
                }

                // This last branch has no return of its own and ends at the method's return.
                this.m_UpDownEditMacroDuration.Destroy();
                this.m_UpDownEditMacroDuration = null;
            }

            return;
        }

        /// <summary>
        /// マクロ番号が変更された時に実行する処理
        /// </summary>
        /// <param name="sender">ComboBoxのポインタ</param>
        /// <param name="e">EvengArgsのポインタ</param>
        public void MacroNoChanged(object sender, EventArgs e)
        {
            // The combo box index selects the macro input slot 0 to 19 directly.
            m_iInputNumber = ((ComboBox)sender).SelectedIndex;

            // マクロのインプットNo.セットする
            GetMacroNameFromInputSetting();

            // 表示の再セット
            DisplayData();
        }

        /// <summary>
        /// マクロIRインターバルが変更された時に実行する処理
        /// </summary>
        /// <param name="sender">ComboBoxのポインタ</param>
        /// <param name="e">EvengArgsのポインタ</param>
        public void MacroIRStepChanged(object sender, EventArgs e)
        {
            // This stores the interval for the macro now selected. Text that is not one of
            // SetIRStepDlna's strings stores 0, which is 300 ms.
            m_dataMacroIRStep[m_iInputNumber].SetIRStepDlna(((ComboBox)sender).Text);
        }

        /// <summary>
        /// IRコードの名前を変更した際に呼ばれる
        /// </summary>
        /// <param name="sender">TextBoxのポインタ</param>
        /// <param name="e">EvengArgsのポインタ</param>
        public void IRNameChanged(object sender, EventArgs e)
        {
            // The whole current text is checked on each call.
            string strEntry = ((TextBox)sender).Text;

            // '^' is not allowed in a macro name, so it is removed as the user types.
            if (strEntry.Contains("^") == true)
            {
                ((TextBox)sender).Text = strEntry.Replace("^", "");
                // The '^' is removed before the message box opens, so the box already shows the
                // cleaned text while the message is visible.
                MessageBox.Show(Properties.Resources.CantContain, "Quick Click Settings");
            }
        }
    }
}
