/*
 * Gives managed code an IPSTR settings COM object through a class with no managed bodies: each
 * InternalCall method is dispatched by the runtime into the COM object registered under the class
 * Guid. Settings travel as fixed-layout structs. A Get call fills an out struct, and a Put call
 * sends a caller-filled struct by reference. Each of these calls also passes an int nMethod
 * through unchanged. Every method returns void, so results come back only through out parameters.
 * The class keeps no managed state and checks no call order, and notifications from the object
 * reach managed handlers through six events.
 */
namespace IPSTRDataIFLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of ComImport with the Guid, new IPSTRSettingsClass() creates the registered COM
    /// class rather than a managed object, which FCanCreate permits. ClassInterfaceType.None
    /// generates no class interface, so members are reached through the implemented interfaces.
    /// ComSourceInterfaces names _IIPSTRSettingsEvents as the outgoing interface whose callbacks
    /// drive the events at the end of the class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IPSTRDataIFLib._IIPSTRSettingsEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, Guid("ADCB76E6-2BAE-472C-A715-76C8569B8A24")]
    public class IPSTRSettingsClass : IIPSTRSettings, IPSTRSettings, _IIPSTRSettingsEvents_Event
    {
        /// <summary>
        /// DispIds number the members 1 through 0x37 in declaration order and must match the ids
        /// the COM object dispatches on, so renumbering one would route a late-bound call to a
        /// different method. For a Get call the marshaller builds the out struct from native memory
        /// and creates each ByValArray field at its SizeConst length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void GetSpeakerSettings([ComAliasName("IPSTRDataIFLib.SPEAKER_SETTINGS")] out SPEAKER_SETTINGS pData, [In] int nMethod);

        /// <summary>
        /// For a Put call, [In] on the ref parameter copies the caller's struct to native memory
        /// without copying changes back. Each ByValArray field should already hold an array of its
        /// declared length, because the native block has a fixed size.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void PutSpeakerSettings([In, ComAliasName("IPSTRDataIFLib.SPEAKER_SETTINGS")] ref SPEAKER_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void GetSurroundSettings([ComAliasName("IPSTRDataIFLib.SURROUND_SETTINGS")] out SURROUND_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void PutSurroundSettings([In, ComAliasName("IPSTRDataIFLib.SURROUND_SETTINGS")] ref SURROUND_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void GetEQSettings([ComAliasName("IPSTRDataIFLib.EQ_SETTINGS")] out EQ_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void PutEQSettings([In, ComAliasName("IPSTRDataIFLib.EQ_SETTINGS")] ref EQ_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void Get12VTriggerSettings([ComAliasName("IPSTRDataIFLib.TRIGGER_SETTINGS")] out TRIGGER_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void Put12VTriggerSettings([In, ComAliasName("IPSTRDataIFLib.TRIGGER_SETTINGS")] ref TRIGGER_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void GetIndividualInputSettings([ComAliasName("IPSTRDataIFLib.INDIVIDUAL_INPUT_SETTINGS")] out INDIVIDUAL_INPUT_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void PutIndividualInputSettings([In, ComAliasName("IPSTRDataIFLib.INDIVIDUAL_INPUT_SETTINGS")] ref INDIVIDUAL_INPUT_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void GetGrobalInputSettings([ComAliasName("IPSTRDataIFLib.GLOBAL_INPUT_SETTINGS")] out GLOBAL_INPUT_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void PutGrobalInputSettings([In, ComAliasName("IPSTRDataIFLib.GLOBAL_INPUT_SETTINGS")] ref GLOBAL_INPUT_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void GetFMTunerSettings([ComAliasName("IPSTRDataIFLib.FM_TUNER_SETTINGS")] out FM_TUNER_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void PutFMTunerSettings([In, ComAliasName("IPSTRDataIFLib.FM_TUNER_SETTINGS")] ref FM_TUNER_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern void GetAMTunerSettings([ComAliasName("IPSTRDataIFLib.AM_TUNER_SETTINGS")] out AM_TUNER_SETTINGS pData, [In] int nMethod);

        /// <summary>
        /// The DispId literals switch between hexadecimal and decimal from here on, but the
        /// sequence stays continuous: 0x10 is 16, following GetAMTunerSettings at 15, and the
        /// decimal 20 used later sits between 0x13 (19) and 0x15 (21).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern void PutAMTunerSettings([In, ComAliasName("IPSTRDataIFLib.AM_TUNER_SETTINGS")] ref AM_TUNER_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern void GetXMTunerAvailableStatus([ComAliasName("IPSTRDataIFLib.XM_TUNER_AVAILABLE_STAUTS")] out XM_TUNER_AVAILABLE_STAUTS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        public virtual extern void PutXMTunerAvailableStatus([In, ComAliasName("IPSTRDataIFLib.XM_TUNER_AVAILABLE_STAUTS")] ref XM_TUNER_AVAILABLE_STAUTS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        public virtual extern void GetXMTunerPresetSettings([ComAliasName("IPSTRDataIFLib.XM_TUNER_PRESET_SETTINGS")] out XM_TUNER_PRESET_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        public virtual extern void PutXMTunerPresetSettings([In, ComAliasName("IPSTRDataIFLib.XM_TUNER_PRESET_SETTINGS")] ref XM_TUNER_PRESET_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        public virtual extern void GetSRTunerAvailableStatus([ComAliasName("IPSTRDataIFLib.SIRIUS_TUNER_AVAILABLE_STAUTS")] out SIRIUS_TUNER_AVAILABLE_STAUTS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        public virtual extern void PutSRTunerAvailableStatus([In, ComAliasName("IPSTRDataIFLib.SIRIUS_TUNER_AVAILABLE_STAUTS")] ref SIRIUS_TUNER_AVAILABLE_STAUTS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern void GetSRTunerPresetSettings([ComAliasName("IPSTRDataIFLib.SIRIUS_TUNER_PRESET_SETTINGS")] out SIRIUS_TUNER_PRESET_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        public virtual extern void PutSRTunerPresetSettings([In, ComAliasName("IPSTRDataIFLib.SIRIUS_TUNER_PRESET_SETTINGS")] ref SIRIUS_TUNER_PRESET_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        public virtual extern void GetShoutcastPresetSettings([ComAliasName("IPSTRDataIFLib.SHOUTCAST_PRESET_SETTINGS")] out SHOUTCAST_PRESET_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        public virtual extern void PutShoutcastPresetSettings([In, ComAliasName("IPSTRDataIFLib.SHOUTCAST_PRESET_SETTINGS")] ref SHOUTCAST_PRESET_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        public virtual extern void GetShoutcastSFSettings([ComAliasName("IPSTRDataIFLib.SHOUTCAST_SF_SETTINGS")] out SHOUTCAST_SF_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        public virtual extern void PutShoutcastSFSettings([In, ComAliasName("IPSTRDataIFLib.SHOUTCAST_SF_SETTINGS")] ref SHOUTCAST_SF_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        public virtual extern void GetIRCodePresetSettings([ComAliasName("IPSTRDataIFLib.IR_CODE_PRESET_SETTINGS")] out IR_CODE_PRESET_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        public virtual extern void PutIRCodePresetSettings([In, ComAliasName("IPSTRDataIFLib.IR_CODE_PRESET_SETTINGS")] ref IR_CODE_PRESET_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        public virtual extern void GetIRCodeMacroSettings([ComAliasName("IPSTRDataIFLib.IR_CODE_MACRO_SETTINGS")] out IR_CODE_MACRO_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        public virtual extern void PutIRCodeMacroSettings([In, ComAliasName("IPSTRDataIFLib.IR_CODE_MACRO_SETTINGS")] ref IR_CODE_MACRO_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
        public virtual extern void GetNetworkSettings([ComAliasName("IPSTRDataIFLib.NETWORK_SETTINGS")] out NETWORK_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        public virtual extern void PutNetworkSettings([In, ComAliasName("IPSTRDataIFLib.NETWORK_SETTINGS")] ref NETWORK_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        public virtual extern void GetSystemSettings([ComAliasName("IPSTRDataIFLib.SYSTEM_SETTINGS")] out SYSTEM_SETTINGS pData, [In] int nMethod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        public virtual extern void PutSystemSettings([In, ComAliasName("IPSTRDataIFLib.SYSTEM_SETTINGS")] ref SYSTEM_SETTINGS pData, [In] int nMethod);

        /// <summary>
        /// A failing HRESULT from this or any other member is turned by the runtime into a thrown
        /// exception rather than returned. Nothing in this class records whether Init or Terminate
        /// has run.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        public virtual extern void Init();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)]
        public virtual extern void Terminate();

        /// <summary>
        /// The file name is marshalled as a BSTR allocated for the duration of the call, and a null
        /// string goes across as a null BSTR. SaveSettings passes its name the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
        public virtual extern void LoadSettings([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        public virtual extern void SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// The error text arrives as an out BSTR, which the marshaller converts to a managed string
        /// and frees, so the caller holds no native memory afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)]
        public virtual extern void GetLastError([MarshalAs(UnmanagedType.BStr)] out string pErrorInfo);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        public virtual extern void RequestRestart();

        /// <summary>
        /// The result comes back as a plain int in pExist, not a bool, so callers compare its value
        /// rather than rely on a managed true or false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        public virtual extern void IsIPSTRExist(out int pExist);

        /// <summary>
        /// The firmware file name goes in as a BSTR, and the outcome comes back as an int in
        /// pResult instead of through the call's HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        public virtual extern void CheckFirmwareVersion([In, MarshalAs(UnmanagedType.BStr)] string bstrFirmwareFile, out int pResult);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)]
        public virtual extern void StartPCUpdate();

        /// <summary>
        /// UnmanagedType.Error marshals the managed int hr as an HRESULT. A code taken from an
        /// earlier failure, such as the HResult of a caught COMException, can therefore be passed
        /// in to get its text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)]
        public virtual extern void GetErrorText([In, MarshalAs(UnmanagedType.Error)] int hr, [MarshalAs(UnmanagedType.BStr)] out string pErrorText);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f)]
        public virtual extern void StartSearch();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        public virtual extern void StartHTTPServer();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x31)]
        public virtual extern void StopHTTPServer();

        /// <summary>
        /// One call returns three separate version strings, each as its own out BSTR, in the order
        /// pSYSVersion, pPNXVersion, pSTRVersion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        public virtual extern void GetSystemFirmwareVersion([MarshalAs(UnmanagedType.BStr)] out string pSYSVersion, [MarshalAs(UnmanagedType.BStr)] out string pPNXVersion, [MarshalAs(UnmanagedType.BStr)] out string pSTRVersion);

        /// <summary>
        /// The four version numbers come back as separate ints in one call: pMajorIF and pMinorIF
        /// first, then pMajorUpdate and pMinorUpdate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)]
        public virtual extern void GetSpecVersion(out int pMajorIF, out int pMinorIF, out int pMajorUpdate, out int pMinorUpdate);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)]
        public virtual extern void GetIPSTRMode(out int pMode);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x35)]
        public virtual extern void GetIPSTRDestination(out int pDestination);

        /// <summary>
        /// Despite its name, pCookie is an [In] int passed by value, and the call returns nothing
        /// through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x36)]
        public virtual extern void SelectModel([In] int pCookie);

        /// <summary>
        /// One call fills all three outputs: pModelCode and pModelVersion as ints and pModelName as
        /// an out BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        public virtual extern void GetIPSTRSpec(out int pModelCode, out int pModelVersion, [MarshalAs(UnmanagedType.BStr)] out string pModelName);

        /// <summary>
        /// These events have no managed body. Adding or removing a handler subscribes or
        /// unsubscribes through the COM connection point for _IIPSTRSettingsEvents, and the handler
        /// runs when the COM object raises the matching callback.
        /// </summary>
        public virtual extern event _IIPSTRSettingsEvents_StatusChangedEventHandler StatusChanged;
        public virtual extern event _IIPSTRSettingsEvents_IPSTRDiscoveredEventHandler IPSTRDiscovered;
        public virtual extern event _IIPSTRSettingsEvents_IPSTRRemovedEventHandler IPSTRRemoved;
        public virtual extern event _IIPSTRSettingsEvents_SearchCompletedEventHandler SearchCompleted;
        public virtual extern event _IIPSTRSettingsEvents_FWUpdaterDiscoveredEventHandler FWUpdaterDiscovered;
        public virtual extern event _IIPSTRSettingsEvents_FWUpdaterRemovedEventHandler FWUpdaterRemoved;
    }
}
