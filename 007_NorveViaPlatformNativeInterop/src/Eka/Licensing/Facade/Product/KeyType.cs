using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    /// <summary>
    /// Values cross the native boundary as uint; keep the numbers stable.
    /// </summary>
    public enum KeyType: uint
    {
        Unknown = 0,
        Beta = 1,
        Trial = 2,
        Test = 3,
        OEM = 4,
        Commercial = 5,
        Subscription = 6,
        SubscriptionProtection = 7,
        Free = 8,
        SubscriptionBlocked = 9,
        MssSubscription = 10,
        // The backend subscription key the active-licence provider counts as commercial; no value anywhere: the next free value.
        SubscriptionBackend = 11,
        // Keys bundled with the operating system and converted subscriptions, which the licence
        // state extensions name; no value anywhere: the next free values.
        OS = 12,
        OSEncryptCode = 13,
        OSUpgradeCode = 14,
        ConvertedSubscription = 15,
        // The subscription-based trial and limited keys the displayed licence type names; no value anywhere: the next free values.
        TrialSubscriptionBased = 16,
        LimitedSubscriptionBased = 17
    }
    #endregion
}
