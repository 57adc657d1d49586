namespace zCellular
{
    using System.ComponentModel;

    /// <summary>
    /// Enumeration of connection types
    /// </summary>
    public enum ConnMgrConnectionType
    {
        /// <summary>
        /// Wifi
        /// </summary>
        [Description("Wi-Fi")]
        WiFi,

        /// <summary>
        /// Wifi hotspot
        /// </summary>
        [Description("Wi-Fi Hotspot")]
        WiFiHotspot,

        /// <summary>
        /// CELL - PACKET_GSM
        /// </summary>
        [Description("Cellular - 3GPP")]
        CellGsmPacketType,

        /// <summary>
        /// CELL - PACKET_CDMA
        /// </summary>
        [Description("Cellular - CDMA")]
        CellCdmaPacketType,

        /// <summary>
        /// LEGACY_GPRS_PACKET_TYPE
        /// </summary>
        [Description("Cellular - 3GPP (Verizon)")]
        CellLegacyGprsPacketType,

        /// <summary>
        /// LTE_EHRPD_PACKET_TYPE
        /// </summary>
        [Description("Cellular - LTE (Verizon)")]
        CellLteEhrpdPacketType
    }

    /// <summary>
    /// Enumeration of connection behaviors
    /// </summary>
    public enum ConnMgrConnectBehavior
    {
        /// <summary>
        /// Default behavior.
        /// </summary>
        [Description("Default")]
        Default,

        /// <summary>
        /// Always stay connected on this APN.
        /// </summary>
        [Description("Always Connected")]
        AlwaysConnected,

        /// <summary>
        /// Connect on demand.
        /// </summary>
        [Description("On Demand")]
        OnDemand
    }

    /// <summary>
    /// Reconnect Behavior
    /// </summary>
    public enum ConnMgrReconnectAlgorithms
    {
        /// <summary>
        /// Default reconnect algorithm.
        /// </summary>
        [Description("Default")]
        Default,

        /// <summary>
        /// None. The APN will not automatically try to reconnect.
        /// </summary>
        [Description("None")]
        None,

        /// <summary>
        /// Linear.
        /// </summary>
        [Description("Linear")]
        Linear,

        /// <summary>
        /// Backoff Randomized Exponential.  retry interval gets doubled at each retry with some randomly-picked variation over successive attempts.
        /// </summary>
        [Description("Exponential Randomized Backoff")]
        ExpRandBackoff
    }

    /// <summary>
    /// Enumeration of protocol proxies
    /// </summary>
    public enum ProxySvcProxyType
    {
        /// <summary>
        /// Unknown protocol
        /// </summary>
        [Description("Unknown")]
        Unknown,
    
        /// <summary>
        /// Web Proxy.
        /// </summary>
        [Description("HTTP")]
        HTTP,
    
        /// <summary>
        /// WAP proxy.
        /// </summary>
        [Description("WAP")]
        WAP,
    
        /// <summary>
        /// Sockets Layer 4 proxy.
        /// </summary>
        [Description("SOCKS4")]
        SOCKS4,
    
        /// <summary>
        /// Sockets Layer 4 w/ authentication proxy.
        /// </summary>
        [Description("SOCKS5")]
        SOCKS5
    }

    /// <summary>
    /// Enumeration of proxy connection switches
    /// </summary>
    public enum ProxySvcProxyInfoSwitch
    {
        /// <summary>
        /// Use configured proxy information.
        /// </summary>
        [Description("Default")]
        Config,

        /// <summary>
        /// Use a PAC (JavaScript) with configured proxy information.
        /// </summary>
        [Description("Script")]
        Script
    }

    /// <summary>
    /// ST_WWAN_CSP_AUTHENTICATION_TYPES
    /// </summary>
    public enum WwanCspAuthTypes
    {
        /// <summary>
        /// AUTH_NONE
        /// </summary>
        [Description("None")]
        None,

        /// <summary>
        /// AUTH_CHAP
        /// </summary>
        [Description("CHAP")]
        CHAP,

        /// <summary>
        /// AUTH_PAP
        /// </summary>
        [Description("PAP")]
        PAP
    }

    /// <summary>
    /// Network Protocals
    /// </summary>
    public enum WwanCspNetworkProtocols
    {
        /// <summary>
        /// IPv4
        /// </summary>
        [Description("IPv4")]
        IPv4,

        /// <summary>
        /// IPv6
        /// </summary>
        [Description("IPv6")]
        IPv6,

        /// <summary>
        /// IPv4 and IPv6
        /// </summary>
        [Description("IPv4 & IPv6")]
        IPAll
    }
}
