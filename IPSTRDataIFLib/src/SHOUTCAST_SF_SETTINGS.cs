/*
 * Holds 30 ints inline, 120 bytes, for GetShoutcastSFSettings and PutShoutcastSFSettings.
 */
namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct SHOUTCAST_SF_SETTINGS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
        public int[] m_nSF;
    }
}
