/*
 * Carries the data for GetSRTunerAvailableStatus and PutSRTunerAvailableStatus: one int flag
 * followed by two fixed inline arrays.
 */
namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct SIRIUS_TUNER_AVAILABLE_STAUTS
    {
        public int m_nSR_Available_Flag;
        /// <summary>
        /// SizeConst 0x10 gives 16 ints, and 0xff on m_SR gives 255 entries, laid inline after the
        /// flag.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
        public int[] m_nSR_Available;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0xff)]
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0022[] m_SR;
    }
}
