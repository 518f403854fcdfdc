/*
 * Holds 20 inline macro entries of type __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0034 exchanged by
 * GetIRCodeMacroSettings and PutIRCodeMacroSettings.
 */
namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct IR_CODE_MACRO_SETTINGS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0034[] m_Input;
    }
}
