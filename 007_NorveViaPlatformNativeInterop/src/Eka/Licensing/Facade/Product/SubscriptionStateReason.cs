using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    /// <summary>
    /// Zero is Undefined; the reasons start at 1.
    /// </summary>
    public enum SubscriptionStateReason: uint
    {
        Undefined = 0,
        ProviderInitiated = 1,
        CreditCardAuthFailed = 2,
        CustomerInitiated = 3,
        CreditCardAuthSuccess = 4,
        // The subscription ran out, which the licence-state provider tests for; no file gives a
        // value: the next free value.
        Expired = 5,
    }
    #endregion
}
