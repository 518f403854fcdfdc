/*
 * Declares managed mirrors of the native settings structures and the event interface that a COM
 * settings component uses, so the marshaler can move data across the interop boundary. Every
 * struct is sequential and packed to 4 bytes, so field order here is the native byte order. Large
 * settings records hold smaller ones either inline or in fixed ByValArray slots. Strings travel as
 * BSTR pointers, so a record's native size depends on pointer width. Several named structs repeat
 * a numbered struct's fields exactly, so values can be copied between them field by field.
 */
namespace IPSTRDataIFLib
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System;

	/// <summary>
	/// Has the same fields in the same order as the _0040 struct. It holds no pointers, so its
	/// native size is 48 bytes on any bitness: 4 ints (16 bytes), then 3 two-int records (24
	/// bytes), then 2 ints (8 bytes).
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct SYSTEM_SETTINGS
	{
		public int m_nScreenSaver;
		public int m_nRS232CControl;
		public int m_nLanguage;
		public int m_nServerFunction;
		/// <summary>
		/// Each version is stored as a two-int _0037 record of m_nUpper and m_nLower. How that pair
		/// forms a version number is not decided here.
		/// </summary>
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_SystemVersion;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_PNXVersion;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_STRPackVersion;
		public int m_nUpdate_Mode;
		public int m_nDestination;
	}
	/// <summary>
	/// Matches _0014 field for field. It is six ints, 24 bytes, with no pointers, so its layout is
	/// the same for 32-bit and 64-bit callers.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct TRIGGER_SETTINGS
	{
		public int m_nMainZone_12VTrigger;
		public int m_nZone2_12VTrigger;
		public int m_nZone3_12VTrigger;
		public int m_nInputTrigger1;
		public int m_nInputTrigger2;
		public int m_nPartySetup;
	}
	/// <summary>
	/// Matches _0024 exactly. On 32-bit the native size is 4 + 16×4 + 255×8 = 2108 bytes, because
	/// each _0022 entry is two 4-byte BSTR pointers.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct XM_TUNER_AVAILABLE_STAUTS
	{
		public int m_nXM_Available_Flag;
		/// <summary>
		/// ByValArray reserves exactly 16 ints inline instead of a pointer. Allocate the managed
		/// array with 16 elements before marshaling to native, because a default-constructed struct
		/// leaves it null.
		/// </summary>
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public int[] m_nXM_Available;
		/// <summary>
		/// Holds 255 inline channel entries. Each one carries two BSTRs that the marshaler
		/// allocates when writing to native and frees when reading back.
		/// </summary>
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 255, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0022[] m_XM;
	}
	/// <summary>
	/// Matches _0025. It has 30 inline channel and SF pairs (240 bytes), followed by one BSTR.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct XM_TUNER_PRESET_SETTINGS
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0023[] m_XM;
		/// <summary>
		/// A null managed string marshals as a null BSTR. A non-null string is copied into a newly
		/// allocated BSTR.
		/// </summary>
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strXM_RadioID;
	}
	/// <summary>
	/// InterfaceType 2 declares a pure IDispatch interface. The COM source raises events by DispId,
	/// so the DispId values, not the method names or their order, decide which handler runs.
	/// </summary>
	[ComImport, TypeLibType((short)4096), Guid("3EA691DA-5308-4A5E-B9D5-D00C2CF08666"), InterfaceType((short)2)]
	public interface _IIPSTRSettingsEvents
	{
		/// <summary>
		/// InternalCall means the runtime supplies the body. PreserveSig passes the call through
		/// without HRESULT translation.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
		void StatusChanged([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStatus);
		/// <summary>
		/// The only event that carries data: an int cookie plus model name and IP address as BSTRs,
		/// all marked In so they flow only into the handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
		void IPSTRDiscovered([In] int nCookie, [In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrModelName, [In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrIPAddr);
		/// <summary>
		/// This and the next three events carry no arguments, so the DispId alone tells the handler
		/// what happened.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
		void IPSTRRemoved();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
		void SearchCompleted();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
		void FWUpdaterDiscovered();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
		void FWUpdaterRemoved();
	}
	/// <summary>
	/// There is one delegate per event method, named by its suffix and sharing its parameter list.
	/// ComVisible(false) keeps these delegate types out of what COM clients see.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IIPSTRSettingsEvents_FWUpdaterDiscoveredEventHandler();
	[ComVisible(false)]
	public delegate void _IIPSTRSettingsEvents_FWUpdaterRemovedEventHandler();
	/// <summary>
	/// The parameter attributes repeat those of IPSTRDiscovered, so a handler of this type receives
	/// the same cookie and two strings with no conversion.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IIPSTRSettingsEvents_IPSTRDiscoveredEventHandler([In] int nCookie, [In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrModelName, [In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrIPAddr);
	[ComVisible(false)]
	public delegate void _IIPSTRSettingsEvents_IPSTRRemovedEventHandler();
	[ComVisible(false)]
	public delegate void _IIPSTRSettingsEvents_SearchCompletedEventHandler();
	[ComVisible(false)]
	public delegate void _IIPSTRSettingsEvents_StatusChangedEventHandler([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStatus);
	/// <summary>
	/// Per-position speaker record: a name, then 31 ints, then 8 reserved ints. That is 4 + 124 +
	/// 32 = 160 bytes on 32-bit, and 164 on 64-bit, where the leading BSTR takes 8 bytes.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0009
	{
		/// <summary>
		/// Because the name comes first, pointer width shifts the offset of every int after it.
		/// </summary>
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strPosition_Name;
		public int m_nSpeakerPattern;
		public int m_nCenterADownMix;
		public int m_nFrontL_Level;
		public int m_nFrontL_Distance;
		public int m_nFrontL_Size;
		public int m_nFrontR_Level;
		public int m_nFrontR_Distance;
		public int m_nFrontR_Size;
		public int m_nCenter_Level;
		public int m_nCenter_Distance;
		public int m_nCenter_Size;
		public int m_nSurroundL_Level;
		public int m_nSurroundL_Distance;
		public int m_nSurroundL_Size;
		public int m_nSurroundR_Level;
		public int m_nSurroundR_Distance;
		public int m_nSurroundR_Size;
		public int m_nSurroundBack_Level;
		public int m_nSurroundBack_Distance;
		public int m_nSurroundBack_Size;
		public int m_nSurroundBackL_Level;
		public int m_nSurroundBackL_Distance;
		public int m_nSurroundBackL_Size;
		public int m_nSurroundBackR_Level;
		public int m_nSurroundBackR_Distance;
		public int m_nSurroundBackR_Size;
		public int m_nSubWoofer_Level;
		public int m_nSubWoofer_Distance;
		public int m_nCrossoverFreq_Front;
		public int m_nCrossoverFreq_Center;
		public int m_nCrossoverFreq_Surround;
		/// <summary>
		/// The 8 reserved ints are kept inline, so they hold the record at a fixed size. Allocate
		/// exactly 8 elements.
		/// </summary>
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public int[] m_nReserverd;
	}
	/// <summary>
	/// Settings shared by all positions; four ints, 16 bytes.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0010
	{
		public int m_nSpeakerImpedance;
		public int m_nSurroundBackAssign;
		public int m_nDRangeComp;
		public int m_nDistanceUnit;
	}
	/// <summary>
	/// Three position records followed by one common block. On 32-bit that is 3×160 + 16 = 496
	/// bytes, with m_Common at offset 480.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0011
	{
		/// <summary>
		/// Exactly 3 positions are reserved inline. Index 0 sits at offset 0, index 1 at 160 and
		/// index 2 at 320 on 32-bit.
		/// </summary>
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0009[] m_Pos;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0010 m_Common;
	}
	/// <summary>
	/// Five ints, 20 bytes, with no pointers.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0012
	{
		public int m_nEnhanced_Surround_Mode;
		public int m_nCinemaStudioEXA_Level;
		public int m_nCinemaStudioEXB_Level;
		public int m_nCinemaStudioEXC_Level;
		public int m_nHD_DCS;
	}
	/// <summary>
	/// A bass and treble pair for each of the three channel groups; six ints, 24 bytes.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct EQ_SETTINGS
	{
		public int m_nEQ_FrontBass;
		public int m_nEQ_FrontTreble;
		public int m_nEQ_CenterBass;
		public int m_nEQ_CenterTreble;
		public int m_nEQ_SurroundBass;
		public int m_nEQ_SurroundTreble;
	}
	/// <summary>
	/// The same fields as TRIGGER_SETTINGS, so either can be filled from the other.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0014
	{
		public int m_nMainZone_12VTrigger;
		public int m_nZone2_12VTrigger;
		public int m_nZone3_12VTrigger;
		public int m_nInputTrigger1;
		public int m_nInputTrigger2;
		public int m_nPartySetup;
	}
	/// <summary>
	/// Per-input record: two BSTRs around an int, then 7 ints, then 10 reserved ints. That is
	/// 4+4+4+28+40 = 80 bytes on 32-bit.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0015
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strFunction;
		public int m_nIcon;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strName;
		public int m_nVAssign;
		public int m_nAAssign;
		public int m_nSF;
		public int m_nAVSync;
		public int m_nDPriority;
		public int m_nSWLevel;
		public int m_nSWLPF;
		/// <summary>
		/// Ten reserved ints inline; the array must be allocated with 10 elements before marshaling
		/// to native.
		/// </summary>
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public int[] m_nReserved;
	}
	/// <summary>
	/// 22 input records inline, 22×80 = 1760 bytes on 32-bit.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0016
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 22, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0015[] m_Input;
	}
	/// <summary>
	/// Twelve int flags and modes, 48 bytes, with no nested records.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct GLOBAL_INPUT_SETTINGS
	{
		public int m_nAudio_DualMono;
		public int m_nAudio_DigitalLegatoLinear;
		public int m_nNightMode;
		public int m_nVideo_Resolution;
		public int m_nVide_ZoneResolution;
		public int m_nControl_for_HDMI;
		public int m_nHDMI_AudioOut;
		public int m_nHDMI_HATS;
		public int m_nHDMI_VideoDirect;
		public int m_nHDMI_Sound_Field;
		public int m_nHDMI_24p_Sync;
		public int m_nHDMI_Pass_Through;
	}
	/// <summary>
	/// One FM preset: a name BSTR, then frequency, mode and SF. That is 16 bytes on 32-bit.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0018
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strName;
		public int m_nFrequency;
		public int m_nMode;
		public int m_nSF;
	}
	/// <summary>
	/// 30 FM presets inline, 30×16 = 480 bytes on 32-bit.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct FM_TUNER_SETTINGS
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0018[] m_FM;
	}
	/// <summary>
	/// Like the FM preset but without a mode field, so it is 12 bytes on 32-bit.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0020
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strName;
		public int m_nFrequency;
		public int m_nSF;
	}
	/// <summary>
	/// The step int comes before the presets, so the array starts at offset 4. Total is 4 + 30×12 =
	/// 364 bytes on 32-bit.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct AM_TUNER_SETTINGS
	{
		public int m_nAM_FrequencyStep;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0020[] m_AM;
	}
	/// <summary>
	/// A channel name and category pair, used as the element type of both the XM and the SR
	/// availability lists.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0022
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strCHName;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strCHCategory;
	}
	/// <summary>
	/// A channel number and SF pair, the preset slot type for both XM and SR; 8 bytes.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0023
	{
		public int m_nCHNumber;
		public int m_nSF;
	}
	/// <summary>
	/// Field-for-field the same as XM_TUNER_AVAILABLE_STAUTS.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0024
	{
		public int m_nXM_Available_Flag;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public int[] m_nXM_Available;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 255, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0022[] m_XM;
	}
	/// <summary>
	/// Field-for-field the same as XM_TUNER_PRESET_SETTINGS.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0025
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0023[] m_XM;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strXM_RadioID;
	}
	/// <summary>
	/// Has the _0024 shape, with SR-named fields and the same element types and counts.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0026
	{
		public int m_nSR_Available_Flag;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public int[] m_nSR_Available;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 255, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0022[] m_SR;
	}
	/// <summary>
	/// Has the _0025 shape: 30 SR preset slots, then an ID BSTR.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0027
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0023[] m_SR;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strSR_ID;
	}
	/// <summary>
	/// Two BSTRs; the field name m_strTitile is the name the marshaler and callers bind to.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0028
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strTitile;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strURL;
	}
	/// <summary>
	/// 30 title and URL entries inline, 240 bytes on 32-bit.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0029
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0028[] m_SC;
	}
	/// <summary>
	/// Only 30 ints, with no names or numbers beside them.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0030
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public int[] m_nSF;
	}
	/// <summary>
	/// Four ints, 16 bytes. It is the element type of every field of _0032.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031
	{
		public int m_nCategory;
		public int m_nManufacturer;
		public int m_nPPCode_ID;
		public int m_nCode;
	}
	/// <summary>
	/// Holds 20 _0031 records in all: 2 video, 9 single fields, 6 HDMI and 3 more. That is 20×16 =
	/// 320 bytes, and the struct holds no pointers.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0032
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031[] m_Video;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_BD;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_DVD;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_SAT;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_TV;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_Tape;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_MD;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_CD;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_Tuner;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_MultiIn;
		/// <summary>
		/// Six HDMI records inline; with the 2 video records and 9 singles before it, this array
		/// starts at offset 11×16 = 176.
		/// </summary>
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031[] m_HDMI;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_CCTV;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_Projector;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_Light;
	}
	/// <summary>
	/// One step of three ints, 12 bytes.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0033
	{
		public int m_nComponent;
		public int m_nCode;
		public int m_nDuration;
	}
	/// <summary>
	/// A named sequence of 20 steps plus an interval. That is 4 + 240 + 4 = 248 bytes on 32-bit,
	/// and 252 on 64-bit because Pack 4 lets the 8-byte BSTR sit on a 4-byte boundary.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0034
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strName;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0033[] m_Step;
		public int m_nInterval;
	}
	/// <summary>
	/// 20 sequences inline, 20×248 = 4960 bytes on 32-bit.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0035
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0034[] m_Input;
	}
	/// <summary>
	/// Three ints. It is used for the MAC address fields of _0038 and _0039.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0036
	{
		public int m_nUpper;
		public int m_nMiddle;
		public int m_nLower;
	}
	/// <summary>
	/// Two ints. It is used for versions and for the IP address, subnet mask, gateway and DNS
	/// fields.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037
	{
		public int m_nUpper;
		public int m_nLower;
	}
	/// <summary>
	/// One client entry: name, IP, MAC and a connection int. That is 4 + 8 + 12 + 4 = 28 bytes on
	/// 32-bit.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0038
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strName;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_IPAddress;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0036 m_MacAddress;
		public int m_nConnection;
	}
	/// <summary>
	/// Network settings. The BSTRs at the start and in the middle make the offsets of later fields
	/// depend on pointer width.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0039
	{
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strNetwork_Name;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0036 m_MacAddress;
		public int m_nIPSetup;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_IPAddress;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_SubnetMask;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_DefaultGateway;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_PrimaryDNS;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_SecondaryDNS;
		public int m_nProxyServer;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string m_strProxyAddress;
		public int m_nProxyPort;
		public int m_nAutoPermission;
		/// <summary>
		/// Ten client slots inline, 280 bytes on 32-bit; each slot's name is its own BSTR.
		/// </summary>
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = (System.Runtime.InteropServices.UnmanagedType)80)]
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0038[] m_Client;
	}
	/// <summary>
	/// The same fields in the same order as SYSTEM_SETTINGS.
	/// </summary>
	[StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0040
	{
		public int m_nScreenSaver;
		public int m_nRS232CControl;
		public int m_nLanguage;
		public int m_nServerFunction;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_SystemVersion;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_PNXVersion;
		public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_STRPackVersion;
		public int m_nUpdate_Mode;
		public int m_nDestination;
	}
}
