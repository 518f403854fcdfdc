namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct AM_TUNER_SETTINGS
    {
        /// <summary>
        /// Same layout as __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0021: the step, then exactly 30
        /// AM presets inline.
        /// </summary>
        public int m_nAM_FrequencyStep;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0020[] m_AM;
    }
}
