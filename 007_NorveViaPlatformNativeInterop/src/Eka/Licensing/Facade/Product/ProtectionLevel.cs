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
    public enum ProtectionLevel: uint
    {
        Unknown = 0,
        NoProtection = 1,
        DowngradeProtection = 2,
        LimitedProtection = 3,
        FullProtection = 4,
        FreeProtection = 5,
        // The level the IPM parameter resolver shows no text for; no value anywhere: the next free value.
        VerificationFailed = 6,
    }
    #endregion
}
