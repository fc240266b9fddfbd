/*
 * Lists subscription auto-renew states. Disabled is an alias of Cancelled, both 1, and Active (0)
 * is the default.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    public enum SubscriptionAutorenewState : uint
    {
        Active = 0,
        Cancelled = 1,
        Disabled = Cancelled,
    }
}
