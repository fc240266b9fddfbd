/*
 * Grades what still works after expiry, from NoFeatures at 1 up to Full at 4; Unknown is 0, the
 * default for an unset value.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum ExpirationFunctionalityLevel: uint
    {
        Unknown = 0,
        NoFeatures = 1,
        FunctionWithoutUpdates = 2,
        Limited = 3,
        Full = 4,
    }
    #endregion
}
