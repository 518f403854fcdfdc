/*
 * Declares the state and native hooks of the main settings window, as one part of a partial
 * WinForms class. The window-message constants include two private messages, WM_USER + 1 for
 * splash progress and WM_USER + 0x10 for the window's own close request. The system-menu constants
 * and user32 imports let a custom command be added to and removed from the window's system menu.
 * The control fields hold one tab per settings area, and the m_ flags hold the form's mode and
 * selection state. GetPrivateProfileString reads INI-style profile text into a caller-sized
 * StringBuilder.
 */
using System;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using IPSTRDataIFLib;

namespace Belbenor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 0x400 is WM_USER, the first value free for private window messages.
        /// </summary>
        private const int WM_USER_SPLASH = 0x400 + 1;
        /// <summary>
        /// The SPLASH_MSG_ codes are plain ints with gaps between them (0, 1, 10, 21), so a
        /// receiver has to match each one exactly rather than by range, and a new code must not
        /// reuse any of these numbers.
        /// </summary>
        private const int SPLASH_MSG_BOOT = 0;
        private const int SPLASH_MSG_CONNECT = 1;
        private const int SPLASH_MSG_COMPLETED = 10;
        private const int SPLASH_MSG_FATAL = 21;

        /// <summary>
        /// For system commands the system uses the low four bits of wParam itself. The custom ID
        /// 10000 is 0x2710, whose low four bits are zero, so masking wParam with 0xFFF0 still
        /// leaves 10000.
        /// </summary>
        private const UInt32 WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// Sent when the session is ending, for example at logoff or shutdown. A zero reply asks to
        /// block the end of the session, so whatever handles it decides whether the window can hold
        /// up shutdown.
        /// </summary>
        private const UInt32 WM_QUERYENDSESSION = 0x0011;
        /// <summary>
        /// Arrives before a popup menu, the system menu among them, is shown, which is the point
        /// where items can still be enabled, disabled or changed.
        /// </summary>
        private const UInt32 WM_INITMENUPOPUP = 0x0117;
        /// <summary>
        /// The window's request to itself to close. Kept clear of WM_USER + 1, which Mono's
        /// WinForms sends a window when the pointer enters it.
        /// </summary>
        private const UInt32 WM_USER_CLOSE = 0x400 + 0x10;
        /// <summary>
        /// Custom system-menu command IDs must stay below 0xF000 (61440), where the system's own
        /// SC_ commands begin. 10000 is under that limit.
        /// </summary>
        private const UInt32 ID_MENU_ABOUT = 10000;
        /// <summary>
        /// With MF_BYPOSITION, InsertMenu and DeleteMenu read uPosition as a zero-based index. With
        /// MF_BYCOMMAND, which is zero and so the default, they read it as a command ID.
        /// </summary>
        private const int MF_BYPOSITION = 0x00000400;
        /// <summary>
        /// Because MF_BYCOMMAND is zero, OR-ing it into a flags value changes nothing and only
        /// names the intent; leaving MF_BYPOSITION out is what selects by-command.
        /// </summary>
        private const int MF_BYCOMMAND = 0x00000000;
        /// <summary>
        /// Also zero, so MF_BYPOSITION | MF_STRING is 0x400, the same value as MF_BYPOSITION alone.
        /// </summary>
        private const int MF_STRING = 0x00000000;

        /// <summary>
        /// Declared uint because 0x80045003 exceeds int.MaxValue. An HRESULT held as int never
        /// equals this constant unless it is first cast to uint, because C# widens both operands to
        /// long.
        /// </summary>
        private const uint MRS_E_CONNECTION_TIMEOUT = 0x80045003; /* connection timed out */

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each control field is null until it is created. Once a control is added to the form's
        /// Controls, it is disposed with the form through base.Dispose, not through components.
        /// </summary>
        private Panel panel1;
        private ListView listViewSetting;
        private ImageList imageListSetting;
        private TabControl tabControlSetting;
        private TabPage tabPageSpkSpeaker;
        private TabPage tabPageSurround;
        private ComboBox comboBoxSpkSpkInpedance;
        private TabControl tabControlSpSetPostion;
        private TabPage tabPageSpkSetPos1;
        private ComboBox comboBoxSpkCentADownMix;
        private ComboBox comboSpkSpeakerPattern;
        private GroupBox groupBoxSpCrsoverFreq;
        private ComboBox comboBoxSpkSurBackAssign;
        private NumericUpDown numericUpDownSpkFront;
        private NumericUpDown numericUpDownSpkCenter;
        private NumericUpDown numericUpDownSpkSurround;
        private Label label1;
        private TabPage tabPageSpkSetPos3;
        private Button buttonMainLoad;
        private Button buttonMainSave;
        private Button buttonMainRead;
        private Button buttonMainWrite;
        private Button buttonMainClose;
        private ComboBox comboBoxSpkDistanceUnit;
        private ComboBox comboBoxSpkDrangeComp;
        private Panel panel2;
        private TabPage tabPageSpSetPos2;
        private ComboBox comboBoxSurrAFDEnhSurMode;
        private TabPage tabEQSetting;
        private TabPage tab12VTrigger;
        private Panel panelMainZone1;
        private ComboBox comboBox12VZone2;
        private Label label12VTrigger3;
        private ComboBox comboBox12VZone3;
        private TabPage tabInput;
        private TabControl tabControlInp;
        private TabPage tabInpIndividual;
        private TabPage tabInpGlobal;
        private ListView listViewInpSouceList;
        private ListView listViewMainZone;
        private ListView listViewSpkSpkSetting;
        private GroupBox groupBoxInpHDMI;
        private GroupBox groupInpAudio;
        private ComboBox comboBoxInpDigitalFilter;
        private ComboBox comboBoxInpDualMode;
        private GroupBox groupInpVideo;
        private ComboBox comboBoxInpResolution;
        private ComboBox comboBoxInpZoneRes;
        private ComboBox comboBoxInpContHDMI;
        private ComboBox comboBoxInpVDirect;
        private ComboBox comboBoxInpHATS;
        private ComboBox comboBoxInpAudioOut;
        private TabPage tabTuner;
        private TabControl tabTnrSelect;
        private TabPage tabPageTnrFM;
        private TabPage tabPageTnrAM;
        private TabPage tabPageXM;
        private TabPage tabPageSIRIUS;
        private ListView listViewFM;
        private ListView listViewTnrAM;
        private RadioButton radioButtonAM9;
        private RadioButton radioButtonTnrAM10;
        private ListView listViewTnrXM;
        private ImageList imageListInput;
        private ListView listViewTnrSIRIUS;
        private TabPage tabSHOUT;
        private TabPage tabIR;
        private TabPage tabNetWork;
        private TabPage tabSystem;
        private ListView listViewSHOUT;
        private Button buttonSHOUTWeb;
        private GroupBox groupBoxNetIPAddress;
        private ComboBox comboBoxNetIPAuto;
        /// <summary>
        /// Each network address has four numbered boxes and one unnumbered box, and the Dot labels
        /// come three to an address, as many as the gaps between four boxes.
        /// </summary>
        private TextBox textBoxNetIPAdd;
        private TextBox textBoxNetIPAd1;
        private TextBox textBoxNetIPAd4;
        private TextBox textBoxNetIPAd3;
        private TextBox textBoxNetIPAd2;
        private TextBox textBoxNetSubnet4;
        private TextBox textBoxNetSubnet3;
        private TextBox textBoxNetSubnet2;
        private TextBox textBoxNetSubnet1;
        private TextBox textBoxNetSubnetMask;
        private TextBox textBoxNetGateway4;
        private TextBox textBoxNetGateway3;
        private TextBox textBoxNetGateway2;
        private TextBox textBoxNetGateway1;
        private TextBox textBoxNetGateWay;
        private TextBox textBoxNetDNS4;
        private TextBox textBoxNetDNS3;
        private TextBox textBoxNetDNS2;
        private TextBox textBoxNetDNS1;
        private TextBox textBoxNetDNS;
        private TextBox textBoxNetSecDNS4;
        private TextBox textBoxNetSecDNS3;
        private TextBox textBoxNetSecDNS2;
        private TextBox textBoxNetSecDNS1;
        private ComboBox comboBoxNetProxyOnOff;
        private TextBox textBoxNetProxyPort;
        private TextBox textBoxNetProxyAddress;
        private ListView listViewNetClientConnect;
        private GroupBox groupBoxNetConnect;
        private ComboBox comboBoxNetAutoPerm;
        private Button buttonNetRimAll;
        private TextBox textBoxXMRadioID;
        private TextBox textBoxSRSiriusID;
        private ComboBox comboBoxSysSrceen;
        private GroupBox groupBoxSysFWUp;
        private ComboBox comboBoxSys232C;
        private Button buttonSysUpdate;
        private Button buttonSysLocation;
        private GroupBox groupBoxEQFront;
        /// <summary>
        /// Each of the three EQ groups pairs a TrackBar with a NumericUpDown for bass and for
        /// treble, together with a PictureBox.
        /// </summary>
        private PictureBox pictureBoxEQFr;
        private NumericUpDown numericUpDownEQTreble;
        private NumericUpDown numericUpDownEQFrBass;
        private TrackBar trackBarEQFrBass;
        private TrackBar trackBarEQFrTreble;
        private GroupBox groupBox2;
        private TrackBar trackBarEQCeTreble;
        private TrackBar trackBarEQCeBass;
        private PictureBox pictureBoxEQCe;
        private NumericUpDown numericUpDownEQCeTreble;
        private NumericUpDown numericUpDownEQCeBass;
        private GroupBox groupBox3;
        private TrackBar trackBarEQSrTreble;
        private TrackBar trackBarEQSrBass;
        private PictureBox pictureBoxEQSr;
        private NumericUpDown numericUpDownEQSrTreble;
        private NumericUpDown numericUpDownEQSrBass;
        private TabControl tabControlIRCode;
        private TabPage tabPageIRPreset;
        private TabPage tabPageIRMacro;
        private ListView listViewIRInput;
        private ListView listViewIRCommon;
        private GroupBox groupBoxIRMacro;
        private ComboBox comboBoxIRMacroNo;
        private ListView listViewMacro;
        private TextBox textBoxIRName;
        private ComboBox comboBoxIRInterval;
        private PictureBox pictureBoxMode;
        private Label labelForm1Mode;
        private ComboBox comboBoxSysServer;
        private Label labelNetIpDot1;
        private Label labelNetIpDot2;
        private Label labelNetIpDot3;
        private Label labelNetPriDot3;
        private Label labelNetPriDot2;
        private Label labelNetPriDot1;
        private Label labelNetGADot3;
        private Label labelNetGADot2;
        private Label labelNetGADot1;
        private Label labelNetSubDot3;
        private Label labelNetSubDot2;
        private Label labelNetSubDot1;
        private Label labelNetSecDot3;
        private Label labelNetSecDot2;
        private Label labelNetSecDot1;
        private Label labelIPSTRFWVersion;
        private Label labelBorderLine;
        private Label labelNetName;
        private Label labelNetMACAddress;
        private GroupBox groupBoxProxy;
        private TextBox textBoxFWLocation;
        private GroupBox groupBox4;
        private Label labelMultiZone;
        private ComboBox comboBoxMultiZone;
        private ComboBox comboBoxSysLanguage;
        private ComboBox comboBox12VMainZone;
        private TextBox textBoxNetSecDNS;
        private ComboBox comboBoxInpNight;
        private Button button_Help;
        private Label labelSpkCh;
        private Button buttonSupportURL;
        private Button buttonChangeModel;
        private ComboBox comboBoxInpPassThrough;
        private ComboBox comboBoxInpSoundField;
        private Label labelInpSync;
        private ComboBox comboBoxInpSync;
        private Label labelInpHATS;
        private Label labelInpPassThrough;
        private Label labelInpSoundField;
        private Label labelDigitalFilter;
        private Label labelInpZoneResolution;
        private TextBox textBoxSpkSeatingPosition;
        private Label labelSpkSeatingName;
        private Label labelSysServer;
        private Label labelSysLanguage;
        private Label labelDualNight;
        private Label labelDualMono;
        private Label labelTnrAM;
        private Label labelSpkSpeakerPattern;
        private GroupBox groupSurroundMovie;
        private GroupBox groupSurrAFD;
        private ComboBox comboBoxSurrChinemaA;
        private ComboBox comboBoxSurrChinemaC;
        private ComboBox comboBoxSurrChinemaB;
        private ComboBox comboBoxSurHDDCS;
        private Label labelSurHDDCS;
        private Label labelSurCinemaC;
        private Label labelSurCinemaB;
        private Label labelSurCinemaA;
        private Label labelSysRS232C;

        /// <summary>
        /// The splash window handle is held as an int. PostMessage takes IntPtr, so this value has
        /// to be wrapped, as in new IntPtr(m_hWndSplash), before a message is posted to it.
        /// </summary>
        private int m_hWndSplash;
        /// <summary>
        /// Starts at 0, so the first index counts as the previous selection until another one is
        /// stored.
        /// </summary>
        private int m_iOldSelectedIndex = 0;
        private bool m_bModeTabChanged = false;

        private bool m_bSpkSeatingPositionEnable = false;
        /// <summary>
        /// Starts at 0, the first entry of whatever list it indexes.
        /// </summary>
        private int m_iSettingIndex = 0;
        private bool m_bIsOfflineMode = false;
        private bool m_bChangeAvReceiver = false;

        private bool m_bMaintenanceMode = false;	//Home/Service
        /// <summary>
        /// A const of 10, so it is fixed at compile time and needs no instance.
        /// </summary>
        private const int m_iMaxModeCount = 10;	//Home/Service

        /// <summary>
        /// Starts false. With bRevert 0, GetSystemMenu keeps returning the same modified copy of
        /// the menu, so any item inserted twice shows up twice. A flag like this keeps the insert
        /// to a single time.
        /// </summary>
        private bool bCustomMenuCreated = false;

        /// <summary>
        /// Has no initializer, so it starts as false, the default for bool.
        /// </summary>
        private bool m_bLock;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is false on the finalizer path, where other managed objects must not be
            // touched. components stays null unless the designer added a component that needs it.
            if (disposing && (components != null))
            {
                // Disposes only components held in the container, not the controls on the form.
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base Form can release its own
            // resources, the window handle among them, on both the Dispose and finalizer paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the number of characters copied, not counting the terminating null. nSize must
        /// not exceed the StringBuilder's capacity, or the call can write past the marshaled
        /// buffer.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern uint GetPrivateProfileString(
            string lpApplicationName,
            string lpEntryName,
            string lpDefault,
            StringBuilder lpReturnedString,
            uint nSize,
            string lpFileName);
        /// <summary>
        /// Queues the message and returns without waiting for it to be handled. A zero return means
        /// the message was not posted.
        /// </summary>
        [DllImport("user32.dll")]
        static extern uint PostMessage(
            IntPtr window,
            int msg,
            IntPtr wParam,
            IntPtr lParam);
        /// <summary>
        /// With bRevert 0 the call returns the window's own copy of the system menu, which can be
        /// changed. A nonzero bRevert restores the default menu and returns null, which reads as 0
        /// here.
        /// </summary>
        [DllImport("user32.dll")]
        static extern uint GetSystemMenu(IntPtr hWnd, int bRevert);
        /// <summary>
        /// Returns -1 on failure, and because the return is declared uint, that value reads as
        /// 0xFFFFFFFF (4294967295), not as a negative count.
        /// </summary>
        [DllImport("user32.dll")]
        static extern uint GetMenuItemCount(uint hMenu);
        /// <summary>
        /// The new item goes before the one at uPosition, and with MF_BYPOSITION a uPosition of
        /// 0xFFFFFFFF appends it at the end. No CharSet is given, so the text is marshaled as ANSI
        /// and the call binds to InsertMenuA. A zero return means the insert failed.
        /// </summary>
        [DllImport("user32.dll")]
        static extern uint InsertMenu(uint hMenu, uint uPosition, uint uFlags, uint uIDNewItem, string strItemName);
        /// <summary>
        /// Called with MF_BYCOMMAND, uPosition is the item ID, for example ID_MENU_ABOUT (10000),
        /// and not a position. A zero return means no item was deleted.
        /// </summary>
        [DllImport("user32.dll")]
        static extern uint DeleteMenu(uint hMenu, uint uPosition, uint uFlags);
        /// <summary>
        /// Private to Form1 by default. As const strings they are fixed at compile time and cannot
        /// be changed by configuration.
        /// </summary>
        const string REG_VENDORNAME = "Sony Corporation";
        const string REG_PRODUCTNAME = "ESUtility";

        /// <summary>
        /// Starts false, the same as the other close and mode flags of the form.
        /// </summary>
        private bool bForceClose = false;
    }
}
