namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct EQ_SETTINGS
    {
        /// <summary>
        /// Same six ints as __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0013: bass then treble for
        /// front, center and surround.
        /// </summary>
        public int m_nEQ_FrontBass;
        public int m_nEQ_FrontTreble;
        public int m_nEQ_CenterBass;
        public int m_nEQ_CenterTreble;
        public int m_nEQ_SurroundBass;
        public int m_nEQ_SurroundTreble;
    }
}
