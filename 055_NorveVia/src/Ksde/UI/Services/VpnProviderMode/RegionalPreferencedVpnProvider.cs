/*
 * The VPN provider preferred for a region: Pango or Pure.
 */
namespace NorveVia.Ksde.UI.Services.VpnProviderMode
{
    public enum RegionalPreferencedVpnProvider
    {
        Pango,
        Pure,
    }
}
