/*
 * Immutable pair of a region's preferred VPN provider and a flag for whether FreePango is
 * available, both set once in the constructor.
 */
namespace NorveVia.Ksde.UI.Services.VpnProviderMode
{
    public sealed class RegionalInfo
    {
        public RegionalInfo(RegionalPreferencedVpnProvider preferencedVpnProvider, bool isFreePangoAvailable)
        {
            PreferencedVpnProvider = preferencedVpnProvider;
            IsFreePangoAvailable = isFreePangoAvailable;
        }

        public RegionalPreferencedVpnProvider PreferencedVpnProvider { get; }
        public bool IsFreePangoAvailable { get; }
    }
}
