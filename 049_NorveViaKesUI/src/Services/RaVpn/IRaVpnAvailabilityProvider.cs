/*
 * Read-only boolean query that implementers answer with whether VPN is installed.
 */
namespace NorveVia.Kes.UI.Services.RaVpn
{
    public interface IRaVpnAvailabilityProvider
    {
        bool IsVpnInstalled { get; }
    }
}
