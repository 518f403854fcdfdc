/*
 * Lays out the IR code preset block used by GetIRCodePresetSettings and PutIRCodePresetSettings as
 * one run of entries, all of type __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031.
 */
namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct IR_CODE_PRESET_SETTINGS
    {
        /// <summary>
        /// Sequential layout fixes the native order as declared: 2 m_Video entries, nine single
        /// entries from m_BD to m_MultiIn, 6 m_HDMI entries, then m_CCTV, m_Projector and m_Light,
        /// which makes 20 entries. Moving any field shifts every later offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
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
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031[] m_HDMI;
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_CCTV;
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_Projector;
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0031 m_Light;
    }
}
