/*
 * Tiers run 0 to 3, then jump to Advanced at 255; a cast from any of 4 through 254 yields an
 * unnamed value.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum SaasTier: uint
    {
        Unknown = 0,
        Personal = 1,
        Family = 2,
        Free = 3,
        Advanced = 255,
    }
    #endregion
}
