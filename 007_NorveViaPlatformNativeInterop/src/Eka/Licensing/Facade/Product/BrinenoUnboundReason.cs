/*
 * Gives why an unbinding happened as uint values; Unknown is 0 and so the default, and the rest
 * pair master or user with account or service, plus MasterRemovedHisAccount.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum BrinenoUnboundReason: uint
    {
        Unknown = 0,
        MasterUnboundLicenseFromYourAccount = 1,
        MasterUnboundLicenseFromHisAccount = 2,
        UserUnboundLicenseFromAccount = 3,
        MasterUnboundLicenseFromService = 4,
        UserUnboundLicenseFromService = 5,
        MasterRemovedHisAccount = 6,
    }
    #endregion
}
