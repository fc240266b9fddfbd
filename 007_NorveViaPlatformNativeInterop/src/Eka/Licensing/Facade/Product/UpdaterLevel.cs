using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    /// <summary>
    /// Values cross as uint; Unknown is 0 and real levels start at 1.
    /// </summary>
    public enum UpdaterLevel: uint
    {
        Unknown = 0,
        NoUpdates = 1,
        UpdateBlacklistFirst = 2,
        DowngradeUpdates = 3,
        FullUpdate = 4,
        // The blocked level the active-licence provider names; no value anywhere: the next free value.
        BlockedUpdateReceive = 5,
        // The level the IPM parameter resolver shows no text for; no value anywhere: the next free value.
        VerificationFailed = 6
    }
    #endregion
}
