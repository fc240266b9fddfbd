using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    /// <summary>
    /// Unknown (0) and Undefined (1) are separate values and must not be merged.
    /// </summary>
    public enum SubscriptionExpirationDateType: uint
    {
        Unknown = 0,
        Undefined = 1,
        Unlimited = 2,
        Limited = 3,
        Suspended = 4,
        // The end date of a subscription's final paid period, which the licence-state provider
        // tests for; no file gives a value: the next free value.
        ForFinalPeriod = 5,
    }
    #endregion
}
