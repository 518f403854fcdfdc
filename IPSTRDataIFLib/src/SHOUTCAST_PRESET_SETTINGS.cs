/*
 * Holds 30 preset entries as one fixed inline array for GetShoutcastPresetSettings and
 * PutShoutcastPresetSettings.
 */
namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct SHOUTCAST_PRESET_SETTINGS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0028[] m_SC;
    }
}
