/*
 * Lists network icons: a connected and a disconnected one for each of public, local and trusted
 * networks, after UnknownNetwork at 0.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    public enum NetworkIconType
    {
        UnknownNetwork,
        ConnectedPublicNetwork,
        DisconnectedPublicNetwork,
        ConnectedLocalNetwork,
        DisconnectedLocalNetwork,
        ConnectedTrustedNetwork,
        DisconnectedTrustedNetwork
    }
}
