/*
 * Names three firewall networks columns: network, its type, status.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    public enum FirewallNetworksColumnType
    {
        Network,
        NetworkType,
        Status
    }
}
