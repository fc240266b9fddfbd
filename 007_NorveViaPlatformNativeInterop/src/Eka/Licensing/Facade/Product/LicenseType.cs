/*
 * Active is 0, so a default or unset LicenseType reads as Active, not as Reserve or Refresh.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum LicenseType: uint
    {
        Active = 0,
        Reserve = 1,
        Refresh = 2,
    }
    #endregion
}
