/*
 * Names a subscription's state as uint values 0 to 4, with Unknown as the 0 default and two kinds
 * of cancellation, soft and hard.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum SubscriptionState: uint
    {
        Unknown = 0,
        Active = 1,
        Paused = 2,
        SoftCancelled = 3,
        HardCancelled = 4,
    }
    #endregion
}
