/*
 * Backed by int, unlike the uint enums beside it; None is 0 and the default.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum CryptoModuleType : int
    {
        None = 0,
        Aes56 = 1,
        Aes256 = 2,
    }
    #endregion
}
