/*
 * Declares the managed view of a COM settings interface and one of the structures it exchanges, so
 * .NET code can read and write device configuration blocks through an existing COM object. Each
 * settings area has a Get method that fills an out structure and a Put method that sends a
 * structure by reference, and both take an integer nMethod that is passed through unchanged. The
 * remaining methods cover loading and saving settings files, error text, firmware and version
 * queries, search, an HTTP server and model selection. No logic runs here; the interop marshaler
 * converts the structures and BSTR strings on each call.
 */
namespace IPSTRDataIFLib
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Sequential layout with Pack=4 keeps the fields in declaration order and aligns each to at
    /// most 4 bytes. The layout must match the native definition, because changing either setting
    /// shifts every offset the COM side reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct INDIVIDUAL_INPUT_SETTINGS
    {
        
        /// <summary>
        /// ByValArray embeds the 22 elements inline in the structure instead of passing a pointer,
        /// so the native block is 22 times the element size. The count has to agree with the native
        /// array length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=22)]
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0015[] m_Input;
    }

    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM interface identifier. The
    /// runtime uses the GUID in QueryInterface when a COM object is cast to this type, and the
    /// TypeLibType value records the flags of the type library entry.
    /// </summary>
    [TypeLibType(((short)(0x10c0)))]
    [Guid("E7660C13-ECB3-4EB0-82A1-9A5093C844EE")]
    [ComImport()]
    public interface IIPSTRSettings
    {
        /// <summary>
        /// Methods of a ComImport interface map to vtable slots in declaration order, so inserting,
        /// removing or reordering any member here misroutes calls; the DispId values serve
        /// late-bound IDispatch callers. Because the methods return void, a failing HRESULT is
        /// raised as an exception rather than returned as a code.
        /// </summary>
        [DispId(1)]
        void GetSpeakerSettings([Out, ComAliasName("IPSTRDataIFLib.SPEAKER_SETTINGS")] out SPEAKER_SETTINGS pData, [In] int nMethod);
        
        /// <summary>
        /// Put methods pass the structure by reference, so the COM object receives a pointer to it.
        /// Get methods use out, so whatever the caller's variable held before the call is not sent.
        /// </summary>
        [DispId(2)]
        void PutSpeakerSettings([In, ComAliasName("IPSTRDataIFLib.SPEAKER_SETTINGS")] ref SPEAKER_SETTINGS pData, [In] int nMethod);
        
        [DispId(3)]
        void GetSurroundSettings([Out, ComAliasName("IPSTRDataIFLib.SURROUND_SETTINGS")] out SURROUND_SETTINGS pData, [In] int nMethod);
        
        [DispId(4)]
        void PutSurroundSettings([In, ComAliasName("IPSTRDataIFLib.SURROUND_SETTINGS")] ref SURROUND_SETTINGS pData, [In] int nMethod);
        
        [DispId(5)]
        void GetEQSettings([Out, ComAliasName("IPSTRDataIFLib.EQ_SETTINGS")] out EQ_SETTINGS pData, [In] int nMethod);
        
        [DispId(6)]
        void PutEQSettings([In, ComAliasName("IPSTRDataIFLib.EQ_SETTINGS")] ref EQ_SETTINGS pData, [In] int nMethod);
        
        [DispId(7)]
        void Get12VTriggerSettings([Out, ComAliasName("IPSTRDataIFLib.TRIGGER_SETTINGS")] out TRIGGER_SETTINGS pData, [In] int nMethod);
        
        [DispId(8)]
        void Put12VTriggerSettings([In, ComAliasName("IPSTRDataIFLib.TRIGGER_SETTINGS")] ref TRIGGER_SETTINGS pData, [In] int nMethod);
        
        /// <summary>
        /// On Get, the marshaler builds the managed m_Input array from the 22 inline native
        /// entries. On Put, the managed array is copied into that inline block.
        /// </summary>
        [DispId(9)]
        void GetIndividualInputSettings([Out, ComAliasName("IPSTRDataIFLib.INDIVIDUAL_INPUT_SETTINGS")] out INDIVIDUAL_INPUT_SETTINGS pData, [In] int nMethod);
        
        [DispId(10)]
        void PutIndividualInputSettings([In, ComAliasName("IPSTRDataIFLib.INDIVIDUAL_INPUT_SETTINGS")] ref INDIVIDUAL_INPUT_SETTINGS pData, [In] int nMethod);
        
        [DispId(11)]
        void GetGrobalInputSettings([Out, ComAliasName("IPSTRDataIFLib.GLOBAL_INPUT_SETTINGS")] out GLOBAL_INPUT_SETTINGS pData, [In] int nMethod);
        
        [DispId(12)]
        void PutGrobalInputSettings([In, ComAliasName("IPSTRDataIFLib.GLOBAL_INPUT_SETTINGS")] ref GLOBAL_INPUT_SETTINGS pData, [In] int nMethod);
        
        [DispId(13)]
        void GetFMTunerSettings([Out, ComAliasName("IPSTRDataIFLib.FM_TUNER_SETTINGS")] out FM_TUNER_SETTINGS pData, [In] int nMethod);
        
        [DispId(14)]
        void PutFMTunerSettings([In, ComAliasName("IPSTRDataIFLib.FM_TUNER_SETTINGS")] ref FM_TUNER_SETTINGS pData, [In] int nMethod);
        
        [DispId(15)]
        void GetAMTunerSettings([Out, ComAliasName("IPSTRDataIFLib.AM_TUNER_SETTINGS")] out AM_TUNER_SETTINGS pData, [In] int nMethod);
        
        [DispId(16)]
        void PutAMTunerSettings([In, ComAliasName("IPSTRDataIFLib.AM_TUNER_SETTINGS")] ref AM_TUNER_SETTINGS pData, [In] int nMethod);
        
        [DispId(17)]
        void GetXMTunerAvailableStatus([Out, ComAliasName("IPSTRDataIFLib.XM_TUNER_AVAILABLE_STAUTS")] out XM_TUNER_AVAILABLE_STAUTS pData, [In] int nMethod);
        
        [DispId(18)]
        void PutXMTunerAvailableStatus([In, ComAliasName("IPSTRDataIFLib.XM_TUNER_AVAILABLE_STAUTS")] ref XM_TUNER_AVAILABLE_STAUTS pData, [In] int nMethod);
        
        [DispId(19)]
        void GetXMTunerPresetSettings([Out, ComAliasName("IPSTRDataIFLib.XM_TUNER_PRESET_SETTINGS")] out XM_TUNER_PRESET_SETTINGS pData, [In] int nMethod);
        
        [DispId(20)]
        void PutXMTunerPresetSettings([In, ComAliasName("IPSTRDataIFLib.XM_TUNER_PRESET_SETTINGS")] ref XM_TUNER_PRESET_SETTINGS pData, [In] int nMethod);
        
        [DispId(21)]
        void GetSRTunerAvailableStatus([Out, ComAliasName("IPSTRDataIFLib.SIRIUS_TUNER_AVAILABLE_STAUTS")] out SIRIUS_TUNER_AVAILABLE_STAUTS pData, [In] int nMethod);
        
        [DispId(22)]
        void PutSRTunerAvailableStatus([In, ComAliasName("IPSTRDataIFLib.SIRIUS_TUNER_AVAILABLE_STAUTS")] ref SIRIUS_TUNER_AVAILABLE_STAUTS pData, [In] int nMethod);
        
        [DispId(23)]
        void GetSRTunerPresetSettings([Out, ComAliasName("IPSTRDataIFLib.SIRIUS_TUNER_PRESET_SETTINGS")] out SIRIUS_TUNER_PRESET_SETTINGS pData, [In] int nMethod);
        
        [DispId(24)]
        void PutSRTunerPresetSettings([In, ComAliasName("IPSTRDataIFLib.SIRIUS_TUNER_PRESET_SETTINGS")] ref SIRIUS_TUNER_PRESET_SETTINGS pData, [In] int nMethod);
        
        [DispId(25)]
        void GetShoutcastPresetSettings([Out, ComAliasName("IPSTRDataIFLib.SHOUTCAST_PRESET_SETTINGS")] out SHOUTCAST_PRESET_SETTINGS pData, [In] int nMethod);
        
        [DispId(26)]
        void PutShoutcastPresetSettings([In, ComAliasName("IPSTRDataIFLib.SHOUTCAST_PRESET_SETTINGS")] ref SHOUTCAST_PRESET_SETTINGS pData, [In] int nMethod);
        
        [DispId(27)]
        void GetShoutcastSFSettings([Out, ComAliasName("IPSTRDataIFLib.SHOUTCAST_SF_SETTINGS")] out SHOUTCAST_SF_SETTINGS pData, [In] int nMethod);
        
        [DispId(28)]
        void PutShoutcastSFSettings([In, ComAliasName("IPSTRDataIFLib.SHOUTCAST_SF_SETTINGS")] ref SHOUTCAST_SF_SETTINGS pData, [In] int nMethod);
        
        [DispId(29)]
        void GetIRCodePresetSettings([Out, ComAliasName("IPSTRDataIFLib.IR_CODE_PRESET_SETTINGS")] out IR_CODE_PRESET_SETTINGS pData, [In] int nMethod);
        
        [DispId(30)]
        void PutIRCodePresetSettings([In, ComAliasName("IPSTRDataIFLib.IR_CODE_PRESET_SETTINGS")] ref IR_CODE_PRESET_SETTINGS pData, [In] int nMethod);
        
        [DispId(31)]
        void GetIRCodeMacroSettings([Out, ComAliasName("IPSTRDataIFLib.IR_CODE_MACRO_SETTINGS")] out IR_CODE_MACRO_SETTINGS pData, [In] int nMethod);
        
        [DispId(32)]
        void PutIRCodeMacroSettings([In, ComAliasName("IPSTRDataIFLib.IR_CODE_MACRO_SETTINGS")] ref IR_CODE_MACRO_SETTINGS pData, [In] int nMethod);
        
        [DispId(33)]
        void GetNetworkSettings([Out, ComAliasName("IPSTRDataIFLib.NETWORK_SETTINGS")] out NETWORK_SETTINGS pData, [In] int nMethod);
        
        [DispId(34)]
        void PutNetworkSettings([In, ComAliasName("IPSTRDataIFLib.NETWORK_SETTINGS")] ref NETWORK_SETTINGS pData, [In] int nMethod);
        
        [DispId(35)]
        void GetSystemSettings([Out, ComAliasName("IPSTRDataIFLib.SYSTEM_SETTINGS")] out SYSTEM_SETTINGS pData, [In] int nMethod);
        
        [DispId(36)]
        void PutSystemSettings([In, ComAliasName("IPSTRDataIFLib.SYSTEM_SETTINGS")] ref SYSTEM_SETTINGS pData, [In] int nMethod);
        
        [DispId(37)]
        void Init();
        
        [DispId(38)]
        void Terminate();

        /// <summary>
        /// The file name is converted to a BSTR for the call and freed by the marshaler afterwards;
        /// a null string is passed as a null BSTR.
        /// </summary>
        [DispId(39)]
        void LoadSettings([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [DispId(40)]
        void SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// The BSTR returned through pErrorInfo is copied into a managed string and the native BSTR
        /// is released by the marshaler, so callers have nothing to free.
        /// </summary>
        [DispId(41)]
        void GetLastError([Out, MarshalAs(UnmanagedType.BStr)] out string pErrorInfo);

        [DispId(42)]
        void RequestRestart();

        /// <summary>
        /// pExist is a plain int out value; the interface defines no constants for what its values
        /// mean.
        /// </summary>
        [DispId(43)]
        void IsIPSTRExist(out int pExist);
        
        /// <summary>
        /// The firmware file path goes in as a BSTR and the outcome comes back as an int. If the
        /// call returns a failing HRESULT, an exception is thrown and pResult should not be relied
        /// on.
        /// </summary>
        [DispId(44)]
        void CheckFirmwareVersion([In, MarshalAs(UnmanagedType.BStr)] string bstrFirmwareFile, out int pResult);
        
        [DispId(45)]
        void StartPCUpdate();
        
        /// <summary>
        /// MarshalAs(UnmanagedType.Error) passes hr as a native HRESULT, so the HResult of a
        /// COMException caught from another call on this interface can be turned into text here.
        /// </summary>
        [DispId(46)]
        void GetErrorText([In, MarshalAs(UnmanagedType.Error)] int hr, [Out, MarshalAs(UnmanagedType.BStr)] out string pErrorText);
        
        [DispId(47)]
        void StartSearch();
        
        [DispId(48)]
        void StartHTTPServer();
        
        [DispId(49)]
        void StopHTTPServer();
        
        /// <summary>
        /// Three separate BSTR outputs return three version strings in one call. Each is converted
        /// to a managed string on its own.
        /// </summary>
        [DispId(50)]
        void GetSystemFirmwareVersion([Out, MarshalAs(UnmanagedType.BStr)] out string pSYSVersion, [Out, MarshalAs(UnmanagedType.BStr)] out string pPNXVersion, [Out, MarshalAs(UnmanagedType.BStr)] out string pSTRVersion);
        
        /// <summary>
        /// Four int out parameters return, in order, the major and minor interface numbers followed
        /// by the major and minor update numbers.
        /// </summary>
        [DispId(51)]
        void GetSpecVersion(out int pMajorIF, out int pMinorIF, out int pMajorUpdate, out int pMinorUpdate);
        
        /// <summary>
        /// Mode and destination are each read as a single int through an out parameter. The
        /// interface gives no named values for either.
        /// </summary>
        [DispId(52)]
        void GetIPSTRMode(out int pMode);
        
        [DispId(53)]
        void GetIPSTRDestination(out int pDestination);
        
        /// <summary>
        /// Unlike the Get methods, SelectModel passes pCookie in by value, so nothing comes back to
        /// the caller through it.
        /// </summary>
        [DispId(54)]
        void SelectModel([In] int pCookie);
        
        /// <summary>
        /// Model code and version come back as ints, and the model name comes back as a BSTR
        /// converted to a managed string.
        /// </summary>
        [DispId(55)]
        void GetIPSTRSpec(out int pModelCode, out int pModelVersion, [Out, MarshalAs(UnmanagedType.BStr)] out string pModelName);
    }
}
