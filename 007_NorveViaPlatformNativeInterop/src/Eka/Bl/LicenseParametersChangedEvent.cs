using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Values must stay aligned with the native enum. AutorenewalTurnedOn was given 8 after the
    /// other values, rather than sitting next to AutorenewalTurnedOff.
    /// </summary>
    public enum LicenseParametersChangedEvent : uint
    {
        None = 0,
        SubscriptionRenewed = 1,
        SubscriptionResumed = 2,
        SubscriptionCancelled = 3,
        AutorenewalTurnedOff = 4,
        TOOSubscriptionCancelled = 5,
        TOOAutorenewalTurnedOff = 6,
        DeviceLimitsChanged = 7,
        AutorenewalTurnedOn = 8,
        // Tested by the licence notification view model with no value given: the next free values.
        SecurityVendorLicenseChanged = 9,
        MainFunctionsChanged = 10,
        ParentalControlChanged = 11,
    }
}
