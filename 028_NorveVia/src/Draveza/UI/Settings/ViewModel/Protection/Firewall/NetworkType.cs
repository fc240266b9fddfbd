/*
 * Lists network kinds 0 to 3; they differ from NetworkTrustType's 50 to 52, so a plain cast
 * between the two gives no member.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    public enum NetworkType
    {
        UnknownNetwork,
        TrustedNetwork,
        LocalNetwork,
        PublicNetwork
    }
}
