namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct GLOBAL_INPUT_SETTINGS
    {
        /// <summary>
        /// Same twelve ints as __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0017: audio, video, then
        /// HDMI settings.
        /// </summary>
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
}
