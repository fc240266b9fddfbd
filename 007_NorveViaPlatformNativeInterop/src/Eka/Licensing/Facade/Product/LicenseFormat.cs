/*
 * Tells whether a licence is a key (1) or a ticket (2); Unknown is 0 and the default.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum LicenseFormat: uint
    {
        Unknown = 0,
        Key = 1,
        Ticket = 2,
    }
    #endregion
}
