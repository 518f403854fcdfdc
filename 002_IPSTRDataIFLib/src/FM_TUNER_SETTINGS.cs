namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct FM_TUNER_SETTINGS
    {
        /// <summary>
        /// Same layout as __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0019: exactly 30 FM presets
        /// inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0018[] m_FM;
    }
}
