using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.Common;

/// <summary>
/// The connection type a network zone shows, read from its interface type (the Windows IF_TYPE_*
/// numbers) and, for a wireless zone, from its Wi-Fi security. Types with no IF_TYPE number of their
/// own (PPPoE, VPN, Internet) and any other interface give Other.
/// </summary>
public static class NetZoneExtention
{
    private const uint IfTypeEthernetCsmacd = 6;
    private const uint IfTypePpp = 23;
    private const uint IfTypeSoftwareLoopback = 24;
    private const uint IfTypeModem = 48;
    private const uint IfTypeIeee80211 = 71;
    private const uint IfTypeTunnel = 131;
    private const uint IfTypeWwanPp = 243;
    private const uint IfTypeWwanPp2 = 244;

    public static ConnectionType GetNetworkConnectionType(NetZone zone)
    {
        switch (zone.TypeOfInterface)
        {
            case IfTypeSoftwareLoopback:
                return ConnectionType.Loopaback;
            case IfTypeEthernetCsmacd:
                return ConnectionType.Ethernet;
            case IfTypeIeee80211:
                // A zone whose Wi-Fi security is zero is read as an open network.
                return zone.WiFiSecurity != 0 ? ConnectionType.SecuredWiFi : ConnectionType.UnsecuredWiFi;
            case IfTypeTunnel:
                return ConnectionType.Tunnel;
            case IfTypePpp:
                return ConnectionType.Ppp;
            case IfTypeModem:
                return ConnectionType.Modem;
            case IfTypeWwanPp:
            case IfTypeWwanPp2:
                return ConnectionType.Mobile;
            default:
                return ConnectionType.Other;
        }
    }
}
