/*
 * Carries the data for GetSpeakerSettings and PutSpeakerSettings: three inline m_Pos entries, then
 * one m_Common block, in that fixed order.
 */
namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct SPEAKER_SETTINGS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0009[] m_Pos;
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0010 m_Common;
    }
}
