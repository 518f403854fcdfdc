/*
 * Carries five ints, 20 bytes with no padding under Pack=4, for GetSurroundSettings and
 * PutSurroundSettings. Field order fixes each offset.
 */
namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct SURROUND_SETTINGS
    {
        public int m_nEnhanced_Surround_Mode;
        public int m_nCinemaStudioEXA_Level;
        public int m_nCinemaStudioEXB_Level;
        public int m_nCinemaStudioEXC_Level;
        public int m_nHD_DCS;
    }
}
