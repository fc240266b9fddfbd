/*
 * VPN provider mode as the UI sees it: neutral, a named provider, or an unavailable or unsupported
 * state.
 */
namespace NorveVia.Ksde.UI.Services.VpnProviderMode
{
    public enum GuiVpnProviderMode
    {
        Neutral,
        Pango,
        Pure,
        SdWan,
        SdWanGlobal,
        UnavailableRegions,
        UnsupportedProvider,
    }
}
