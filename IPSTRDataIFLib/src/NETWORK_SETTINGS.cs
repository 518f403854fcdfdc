/*
 * Carries the network configuration read and written by GetNetworkSettings and PutNetworkSettings,
 * mixing BSTR strings, int fields, address blocks and a fixed client list.
 */
namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct NETWORK_SETTINGS
    {
        /// <summary>
        /// Each BStr field is stored natively as a pointer rather than inline text, so the struct's
        /// size does not depend on string length.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string m_strNetwork_Name;
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0036 m_MacAddress;
        public int m_nIPSetup;
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_IPAddress;
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_SubnetMask;
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_DefaultGateway;
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_PrimaryDNS;
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0037 m_SecondaryDNS;
        public int m_nProxyServer;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_strProxyAddress;
        public int m_nProxyPort;
        public int m_nAutoPermission;
        /// <summary>
        /// m_Client is laid out inline as exactly 10 entries and needs that length before a Put
        /// call.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
        public __MIDL___MIDL_itf_IPSTRDataIF_0000_0000_0038[] m_Client;
    }
}
