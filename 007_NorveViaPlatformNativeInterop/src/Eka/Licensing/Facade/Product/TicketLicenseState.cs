/*
 * A two-value blocked flag; NonBlocked is 0, so an unset value reads as not blocked.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum TicketLicenseState: uint
    {
        NonBlocked = 0,
        Blocked = 1,
    }
    #endregion
}
