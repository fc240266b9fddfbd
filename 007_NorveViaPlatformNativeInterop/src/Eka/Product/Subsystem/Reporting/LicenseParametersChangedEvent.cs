/*
 * Uint-backed license change events, numbered from None 0 to AutorenewalTurnedOn 8. Inserting a
 * member shifts every later value.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum LicenseParametersChangedEvent : uint
    {
        None,

        SubscriptionRenewed,

        SubscriptionResumed,

        SubscriptionCancelled,

        AutorenewalTurnedOff,

        TOOSubscriptionCancelled,

        TOOAutorenewalTurnedOff,

        DeviceLimitsChanged,

        AutorenewalTurnedOn
    }
}
