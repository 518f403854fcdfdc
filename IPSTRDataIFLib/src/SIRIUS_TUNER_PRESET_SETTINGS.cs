/*
 * Holds 30 inline preset entries followed by an ID string stored natively as a BSTR pointer, for
 * GetSRTunerPresetSettings and PutSRTunerPresetSettings.
 */
namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct SIRIUS_TUNER_PRESET_SETTINGS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0023[] m_SR;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_strSR_ID;
    }
}
