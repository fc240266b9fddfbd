/*
 * Names the mode a licence runs in as uint values 0 to 6; Unknown is 0, so an unset value is not
 * ValidLicense, which is 1.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum LicenseSpecialMode: uint
    {
        Unknown = 0,
        ValidLicense = 1,
        Grace = 2,
        Downgrade = 3,
        ExpiredLicense = 4,
        Pause = 5,
        Blocked = 6,
    }
    #endregion
}
