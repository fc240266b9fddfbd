namespace NorveVia.Kis.UI.Common;

/// <summary>
/// Type of network connection.
/// </summary>
public enum ConnectionType
{
    /// <summary>
    /// Implicit numbering from 0 means Other is 11; adding a member before it shifts every later
    /// value.
    /// </summary>
    Loopaback,
    Ethernet,
    SecuredWiFi,
    UnsecuredWiFi,
    Tunnel,
    Ppp,
    Pppoe,
    Vpn,
    Modem,
    Mobile,
    Internet,
    Other
}
