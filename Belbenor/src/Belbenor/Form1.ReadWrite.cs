/*
 * Drives the main settings window for a networked AV receiver. It restores window geometry from
 * the registry, lets the user pick a receiver and checks its interface version, then hands each
 * settings mode object its controls together with the one shared COM data interface. Reading from
 * and writing to the receiver run through Progress dialogs, whose callbacks walk the modes the
 * model shows in a fixed order and stop at the first failure; file load and save go through the
 * same interface with argument 0 instead of 1. Per-mode dirty flags decide what a write sends, and
 * every full read clears them. Tab pages and the mode list stay index-aligned through
 * m_aryModeSetting, while maintenance mode keeps a single page with most controls disabled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices; 
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using System.Text;
using Belbenor.Properties;
using IPSTRDataIFLib;

namespace Belbenor {
	/// <summary>
	/// summary description for Form1.
	/// </summary> 
	public partial class Form1 : System.Windows.Forms.Form {


		// SettingMode mode object
		Speaker			SpeakerMode		= new Speaker();
		/// <summary>
		/// Each mode object owns one settings page. It gets its controls through the matching Init
		/// method below, then moves values between those controls and m_iStrDataIF through its
		/// GetDataFromIF/SetDataToIF family.
		/// </summary>
		Surround		SurroundMode	= new Surround();
		MultiZone		MultiZoneMode	= new MultiZone();
		InputSetting	InputMode		= new InputSetting();
		Tuner			TunerMode		= new Tuner();
		TunerXMSIRIUS	TunerXMSIRIUSMode = new TunerXMSIRIUS();
		SHOUTcast		SHOUTcastMode	= new SHOUTcast();
		NetWorkSetting	NetWorkMode		= new NetWorkSetting();
		SystemSetting	SystemSettingMode = new SystemSetting();
		EQSetting		EQSettingMode	= new EQSetting();
		IRCodeSetting	IRCodeMode      = new IRCodeSetting();
		/// <summary>
		/// Mode numbers (0 to 9, stored boxed) of the pages this model shows, in ascending order.
		/// After ShowListviewModeSetting has run, a position in this list is also the position of
		/// that mode's item in listViewSetting and of its page in tabControlSetting.
		/// </summary>
		ArrayList		m_aryModeSetting = new ArrayList();

		//---------------
		// Setting mode Title
		//---------------
		string[] m_strTopTitle = {
			 "Speaker Settings"
			,"Surround Settings"
			,"EQ Settings"
			,"Multi Zone Settings"
			,"Input Settings"
			,"Tuner Settings"
			,"SHOUTcast Settings"
			,"Quick Click Settings"
			,"Network Settings"
			,"System Settings"
		};

		/// <summary>
		/// The single data interface shared by ErrorMsgBox, every dialog created here and every
		/// mode's control struct; it is created with the form and shut down in
		/// releaseDeviceHandler.
		/// </summary>
		IPSTRDataIFLib.IPSTRSettings	m_iStrDataIF		= new IPSTRDataIFLib.IPSTRSettingsClass();
		System.Guid						IID_IPSTRSettings	= Marshal.GenerateGuidForType(typeof(IPSTRDataIFLib.IPSTRSettings));
		/// <summary>
		/// Created once and applied to the mode title by DrawModeLine, which runs on every resize.
		/// </summary>
		Font							SettingModeFont		= new Font("Arial", 9, FontStyle.Bold);

		public Form1( string[] args ) {
			// ErrorMsgBox is bound to the data interface before the designer setup and before any
			// later step that may report errors through it.
			ErrorMsgBox.Init(m_iStrDataIF);
			if(0 < args.Length) {
				// The first command-line argument, when present, is the splash window handle in
				// hexadecimal, so "1A2B" becomes 6699; text that is not hex makes Convert throw
				// here.
				m_hWndSplash = Convert.ToInt32(args[0],16);
			}
			//
			// required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// load window position，show width height data from registry
		/// </summary>
		void LoadWindowPosFromReg() {
			// Get reg data
			RegistryKey regkey = 
				Registry.CurrentUser.OpenSubKey("Software\\Sony Corporation\\ESUtility");
			// No stored key, as on a first run: the default 800x600 size is used and the location
			// is left to the form's start position.
			if(regkey == null) {
				Size = new Size(800, 600);
				return;
			}
			// SaveWindowPosFromReg stores the state as an int, which is cast back here; a missing
			// value defaults to Normal.
			FormWindowState regState = (FormWindowState)regkey.GetValue("WindowState", FormWindowState.Normal);
			// Last time is minimize
			if(regState == FormWindowState.Minimized) {
				// A window that was minimized when last saved reopens in the normal state at the
				// default size, not minimized.
				regkey.Close();
				Size = new Size(800, 600);
				return;
			}
			// Last time is maximize
			if(regState == FormWindowState.Maximized) {
				// The 800x600 size is set before maximizing, so restoring the window later gives
				// that size rather than the saved bounds, which for a maximized window are the
				// maximized ones.
				Size = new Size(800, 600);
				WindowState = FormWindowState.Maximized;
				regkey.Close();
				return;
			}
			// not maximize / not minimize
			int regWndPosLeft	= (int)regkey.GetValue("WindowPosLeft", -1);
			// A missing position reads as -1, giving a rectangle at (-1,-1) that still overlaps
			// the screen origin, so the test below passes and the window is placed there.
			int regWndPosTop	= (int)regkey.GetValue("WindowPosTop", -1);
			int regWndWidth		= (int)regkey.GetValue("WindowPosWidth", 800);
			int regWndHeight	= (int)regkey.GetValue("WindowPosHeight", 600);
			// Only the screen containing point (0,0) is tested. Example: a saved left of -1000
			// with width 800 spans x -1000 to -200 and misses a screen starting at 0, so only the
			// size is reset and the location stays at the start position.
			Rectangle screenAreaRect	= System.Windows.Forms.Screen.GetBounds(new Point(0, 0));
			Rectangle wWindowRect		= new Rectangle(regWndPosLeft, regWndPosTop, regWndWidth, regWndHeight);
			// judge whether it is within the screen
			if(screenAreaRect.IntersectsWith(wWindowRect)) {
				Location = new Point(regWndPosLeft, regWndPosTop);
				Size = new Size(regWndWidth, regWndHeight);
			}
			else {
				Size = new Size(800, 600);
			}
			regkey.Close();
		}
		/// <summary>
		/// record windows position
		/// </summary>
		void SaveWindowPosFromReg() {
			// CreateSubKey opens the key or creates it, so the first save also works. Left, Top,
			// Width and Height are written whatever the state; for a maximized or minimized window
			// they are its current bounds, which LoadWindowPosFromReg ignores in those states.
			RegistryKey regkey = 
				Registry.CurrentUser.CreateSubKey("Software\\Sony Corporation\\ESUtility");
			if(regkey == null) {
				return;
			}
			// Save not maximize position
			regkey.SetValue("WindowPosLeft", Left);
			regkey.SetValue("WindowPosTop", Top);
			regkey.SetValue("WindowPosWidth", Width);
			regkey.SetValue("WindowPosHeight", Height);
			regkey.SetValue("WindowState", (int)WindowState);
			regkey.Close();
		}

		/// <summary>
		/// Compares the receiver's interface and data spec major versions with limits from the
		/// IPSTR section of an ini file beside the executable; the minor versions are fetched but
		/// never compared. With limits IF 3 and UD 2: a receiver at 3/2 gives OK, 2/5 or 4/1 gives
		/// UPPER because either major below its limit decides, and 4/2 gives LOWER. Any exception,
		/// such as non-numeric ini text, is shown and gives FATAL.
		/// </summary>
		CheckResult CheckIPSTRVersion() {
			try {
				// exe's path
				Assembly assembly		= Assembly.GetEntryAssembly();
				string	revisionPath	= Path.GetDirectoryName(assembly.Location) + "\\ZenmeZo.ini";
				// obtain version date
				StringBuilder sb = new StringBuilder(256);
				// A missing file or key yields the default "0", so that limit becomes 0 and a
				// receiver whose major is above 0 is judged LOWER.
				GetPrivateProfileString("IPSTR", "IFSpecVersion", "0",sb,(uint)sb.Capacity,revisionPath);
				string strIFRevision = sb.ToString();
				// The same buffer is reused and overwritten by this call, which is why the first
				// value was copied into a string beforehand.
				GetPrivateProfileString("IPSTR", "UDSpecVersion", "0",sb,(uint)sb.Capacity,revisionPath);
				string strUDRevision = sb.ToString();
				int iIFRevisionLimit	= Convert.ToInt32(strIFRevision);
				int iUDRevisionLimit	= Convert.ToInt32(strUDRevision);
				// obtain current version date
				int iIFMajor;
				int iIFMinor;
				int iUDMajor;
				int iUDMinor;
				m_iStrDataIF.GetSpecVersion(out iIFMajor, out iIFMinor, out iUDMajor, out iUDMinor);
				// compare
				if(iIFMajor==iIFRevisionLimit && iUDMajor==iUDRevisionLimit) {
					return CheckResult.OK;
				}
				else if(iIFMajor<iIFRevisionLimit || iUDMajor<iUDRevisionLimit) {
					return CheckResult.UPPER;
				}
				else {
					return CheckResult.LOWER;
				}
			}
			catch(Exception exp) {
				MessageBox.Show(exp.Message,"ES Utility");
				return CheckResult.FATAL;
			}
		}

		/// <summary>
		/// initial SetupSystemSetting data
		/// </summary>
		void InitSystemSetting() {
			// Called from Form1_Load in normal mode and from ChangeMaintenanceMode, so the system
			// page gets its controls in either mode.
			strctSystemControl systemSetting = new strctSystemControl();

			systemSetting.comboBoxSysSrceen		= comboBoxSysSrceen;
			systemSetting.comboBoxSys232C		= comboBoxSys232C;
			systemSetting.comboBoxSysLanguage	= comboBoxSysLanguage;
			systemSetting.textBoxSysVersion		= labelIPSTRFWVersion;
			systemSetting.textBoxSysLocation	= textBoxFWLocation;
			systemSetting.comboBoxSysServer		= comboBoxSysServer;
			systemSetting.labelSysServer		= labelSysServer;
			systemSetting.labelSysLanguage		= labelSysLanguage;
			systemSetting.labelSysRS232C		= labelSysRS232C;
			systemSetting.iStrDataIF			= m_iStrDataIF;

			SystemSettingMode.Init(systemSetting);
		}

		/// <summary>
		/// initial speaker setting data
		/// </summary>
		void InitSpeakerSetting() {
			strctSpeakerControl speakerSetting = new strctSpeakerControl();

			speakerSetting.listViewSpkSpkSetting		= listViewSpkSpkSetting;
			speakerSetting.comboBoxSpkSpkInpedance		= comboBoxSpkSpkInpedance;
			speakerSetting.comboSpkSpeakerPattern		= comboSpkSpeakerPattern;
			speakerSetting.comboBoxSpkCentADownMix		= comboBoxSpkCentADownMix;
			speakerSetting.numericUpDownSpkFront		= numericUpDownSpkFront;
			speakerSetting.numericUpDownSpkCenter		= numericUpDownSpkCenter;
			speakerSetting.numericUpDownSpkSurround		= numericUpDownSpkSurround;
			speakerSetting.comboBoxSpkSurBackAssign		= comboBoxSpkSurBackAssign;
			speakerSetting.comboBoxSpkDrangeComp		= comboBoxSpkDrangeComp;
			speakerSetting.comboBoxSpkDistanceUnit		= comboBoxSpkDistanceUnit;
			speakerSetting.labelSpkSeatingName			= labelSpkSeatingName;
			speakerSetting.textBoxSpkSeatingPosition	= textBoxSpkSeatingPosition;
			speakerSetting.labelSpkSpeakerPattern		= labelSpkSpeakerPattern;
			speakerSetting.labelSpkCh					= labelSpkCh;
			speakerSetting.iStrDataIF					= m_iStrDataIF;

			// Form1_Load runs every Init before Form1_Shown reads and displays data, so each mode
			// has its controls by then.
			SpeakerMode.Init(speakerSetting);
		}

		/// <summary>
		/// initial surround setting data
		/// </summary>
		void InitSurroundSetting() {
			strctSurroundControl surroundSetting = new strctSurroundControl();

			surroundSetting.comboBoxSurrAFDEnhSurMode	= comboBoxSurrAFDEnhSurMode;
			surroundSetting.groupSurroundMovie			= groupSurroundMovie;
			surroundSetting.labelSurCinemaA				= labelSurCinemaA;
			surroundSetting.labelSurCinemaB				= labelSurCinemaB;
			surroundSetting.labelSurCinemaC				= labelSurCinemaC;
			surroundSetting.labelSurHDDCS				= labelSurHDDCS;
			surroundSetting.comboBoxSurrChinemaA		= comboBoxSurrChinemaA;
			surroundSetting.comboBoxSurrChinemaB		= comboBoxSurrChinemaB;
			surroundSetting.comboBoxSurrChinemaC		= comboBoxSurrChinemaC;
			surroundSetting.comboBoxSurHDDCS			= comboBoxSurHDDCS;
			surroundSetting.iStrDataIF					= m_iStrDataIF;

			SurroundMode.Init(surroundSetting);
		}

		/// <summary>
		/// initial EQ setting data
		/// </summary>
		void InitEQSetting() {
			// Front, center and surround each get a picture box, two track bars and two numeric
			// boxes, one pair for bass and one for treble.
			strctEQControl eqSetting = new strctEQControl();

			eqSetting.pictureBoxEQFr			= pictureBoxEQFr;
			eqSetting.trackBarEQFrBass			= trackBarEQFrBass;
			eqSetting.trackBarEQFrTreble		= trackBarEQFrTreble;
			eqSetting.numericUpDownEQFrBass		= numericUpDownEQFrBass;
			eqSetting.numericUpDownEQFrTreble	= numericUpDownEQTreble;
			eqSetting.pictureBoxEQCe			= pictureBoxEQCe;
			eqSetting.trackBarEQCeBass			= trackBarEQCeBass;
			eqSetting.trackBarEQCeTreble		= trackBarEQCeTreble;
			eqSetting.numericUpDownEQCeBass		= numericUpDownEQCeBass;
			eqSetting.numericUpDownEQCeTreble	= numericUpDownEQCeTreble;
			eqSetting.pictureBoxEQSr			= pictureBoxEQSr;
			eqSetting.trackBarEQSrBass			= trackBarEQSrBass;
			eqSetting.trackBarEQSrTreble		= trackBarEQSrTreble;
			eqSetting.numericUpDownEQSrBass		= numericUpDownEQSrBass;
			eqSetting.numericUpDownEQSrTreble	= numericUpDownEQSrTreble;
			eqSetting.iStrDataIF				= m_iStrDataIF;

			EQSettingMode.Init(eqSetting);
		}

		/// <summary>
		/// initial multi zone setting data
		/// </summary>
		void InitMultiZoneSetting() {
			strctMultiZoneControl multiZoneSetting = new strctMultiZoneControl();

			multiZoneSetting.comboBox12VMainZone	= comboBox12VMainZone;
			multiZoneSetting.comboBox12VZone2		= comboBox12VZone2;
			multiZoneSetting.comboBox12VZone3		= comboBox12VZone3;
			multiZoneSetting.listViewMainZone		= listViewMainZone;
			multiZoneSetting.comboBoxMultiZone		= comboBoxMultiZone;
			multiZoneSetting.iStrDataIF				= m_iStrDataIF;

			MultiZoneMode.Init(multiZoneSetting);
		}

		/// <summary>
		/// initial input setting data
		/// </summary>
		void InitInputSetting() {
			strctInpSettingControl inputSetting = new strctInpSettingControl();

			// The same list view object is also handed to the quick click mode in
			// InitIRCodeSetting, so both modes work on one control.
			inputSetting.listViewInpSouceList		= listViewInpSouceList;
			inputSetting.comboBoxInpDualMode		= comboBoxInpDualMode;
			inputSetting.comboBoxInpDigitalFilter	= comboBoxInpDigitalFilter;
			inputSetting.comboBoxInpResolution		= comboBoxInpResolution;
			inputSetting.comboBoxInpZoneRes			= comboBoxInpZoneRes;
			inputSetting.comboBoxInpContHDMI		= comboBoxInpContHDMI;
			inputSetting.comboBoxInpAudioOut		= comboBoxInpAudioOut;
			inputSetting.comboBoxInpHATS			= comboBoxInpHATS;
			inputSetting.comboBoxInpVDirect			= comboBoxInpVDirect;
			inputSetting.imageListInput				= imageListInput;
			inputSetting.comboBoxInpNight			= comboBoxInpNight;
			inputSetting.labelDualMono				= labelDualMono;
			inputSetting.labelDualNight				= labelDualNight;
			inputSetting.labelDigitalFilter			= labelDigitalFilter;
			inputSetting.labelInpHATS				= labelInpHATS;
			inputSetting.labelInpSoundField			= labelInpSoundField;
			inputSetting.comboBoxInpSoundField		= comboBoxInpSoundField;
			inputSetting.labelInpPassThrough		= labelInpPassThrough;
			inputSetting.comboBoxInpPassThrough		= comboBoxInpPassThrough;
			inputSetting.labelInpSync				= labelInpSync;
			inputSetting.comboBoxInpSync			= comboBoxInpSync;
			inputSetting.labelInpZoneResolution		= labelInpZoneResolution;
			inputSetting.groupInpAudio				= groupInpAudio;
			inputSetting.groupBoxInpHDMI			= groupBoxInpHDMI;
			inputSetting.iStrDataIF					= m_iStrDataIF;

			InputMode.Init(inputSetting);
		}

		/// <summary>
		/// initial FM/AM tuner setting data
		/// </summary>
		void InitTunerSetting() {
			strctTunerFMAMControl tunerSetting = new strctTunerFMAMControl();

			tunerSetting.listViewFM			= listViewFM;
			tunerSetting.listViewTnrAM		= listViewTnrAM;
			tunerSetting.radioButtonTnrAM10	= radioButtonTnrAM10;
			tunerSetting.radioButtonTnrAM9	= radioButtonAM9;
			tunerSetting.labelTnrAM			= labelTnrAM;
			tunerSetting.iStrDataIF			= m_iStrDataIF;

			TunerMode.Init(tunerSetting);
		}

		/// <summary>
		/// initial XM/SIRIUS tuner setting data
		/// </summary>
		void InitTunerXMSIRIUSSetting() {
			strctTunerXMSRControl tunerXMSRSetting = new strctTunerXMSRControl();

			// Before any write, buttonMainWrite_Click validates both lists, and reading and
			// writing them are skipped for EU destinations.
			tunerXMSRSetting.listViewTnrXM		= listViewTnrXM;
			tunerXMSRSetting.listViewTnrSIRIUS	= listViewTnrSIRIUS;
			tunerXMSRSetting.textBoxXMRadioID	= textBoxXMRadioID;
			tunerXMSRSetting.textBoxSRSiriusID	= textBoxSRSiriusID;
			tunerXMSRSetting.iStrDataIF			= m_iStrDataIF;

			TunerXMSIRIUSMode.Init(tunerXMSRSetting);
		}

		/// <summary>
		/// initial SHOUTcast setting data
		/// </summary>
		void InitSHOUTcastSetting() {
			strctSHOUTCastControl shoutcastSetting = new strctSHOUTCastControl();

			shoutcastSetting.listViewSHOUT	= listViewSHOUT;
			shoutcastSetting.iStrDataIF		= m_iStrDataIF;

			SHOUTcastMode.Init(shoutcastSetting);
		}

		/// <summary>
		/// initial quick click setting data
		/// </summary>
		void InitIRCodeSetting() {
			strctIRCodeControl irCodeSetting = new strctIRCodeControl();

			irCodeSetting.listViewIRInput		= listViewIRInput;
			irCodeSetting.listViewIRCommon		= listViewIRCommon;
			irCodeSetting.comboBoxIRMacroNo		= comboBoxIRMacroNo;
			irCodeSetting.textBoxIRName			= textBoxIRName;
			irCodeSetting.listViewMacro			= listViewMacro;
			irCodeSetting.comboBoxIRMacroStep	= comboBoxIRInterval;
			irCodeSetting.listViewInpSouceList	= listViewInpSouceList;
			irCodeSetting.iStrDataIF			= m_iStrDataIF;

			IRCodeMode.Init(irCodeSetting);
		}

		/// <summary>
		/// initial network setting data
		/// </summary>
		void InitNetWorkSetting() {
			// Each four-part IP, subnet, gateway, primary and secondary DNS address comes with its
			// part boxes and the three dot labels between the parts.
			strctNetWorkControl netWorkSetting = new strctNetWorkControl();

			netWorkSetting.textBoxNetName			= labelNetName;
			netWorkSetting.comboBoxNetIPAuto		= comboBoxNetIPAuto;
			netWorkSetting.textBoxNetIPAdd			= textBoxNetIPAdd;
			netWorkSetting.textBoxNetIPAd1			= textBoxNetIPAd1;
			netWorkSetting.textBoxNetIPAd2			= textBoxNetIPAd2;
			netWorkSetting.textBoxNetIPAd3			= textBoxNetIPAd3;
			netWorkSetting.textBoxNetIPAd4			= textBoxNetIPAd4;
			netWorkSetting.textBoxNetSubnetMask		= textBoxNetSubnetMask;
			netWorkSetting.textBoxNetSubnet1		= textBoxNetSubnet1;
			netWorkSetting.textBoxNetSubnet2		= textBoxNetSubnet2;
			netWorkSetting.textBoxNetSubnet3		= textBoxNetSubnet3;
			netWorkSetting.textBoxNetSubnet4		= textBoxNetSubnet4;
			netWorkSetting.textBoxNetGateWay		= textBoxNetGateWay;
			netWorkSetting.textBoxNetGateway1		= textBoxNetGateway1;
			netWorkSetting.textBoxNetGateway2		= textBoxNetGateway2;
			netWorkSetting.textBoxNetGateway3		= textBoxNetGateway3;
			netWorkSetting.textBoxNetGateway4		= textBoxNetGateway4;
			netWorkSetting.textBoxNetDNS			= textBoxNetDNS;
			netWorkSetting.textBoxNetDNS1			= textBoxNetDNS1;
			netWorkSetting.textBoxNetDNS2			= textBoxNetDNS2;
			netWorkSetting.textBoxNetDNS3			= textBoxNetDNS3;
			netWorkSetting.textBoxNetDNS4			= textBoxNetDNS4;
			netWorkSetting.textBoxNetSecDNS			= textBoxNetSecDNS;
			netWorkSetting.textBoxNetSecDNS1		= textBoxNetSecDNS1;
			netWorkSetting.textBoxNetSecDNS2		= textBoxNetSecDNS2;
			netWorkSetting.textBoxNetSecDNS3		= textBoxNetSecDNS3;
			netWorkSetting.textBoxNetSecDNS4		= textBoxNetSecDNS4;
			netWorkSetting.textBoxMACAddress		= labelNetMACAddress;
			netWorkSetting.comboBoxNetProxyOnOff	= comboBoxNetProxyOnOff;
			netWorkSetting.textBoxNetProxyAddress	= textBoxNetProxyAddress;
			netWorkSetting.textBoxNetProxyPort		= textBoxNetProxyPort;
			netWorkSetting.listViewNetClientConnect	= listViewNetClientConnect;
			netWorkSetting.comboBoxNetAutoPerm		= comboBoxNetAutoPerm;
			netWorkSetting.labelNetIpDot1			= labelNetIpDot1;
			netWorkSetting.labelNetIpDot2			= labelNetIpDot2;
			netWorkSetting.labelNetIpDot3			= labelNetIpDot3;
			netWorkSetting.labelNetSubDot1			= labelNetSubDot1;
			netWorkSetting.labelNetSubDot2			= labelNetSubDot2;
			netWorkSetting.labelNetSubDot3			= labelNetSubDot3;
			netWorkSetting.labelNetGADot1			= labelNetGADot1;
			netWorkSetting.labelNetGADot2			= labelNetGADot2;
			netWorkSetting.labelNetGADot3			= labelNetGADot3;
			netWorkSetting.labelNetPriDot1			= labelNetPriDot1;
			netWorkSetting.labelNetPriDot2			= labelNetPriDot2;
			netWorkSetting.labelNetPriDot3			= labelNetPriDot3;
			netWorkSetting.labelNetSecDot1			= labelNetSecDot1;
			netWorkSetting.labelNetSecDot2			= labelNetSecDot2;
			netWorkSetting.labelNetSecDot3			= labelNetSecDot3;
			netWorkSetting.iStrDataIF				= m_iStrDataIF;

			NetWorkMode.Init(netWorkSetting);
		}

		/// <summary>
		/// Start: restore the window, let the user pick the receiver, check its interface version
		/// and set up the pages that its model and destination show.
		/// </summary>
		void Form1_Load(object sender, System.EventArgs e) {
			LoadWindowPosFromReg();

			SelectModel selectDlg = new SelectModel(m_iStrDataIF, (IntPtr)m_hWndSplash);
			selectDlg.ShowDialog();
			// When no receiver was selected, the form is closed through ForceClose before any mode
			// is set up; Form1_Shown checks bForceClose for this case.
			if(!selectDlg.IsIPSTRSelected()) {
				ForceClose();
				return;
			}

			// Only FATAL stops here. UPPER and LOWER carry on into maintenance mode below.
			CheckResult result = CheckIPSTRVersion();
			if(result == CheckResult.FATAL) {
				ForceClose();
				return;
			}

			int iModelCode, iModelVersion, iDestination;
			string strModelName;
			try {
				// The model code, version, name and destination feed ModelInfo, which later
				// supplies the tab flags, destination and version behind every read, write and
				// restart decision. A failure in either call shows the interface error and closes
				// the form.
				m_iStrDataIF.GetIPSTRSpec(out iModelCode, out iModelVersion, out strModelName);
				m_iStrDataIF.GetIPSTRDestination(out iDestination);
			}
			catch {
				ErrorMsgBox.Show();
				ForceClose();
				return;
			}
			ModelInfo.Init(iModelCode, iModelVersion, iDestination, strModelName);
			// This must follow ModelInfo.Init, because ShowListviewModeSetting takes its tab flags
			// from ModelInfo.
			ShowListviewModeSetting(iDestination);

			if(result == CheckResult.OK) {
				InitSpeakerSetting();
				InitSurroundSetting();
				InitEQSetting();
				InitMultiZoneSetting();
				// The 12V trigger list and the input source list take the destination, so each is
				// filled right after its mode's Init.
				MultiZoneMode.Set12VListViewItem(iDestination);
				InitInputSetting();
				InputMode.SetInputSettingListViewItem(iDestination);
				InitTunerSetting();
				InitTunerXMSIRIUSSetting();
				InitSHOUTcastSetting();
				InitIRCodeSetting();
				IRCodeMode.SetIRMacroSettingListViewItem();
				InitNetWorkSetting();
				InitSystemSetting();
			}
			else {
				// a receiver whose interface version is not this program's: firmware update only
				MessageBox.Show(result == CheckResult.UPPER ? Resources.FirmIsOlder : Resources.ApliIsOlder,"ES Utility");
				ChangeMaintenanceMode();
			}

			// Discovery and removal events are subscribed only after setup has succeeded, so every
			// early return above leaves them unsubscribed.
			m_iStrDataIF.IPSTRDiscovered += new _IIPSTRSettingsEvents_IPSTRDiscoveredEventHandler(IPSTRDataIF_IPSTRDiscovered);
			m_iStrDataIF.IPSTRRemoved += new _IIPSTRSettingsEvents_IPSTRRemovedEventHandler(IPSTRDataIF_IPSTRRemoved);
		}

		/// <summary>
		/// Undo what Form1_Load set up: the receiver's events and the data interface.
		/// </summary>
		void releaseDeviceHandler() {
			// A new delegate for the same target and method compares equal, so -= removes the
			// handler added in Form1_Load.
			m_iStrDataIF.IPSTRDiscovered -= new _IIPSTRSettingsEvents_IPSTRDiscoveredEventHandler(IPSTRDataIF_IPSTRDiscovered);
			m_iStrDataIF.IPSTRRemoved -= new _IIPSTRSettingsEvents_IPSTRRemovedEventHandler(IPSTRDataIF_IPSTRRemoved);
			try {
				// Errors from Terminate are swallowed, so teardown continues past them.
				m_iStrDataIF.Terminate();
			}
			catch {
			}
		}

		/// <summary>
		/// Updata Tab display，Maintainence Mode
		/// </summary>
		void ChangeMaintenanceMode() {

			// change to Maintain Mode
			m_bMaintenanceMode = true;
			// Only the system page is initialised in this mode. Its controls are then disabled,
			// and the load, save, read and write buttons are turned off, so no settings transfer
			// can start.
			InitSystemSetting();

			// maintain mode:Disable SYSTEM Setting Controller
			comboBoxSysSrceen.Enabled		= false;
			comboBoxSys232C.Enabled			= false;
			comboBoxSysLanguage.Enabled		= false;
			textBoxFWLocation.Enabled		= false;
			comboBoxSysServer.Enabled			= false;

			// maintain mode: Clear All Button
			buttonMainLoad.Enabled	= false;
			buttonMainSave.Enabled	= false;
			buttonMainRead.Enabled	= false;
			buttonMainWrite.Enabled	= false;
			labelForm1Mode.Text = "System Settings";
			DrawModeLine();
		}

		void Form1_Shown(object sender, System.EventArgs e) {
			//
			// NOTE:FormS.Show() call this function after Visible property is set to true;
			//
			// Mono raises Shown even after Form1_Load closed the form.
			if(bForceClose) {
				return;
			}

			RefreshFirmwareUpdate(0);

			// Tells the splash window that startup is done, before the possibly long read below.
			PostMessage((IntPtr)m_hWndSplash, WM_USER_SPLASH,(IntPtr)SPLASH_MSG_COMPLETED,(IntPtr)0);
			if(!m_bMaintenanceMode) {
				// normal mode
				if(ReadAllSetting()==false) {
					// After a failed read the form is closed; in offline mode the modes still
					// display what they hold and their flags are cleared.
					ForceClose();
					if(m_bIsOfflineMode) {
						DisplayAllData();
						ParamUpdatedAll(false);
					}
					return;
				}
				DisplayAllData();
				ParamUpdatedAll(false);
			}
			else {
				// Mode 9 is the system page, matching the tenth title. Its list item is selected
				// and the list disabled, so the user cannot leave it.
				m_iSettingIndex = GetModeIndex(9);
				listViewSetting.Items[m_iSettingIndex].Selected = true;
				listViewSetting.EnsureVisible(m_iSettingIndex);
				listViewSetting.BackColor = Color.White;
				listViewSetting.Enabled = false;


				// Maintain Mode
                for (int i = tabControlSetting.TabCount, j = 0; j < (i - 1); j++)
                {
                    // Disposing page 0 TabCount-1 times removes every page but the last. With 4
                    // pages, 3 are disposed and the former fourth page is the one left and shown.
                    tabControlSetting.TabPages[0].Dispose();
                }
				tabControlSetting.TabPages[0].Show();
			}
			listViewSetting.Focus();
			m_bSpkSeatingPositionEnable = true;
		}
		void SetCustomMenu() {
			// Runs on every system menu popup. If the About item already exists it is deleted by
			// command first, so repeated popups keep a single copy; it is then inserted two
			// positions above the end, at position 5 when the menu has 7 items.
			uint uiSysMenuHandle = GetSystemMenu(this.Handle, 0);
			if(bCustomMenuCreated) {
				DeleteMenu(uiSysMenuHandle, ID_MENU_ABOUT, 0);
			}
			else {
				bCustomMenuCreated = true;
			}
			uint count = GetMenuItemCount(uiSysMenuHandle);
			InsertMenu(uiSysMenuHandle, count-2, MF_BYPOSITION|MF_STRING, ID_MENU_ABOUT, "About ES Utility");
		}

		/// <summary>
		/// m_bLock is set around WriteAllData, so WndProc refuses an end-of-session query that
		/// arrives during a write.
		/// </summary>
		bool IsLock() {
			return m_bLock;
		}
		void Lock() {
			m_bLock = true;
		}
		void UnLock() {
			m_bLock = false;
		}
		// add custom menu - Communication
		// Receive Function
		//   Name：void WndProc(ref Message m)
		//   Input：m→Message metadata
		//   Output：-
		protected override void WndProc(ref Message m) {
			// The low 16 bits of wParam carry the command id. Id 10000 opens the About dialog, and
			// that message is not passed to the base handler.
			if(m.Msg == WM_SYSCOMMAND) {
				if((m.WParam.ToInt32() & 0xFFFF) == 10000) {
					// Call custom dialog bed
					About aboutDialog = new About();
					aboutDialog.StartPosition = FormStartPosition.CenterParent;
					aboutDialog.ShowDialog();
					return;
				}
			}
			else if(m.Msg == WM_QUERYENDSESSION) {
				// A Result of 0 refuses to end the session: always while locked, and otherwise
				// when any mode has unsaved changes. The close is posted rather than done here, so
				// Close runs after this message has been answered.
				if(IsLock()) {
					m.Result = (IntPtr)0;
				}
				else {
					m.Result = (IntPtr)(IsParamUpdated() ? 0 : 1);
                    PostMessage(this.Handle, (int)WM_USER_CLOSE, (IntPtr)0, (IntPtr)0);
				}
				return;
			}
			else if(m.Msg == WM_USER_CLOSE) {
				Close();
				return;
			}
			else if(m.Msg == WM_INITMENUPOPUP) {
				// create custom menu on system menu
				if(((int)(IntPtr)m.LParam & 0xFFFF0000) != 0) {
					// The high word of lParam is nonzero only when the popup is the window's
					// system menu, the only menu that gets the About item.
					SetCustomMenu();
				}
			}
			base.WndProc(ref m);
		}
		void DrawModeLine() {
			int nTop = 11 - labelForm1Mode.Height/2 + panel1.Top;
			labelForm1Mode.Location = new Point(tabControlSetting.Left+(tabControlSetting.Width/2-labelForm1Mode.Width/2), nTop);
            labelForm1Mode.Font = SettingModeFont;
		    pictureBoxMode.Size = new Size(panel1.Size.Width, 22);
            labelBorderLine.Location = new Point(pictureBoxMode.Left, 21);
			labelBorderLine.Size = new Size(panel1.Size.Width, 1);
		}
		void Form1_Resize(object sender, System.EventArgs e) {
			DrawModeLine();
		}

		/// <summary>
		/// Handling key action.
		/// Set Edit mode NotEnabled when pressed Enter.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void Form1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Edit mode recognizes return as a determination input key
			if(e.KeyCode == Keys.Return && !m_bMaintenanceMode) {
				// Return commits the edit windows of these seven modes. In maintenance mode they
				// never got controls from Init, and Return is ignored there.
				SpeakerMode.DestroyAllEditWindow(true);
				InputMode.DestroyAllEditWindow(true);
				TunerMode.DestroyAllEditWindow(true);
				TunerXMSIRIUSMode.DestroyAllEditWindow(true);
				SHOUTcastMode.DestroyAllEditWindow(true);
				NetWorkMode.DestroyAllEditWindow(true);
				IRCodeMode.DestroyAllEditWindow(true);
			} else if (e.KeyCode == Keys.F1) {
				button_Help_Show();
			}
		}

		/// <summary>
		/// Close Form1
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void buttonMainClose_Click(object sender, System.EventArgs e) {
			Close();
		}

		/// <summary>
		/// Read data
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void buttonMainRead_Click(object sender, System.EventArgs e) {
			ReadAllSettingDialog();
		}
		void ReadAllSettingDialog() {
			string message;
			message = Resources.ReadFronAVReceiver;
			if(MessageBox.Show(message,Resources.ReadFromAVRcv,MessageBoxButtons.YesNo)==System.Windows.Forms.DialogResult.Yes) {
				this.Refresh();	// in order to refresh the display
				this.Cursor = Cursors.WaitCursor;
				// A failed read closes the form; the wait cursor is reset only after a successful
				// read.
				if(ReadAllSetting()==false) {
					ForceClose();
					return;
				}
				DisplayAllData();
				ParamUpdatedAll(false);
				this.Cursor = Cursors.Arrow;
			}
			else {
				this.Refresh();	// in order to refresh the display
			}
		}

		/// <summary>
		/// Read all Settings From AV Receiver
		/// </summary>
		/// <returns> result at reading </returns>
		bool ReadAllSetting() {

			// Showing the dialog modally runs ReadAllSetting_Callback, and the callback's
			// m_CallbackResult becomes the return value: false unless every step finished.
			Progress dlg = new Progress(m_iStrDataIF);

			dlg.SetWindowTitle(Resources.ReadFromAVRcv);
			dlg.SetMessage(Resources.NowReading);
			dlg.CallbackFunc += new System.EventHandler(ReadAllSetting_Callback);

			dlg.ShowDialog();

			return dlg.m_CallbackResult;
		}

		void ShowListviewModeSetting( int iDestination ) {
			// check show tab flag
			int tabFlags = (int)ModelInfo.GetShowTabFlags();
			int iRemoved = 0;

			for(int i = 0 ; i < 10 ; i++) {
				if((tabFlags&1) == 1) {
					// flag is ON
					m_aryModeSetting.Add(i);
				}
				else {
					// flag is OFF
					// remove tabpages from tabcontrol
					tabControlSetting.TabPages[i - iRemoved].Dispose();
					iRemoved++;
					// do not add these mode to the array
				}
				tabFlags >>= 1;
			}

			int modeIndex = 0;
			for(int i = 0; i < m_aryModeSetting.Count; i++) {
				// Each mode has three consecutive images, and the list uses the second one, so
				// mode 5 gets image 16; the first item is then given the third. The access to
				// m_aryModeSetting[0] needs at least one visible mode.
				modeIndex = int.Parse(m_aryModeSetting[i].ToString());
				// add item into listview
				listViewSetting.Items.Add("", modeIndex * 3 + 1);
			}
			// show ON icon at the topmost item
			listViewSetting.Items[0].ImageIndex = (int.Parse(m_aryModeSetting[0].ToString()) * 3) + 2;
		}

		/// <summary>
		/// Converts a mode number to its list and tab position, giving -1 when the model hides that
		/// mode.
		/// </summary>
		int GetModeIndex( int iMode ) {
			return m_aryModeSetting.IndexOf(iMode);
		}
		int GoModeSetting( int iMode ) {
			int	iModeIndex;
			// For a hidden mode nothing changes and -1 is returned; otherwise the mode becomes
			// current and ChangeSettingMode handles the switch.
			iModeIndex = m_aryModeSetting.IndexOf(iMode);
			if(iModeIndex==-1) {
				return -1;
			}

			m_iSettingIndex = iModeIndex;
			ChangeSettingMode();
			listViewSetting.Focus();

			return iModeIndex;
		}


		void ReadAllSetting_Callback(object sender,System.EventArgs e) {
			((Progress)sender).m_CallbackResult = false;
			// The result starts false and only the final line sets it true, so any failed step
			// returns false. The system page is read first and unconditionally, then only the
			// visible modes; each call passes 1, whereas LoadSetting passes 0 after loading a file
			// into the interface.
			if(!SystemSettingMode.GetDataFromIF(1)) {
				return;
			}
			ShowTabFlags tabFlags = ModelInfo.GetShowTabFlags();
			((Progress)sender).SetProgressPos(7);
			// Progress positions run from 7 to 100 in steps of about a fifteenth, and steps for
			// hidden modes are skipped, so the bar jumps over them.
			if((tabFlags&ShowTabFlags.Network) == ShowTabFlags.Network) {
				if(!NetWorkMode.GetDataFromIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(13);
			}
			if((tabFlags&ShowTabFlags.SHOUTcast) == ShowTabFlags.SHOUTcast) {
				if(!SHOUTcastMode.GetDataFromIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(20);
			}
			if((tabFlags&ShowTabFlags.Speaker) == ShowTabFlags.Speaker) {
				if(!SpeakerMode.GetDataFromIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(27);
			}
			if((tabFlags&ShowTabFlags.Surround) == ShowTabFlags.Surround) {
				if(!SurroundMode.GetDataFromIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(33);
			}
			if((tabFlags&ShowTabFlags.EQ) == ShowTabFlags.EQ) {
				if(!EQSettingMode.GetDataFromIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(40);
			}
			if((tabFlags&ShowTabFlags.MultiZone) == ShowTabFlags.MultiZone) {
				if(!MultiZoneMode.GetDataFromIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(47);
			}
			if((tabFlags&ShowTabFlags.Input) == ShowTabFlags.Input) {
				// Input is read in two parts, per-source data and then global data, and both must
				// succeed.
				if(!InputMode.GetIndividualDataFromIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(53);
				if(!InputMode.GetGlobalDataFromIF(1)) {
					return;
				}
			}
			if((tabFlags&ShowTabFlags.Tuner) == ShowTabFlags.Tuner) {
				((Progress)sender).SetProgressPos(60);
				// AM is read before FM here, while a write sends FM first.
				if(!TunerMode.GetAMDataFromIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(67);
				if(!TunerMode.GetFMDataFromIF(1)) {
					return;
				}
				if(ModelInfo.GetDestination()!=enumModelDestination.EU) {	// EU（ヨーロッパ）の場合は、XM&SIRIUSは読み込まない。
					((Progress)sender).SetProgressPos(73);
					if(!TunerXMSIRIUSMode.GetXMDataFromIF(1)) {
						return;
					}
					((Progress)sender).SetProgressPos(80);
					if(!TunerXMSIRIUSMode.GetSRDataFromIF(1)) {
						return;
					}
				}
			}
			if((tabFlags&ShowTabFlags.QuickClick) == ShowTabFlags.QuickClick) {
				((Progress)sender).SetProgressPos(87);
				if(!IRCodeMode.GetPresetDataFromIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(93);
				if(!IRCodeMode.GetMacroDataFromIF(1)) {
					return;
				}
			}
			((Progress)sender).SetProgressPos(100);
			((Progress)sender).m_CallbackResult = true;
		}

		/// <summary>
		/// display from IF to dialog
		/// </summary>
		void DisplayAllData() {
			SpeakerMode.DisplayData();
			SurroundMode.DisplayData();
			EQSettingMode.DisplayData();
			MultiZoneMode.DisplayData();
			MultiZoneMode.UnCheckAllCheckBox();
			InputMode.DisplayData();
			TunerMode.DisplayData();
			TunerXMSIRIUSMode.DisplayData();
			SHOUTcastMode.DisplayData();
			IRCodeMode.DisplayData();
			NetWorkMode.DisplayData();
			SystemSettingMode.DisplayData();
		}

		void buttonMainWrite_Click(object sender, System.EventArgs e) {
			try {

				//------------------------------------------
				// Radio
				//------------------------------------------
				int		iNoDataRow;
				if((ModelInfo.GetShowTabFlags()&ShowTabFlags.Tuner) == ShowTabFlags.Tuner) {
					// When the tuner page is shown, XM and then SIRIUS channels are validated
					// before anything is written. The first invalid list brings the tuner mode
					// forward, switches to its sub-tab (2 for XM, 3 for SIRIUS) and selects the
					// row reported in iNoDataRow.
					if(TunerXMSIRIUSMode.IsXMValidParam(out iNoDataRow)==false) {
						// Since XM page may also currently be being displayed, the mode page is also selected here.
						m_iSettingIndex = GetModeIndex(5);
						GoModeSetting(5);
						listViewSetting.EnsureVisible(GetModeIndex(5));
						tabTnrSelect.SelectTab(2);
						MessageBox.Show(Resources.InvalidXMSRChanel,Resources.WriteToAVRcv);
						// Move cursor to the focused item
						listViewTnrXM.Focus();
						listViewTnrXM.Items[iNoDataRow].Selected = true;
						return;
					}
					if(TunerXMSIRIUSMode.IsSIRIUSValidParam(out iNoDataRow)==false) {
						// Since SIRIUS may also currently be being displayed, the mode page is also selected here.
						m_iSettingIndex = GetModeIndex(5);
						GoModeSetting(5);
						listViewSetting.EnsureVisible(GetModeIndex(5));
						tabTnrSelect.SelectTab(3);
						MessageBox.Show(Resources.InvalidXMSRChanel,Resources.WriteToAVRcv);
						// Move cursor to the focused item
						listViewTnrSIRIUS.Focus();
						listViewTnrSIRIUS.Items[iNoDataRow].Selected = true;
						return;
					}
				}
				// The lock makes WndProc refuse end-of-session queries during the write. It is
				// released before a failed write closes the form.
				Lock();
				{
					bool	result = WriteAllData();
					UnLock();
					if(!result) {
						ForceClose();
						return;
					}
				}

			}
			catch(Exception exp) {
				// a write that throws is told, and leaves the lock and the cursor as before it
				UnLock();
				this.Cursor = Cursors.Arrow;
				MessageBox.Show(exp.Message,"ES Utility");
			}
		}
		bool IsNeedRestart() {
			// IPSTR2 models restart only after a network change; every other version restarts
			// after any write. This reads the network dirty flag, so WriteAllData calls it before
			// ParamUpdatedAll(false) clears the flags.
			if(ModelInfo.GetVersion()==enumModelVersion.IPSTR2) {
				if(NetWorkMode.IsParamUpdated()) {
					return true;
				}
				return false;
			}
			return true;
		}
		/// <summary>
		/// Write all setting to AV Receiver
		/// </summary>
		/// <returns> result of writing </returns>
		bool WriteAllData() {

			string	message = Resources.WantToWtiteAVRcv;
			// Answering No writes nothing and still returns true, so the caller does not close the
			// form.
			if(MessageBox.Show(message,Resources.WriteToAVRcv,MessageBoxButtons.YesNo)==System.Windows.Forms.DialogResult.Yes) {
				this.Refresh();
				this.Cursor = Cursors.WaitCursor;
				Progress	dlg = new Progress(m_iStrDataIF);

				dlg.SetWindowTitle(Resources.WriteToAVRcv);
				dlg.SetMessage(Resources.NowWriting);
				dlg.CallbackFunc += new System.EventHandler(WriteAllData_Callback);

				dlg.ShowDialog();

				// On a failed write the wait cursor stays on and false is returned, and the caller
				// then closes the form.
				if(!dlg.m_CallbackResult) {
					return false;
				}

				if(IsNeedRestart()) {
					RestartProgress	rdlg = new RestartProgress(m_iStrDataIF);
					rdlg.ShowDialog();
					// Safes the amplifier's IF waiting time. (Only if there is a restart request
					Thread.Sleep(5000);
					// If the receiver is not found again after the restart dialog and the 5-second
					// pause, false is returned and the caller closes the form.
					if(!rdlg.IsIPSTRFound()) {
						return false;
					}
				}

				// Reading everything back makes the display match the receiver and clears every
				// dirty flag.
				if(!ReadAllSetting()) {
					return false;
				}
				DisplayAllData();
				ParamUpdatedAll(false);
				this.Cursor = Cursors.Arrow;
			}
			this.Refresh();
			return true;
		}

		/// <summary>
		/// Write All Settings to AV Receiver
		/// </summary>
		/// <returns> result at writing </returns>
		void WriteAllData_Callback(object sender, System.EventArgs e) {
			// Only modes that are shown and marked changed are written, with system last, whereas
			// reading starts with system. A failure returns with the result still false and stops
			// the remaining writes; modes written before it are already on the receiver.
			ShowTabFlags tabFlags = ModelInfo.GetShowTabFlags();
			((Progress)sender).m_CallbackResult = false;

			if(((tabFlags&ShowTabFlags.Speaker) == ShowTabFlags.Speaker) && (SpeakerMode.IsParamUpdated())) {
				if(!SpeakerMode.SetDataToIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(7);
			}
			if(((tabFlags&ShowTabFlags.Surround) == ShowTabFlags.Surround) && (SurroundMode.IsParamUpdated())) {
				if(!SurroundMode.SetDataToIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(13);
			}
			if(((tabFlags&ShowTabFlags.EQ) == ShowTabFlags.EQ) && (EQSettingMode.IsParamUpdated())) {
				if(!EQSettingMode.SetDataToIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(20);
			}
			if(((tabFlags&ShowTabFlags.MultiZone) == ShowTabFlags.MultiZone) && (MultiZoneMode.IsParamUpdated())) {
				if(!MultiZoneMode.SetDataToIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(27);
			}
			if((tabFlags&ShowTabFlags.Input) == ShowTabFlags.Input) {
				// Either input flag causes both parts to be written.
				if(InputMode.IsParamIndivUpdated() || InputMode.IsParamGlobalUpdated() ) {
					if(!InputMode.SetIndividualDataToIF(1)) {
						return;
					}
					((Progress)sender).SetProgressPos(33);
					if(!InputMode.SetGlobalDataToIF(1)) {
						return;
					}
					((Progress)sender).SetProgressPos(40);
				}
			}
			if((tabFlags&ShowTabFlags.Tuner) == ShowTabFlags.Tuner) {
				// Any of the four tuner flags writes FM and AM, plus XM and SIRIUS outside EU, so
				// unchanged lists in this group are rewritten as well.
				if(TunerMode.IsFMParamUpdated() || TunerMode.IsAMParamUpdated() || TunerXMSIRIUSMode.IsXMParamUpdated() || TunerXMSIRIUSMode.IsSRParamUpdated()) {
					if(!TunerMode.SetFMDataToIF(1)) {
						return;
					}
					((Progress)sender).SetProgressPos(47);
					if(!TunerMode.SetAMDataToIF(1)) {
						return;
					}
					if(ModelInfo.GetDestination()!=enumModelDestination.EU) {	// In the case of EU (Europe), XM&SIRIUS is not written.
						((Progress)sender).SetProgressPos(53);
						if(!TunerXMSIRIUSMode.SetXMDataToIF(1)) {
							return;
						}
						((Progress)sender).SetProgressPos(60);
						if(!TunerXMSIRIUSMode.SetSRDataToIF(1)) {
							return;
						}
					}
				}
			}
			if((tabFlags&ShowTabFlags.SHOUTcast) == ShowTabFlags.SHOUTcast && SHOUTcastMode.IsParamUpdated()) {
				((Progress)sender).SetProgressPos(67);
				if(!SHOUTcastMode.SetDataToIF(1)) {
					return;
				}
			}
			if((tabFlags&ShowTabFlags.QuickClick) == ShowTabFlags.QuickClick &&( IRCodeMode.IsPresetParamUpdated() || IRCodeMode.IsMacroParamUpdated())) {
				((Progress)sender).SetProgressPos(73);
				if(!IRCodeMode.SetPresetDataToIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(80);
				if(!IRCodeMode.SetMacroDataToIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(87);
			}
			if((tabFlags&ShowTabFlags.Network) == ShowTabFlags.Network && (NetWorkMode.IsParamUpdated())) {
				if(!NetWorkMode.SetDataToIF(1)) {
					return;
				}
				((Progress)sender).SetProgressPos(93);
			}
			if((tabFlags&ShowTabFlags.System) == ShowTabFlags.System && (SystemSettingMode.IsParamUpdated())) {
				if(!SystemSettingMode.SetDataToIF(1)) {
					return;
				}
			}
			((Progress)sender).SetProgressPos(100);
			((Progress)sender).m_CallbackResult = true;
		}

		/// <summary>
		/// Set all Flag of IsParaUpdated() to the parameter specified
		/// </summary>
		/// <param Name="bUpdata"> Parameter Specified </param>
		void ParamUpdatedAll(bool bUpdata) {
			// Fifteen flags in all, since Input, Tuner, XM/SIRIUS and quick click each keep two.
			// Passing true after a file load marks everything changed; passing false after a read
			// from the receiver clears everything.
			SpeakerMode.ParamUpdated(bUpdata);
			SurroundMode.ParamUpdated(bUpdata);
			EQSettingMode.ParamUpdated(bUpdata);
			MultiZoneMode.ParamUpdated(bUpdata);
			InputMode.ParamIndivUpdated(bUpdata);
			InputMode.ParamGlobalUpdated(bUpdata);
			TunerMode.FMParamUpdated(bUpdata);
			TunerMode.AMParamUpdated(bUpdata);
			TunerXMSIRIUSMode.XMParamUpdated(bUpdata);
			TunerXMSIRIUSMode.SRParamUpdated(bUpdata);
			SHOUTcastMode.ParamUpdated(bUpdata);
			IRCodeMode.PresetParamUpdated(bUpdata);
			IRCodeMode.MacroParamUpdated(bUpdata);
			NetWorkMode.ParamUpdated(bUpdata);
			SystemSettingMode.ParamUpdated(bUpdata);
		}

		/// <summary>
		/// Load file of setting values
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void buttonMainLoad_Click(object sender, System.EventArgs e) {
			LoadSetting();
		}
		void LoadSetting() {
			OpenFileDialog dlg = new OpenFileDialog();

			dlg.Title = "Load Settings";
			dlg.FileName = Resources.AVRcvAmpSetting;
			dlg.Filter = "csv(*.csv)|*.csv";
			dlg.DefaultExt = "csv";
			dlg.FilterIndex = 1;
			dlg.RestoreDirectory = true;
			dlg.ShowReadOnly = true;
			dlg.ReadOnlyChecked = true;
			// With CheckFileExists off, extension and existence are checked by hand below, each
			// with its own message; the extension test is case-sensitive.
			dlg.CheckFileExists = false;

			if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				// check the extension
				if(!dlg.FileName.EndsWith(".csv")) {
					MessageBox.Show(Resources.CantLoadSettingFormat,"Error");
					dlg.Dispose();	// to be resource free
					return;
				}

				if(System.IO.File.Exists(dlg.FileName)==false) {
					MessageBox.Show(Resources.CantLoadSettigSpecified,"Error");
					dlg.Dispose();	// to be resource free
					return;
				}

				try {
					// On failure, the interface's own last error text is shown and nothing is
					// redisplayed.
					m_iStrDataIF.LoadSettings( dlg.FileName );
				}
				catch {
					string	errMsg=null;
					m_iStrDataIF.GetLastError( out errMsg );
					MessageBox.Show(errMsg,"Error");

					dlg.Dispose();	// to be resource free
					return;
				}

				// acquire from IF to dialog( Method : GetDataFromIF )
				SpeakerMode.GetDataFromIF(0);
				SurroundMode.GetDataFromIF(0);
				EQSettingMode.GetDataFromIF(0);
				MultiZoneMode.GetDataFromIF(0);
				InputMode.GetIndividualDataFromIF(0);
				InputMode.GetGlobalDataFromIF(0);
				TunerMode.GetFMDataFromIF(0);
				TunerMode.GetAMDataFromIF(0);
				TunerXMSIRIUSMode.GetXMDataFromIF(0);
				TunerXMSIRIUSMode.GetSRDataFromIF(0);
				SHOUTcastMode.GetDataFromIF(0);
				IRCodeMode.GetPresetDataFromIF(0);
				IRCodeMode.GetMacroDataFromIF(0);
				NetWorkMode.GetDataFromIF(0);
				SystemSettingMode.GetDataFromIF(0);

				// Change Flag to background color of IsParaUpdated
				ParamUpdatedAll(true);

				// Redraw display
				SpeakerMode.DisplayData();
				SurroundMode.DisplayData();
				EQSettingMode.DisplayData();
				MultiZoneMode.DisplayData();
				MultiZoneMode.UnCheckAllCheckBox();
				InputMode.DisplayData();
				TunerMode.DisplayData();
				TunerXMSIRIUSMode.DisplayData();
				SHOUTcastMode.DisplayData();
				IRCodeMode.DisplayData();
				NetWorkMode.DisplayData();
				SystemSettingMode.DisplayData();
			}
			dlg.Dispose();	// to be resource free
		}

		/// <summary>
		/// Save File of setting values
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void buttonMainSave_Click(object sender, System.EventArgs e) {
			// Pushes every mode's page values into the interface with argument 0, whatever the tab
			// flags, then saves the interface contents to the chosen CSV file. Any exception shows
			// the interface's last error.
			SaveFileDialog dlg = new SaveFileDialog();

			dlg.Title = "Save Settings";
			dlg.FileName = Resources.AVRcvAmpSetting;
			dlg.Filter = "csv(*.csv)|*.csv";
			dlg.DefaultExt = "csv";
			dlg.FilterIndex = 1;
			dlg.RestoreDirectory = true;
			dlg.OverwritePrompt = true;
			// AddExtension appends .csv when the user typed no extension, so such names pass the
			// extension check below.
			dlg.AddExtension = true;

			if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				// check the extension
				if(!dlg.FileName.EndsWith(".csv")) {
					MessageBox.Show(Resources.CantSaveSetting,"Error");
					dlg.Dispose();	// to be resource free
					return;
				}

				// acquire from dialog to IF( Method : SetDataToIF )
				try {
					SpeakerMode.SetDataToIF(0);
					SurroundMode.SetDataToIF(0);
					EQSettingMode.SetDataToIF(0);
					MultiZoneMode.SetDataToIF(0);
					InputMode.SetIndividualDataToIF(0);
					InputMode.SetGlobalDataToIF(0);
					TunerMode.SetFMDataToIF(0);
					TunerMode.SetAMDataToIF(0);
					TunerXMSIRIUSMode.SetXMDataToIF(0);
					TunerXMSIRIUSMode.SetSRDataToIF(0);
					SHOUTcastMode.SetDataToIF(0);
					IRCodeMode.SetPresetDataToIF(0);
					IRCodeMode.SetMacroDataToIF(0);
					NetWorkMode.SetDataToIF(0);
					SystemSettingMode.SetDataToIF(0);

					// save from IF to file
					m_iStrDataIF.SaveSettings( dlg.FileName );

				}
				catch {
					string	errMsg=null;
					m_iStrDataIF.GetLastError( out errMsg );
					MessageBox.Show(errMsg,"Error");
				}
			}
			dlg.Dispose();	// to be resource free
		}

		//------------------------------------------------------
		/// <summary>
		/// Setting Mode Tab Control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void tabControlSetting_SelectedIndexChanged(object sender, System.EventArgs e) {
			// m_bModeTabChanged stays set while ChangeSettingMode handles a switch, so a tab
			// change arriving then is not handled a second time. Tab and list positions match, so
			// the tab index becomes the list index directly.
			if(!m_bMaintenanceMode && !m_bModeTabChanged) {
				m_iSettingIndex = tabControlSetting.SelectedIndex;
				listViewSetting.Focus();
				ChangeSettingMode();
				tabControlSetting.SelectedIndex = m_iSettingIndex;
				tabControlSetting.Focus();
				listViewSetting.EnsureVisible(m_iSettingIndex);
			}
		}
		void tabControlSetting_Selected(object sender, TabControlEventArgs e) {
			// Quick click is mode 7, and its data is redisplayed every time its page is selected;
			// it holds the same input source list view as InputMode.
			if(m_iSettingIndex == GetModeIndex(7)) {
				IRCodeMode.DisplayData();
			}
		}
		/// <summary>
		/// Setting Mode List Item 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void listViewSetting_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
			m_iSettingIndex = e.ItemIndex;
			ChangeSettingMode();
			listViewSetting.Focus();
		}
		void ChangeSettingMode() {
			ChangeSettingMode_Internal();
		}

		void ChangeSettingMode_Internal() {
			// The flag is raised for the whole switch and dropped only on the two early exits.
			// Re-selecting the current item simply deselects it.
			m_bModeTabChanged = true;
			if(listViewSetting.FocusedItem == null) {
				m_bModeTabChanged = false;
				return;
			}
			if(m_iSettingIndex == m_iOldSelectedIndex) {
				listViewSetting.Items[m_iSettingIndex].Selected = false;
				m_bModeTabChanged = false;
				return;
			}
			// CheckWriteDialog is reached through a worker thread that Invokes it on the UI
			// thread. The UI thread runs it only after the current event handler has returned, and
			// the worker blocks until it finishes.
			Thread	newThread = new Thread(new ThreadStart(worker));
			newThread.Start();
		}

		void worker() {
			this.Invoke(new CheckWriteDelegate(CheckWriteDialog));
		}

		/// <summary>
		/// Reports m_bChangeAvReceiver to callers outside the form.
		/// </summary>
		public bool IsChangeAvReceiver() {
			return m_bChangeAvReceiver;
		}
	}
}
