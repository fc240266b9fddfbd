/*
 * Maps license kinds onto fixed uint values; the values 0, 4 and 5 have no name.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;

public enum LicenseType : uint
{
    Commercial = 1u,
    Beta = 2u,
    Trial = 3u,
    Subscription = 6u,
    SubscriptionProtection = 7u,
    Free = 8u
}
