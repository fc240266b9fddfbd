/*
 * Kinds of access-point detail items, from MAC address and vendor to channel overlap and width.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.ViewModel {
    public enum AccessPointItemType {
        MacAddress,
        Vendor,
        SecurityMode,
        MaxRouterRate,
        MinRouterRate,
        LinkSpeed,
        Channel,
        CoChannel,
        Overlapping,
        WiFiMode,
        NetworkRoaming,
        ChannelWidth
    }
}
