/*
 * Builds the concrete supervisor by giving the base class a fixed list of seven restrictors, each
 * null-checked through Guard as the array is built. A null argument is rejected there, before the
 * base constructor runs. The array order is the order the base class consults the restrictors in.
 * Every restrictor whose flags overlap a request is consulted, and their answers are combined with
 * AND, so adding a restrictor to this list can only make requests that it applies to stricter. The
 * facade is passed on without a null check here.
 */
using NorveVia.Kis.BL.Account.Services.Restrictors;
using NorveVia.Kis.BL.Contracts.Account;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Account.Services;

/// <see cref="LicenseRestrictionsSupervisorBase"/>
/// <param name="licenseManagerFacade"><see cref="ILicenseManagerFacade"/></param>
/// <param name="accountTypeLicenseRestrictor"><see cref="AccountTypeLicenseRestrictor"/></param>
/// <param name="brinenoStatusLicenseRestrictor"><see cref="BrinenoStatusLicenseRestrictor"/></param>
/// <param name="trialTermsLicenseRestrictor"><see cref="TrialTermsLicenseRestrictor"/></param>
/// <param name="productTypeRestrictor"><see cref="ProductTypeRestrictor"/></param>
/// <param name="notXspRestrictor"><see cref="XspRestrictor"/>.</param>
/// <param name="noReservedLicenseRestrictor"><see cref="NoReservedLicenseRestrictor"/>.</param>
/// <param name="reservedLicenseIsNotActivatingRestrictor"><see cref="ReservedLicenseIsNotActivatingRestrictor"/>.</param>
public sealed class LicenseRestrictionsSupervisor : LicenseRestrictionsSupervisorBase
{
    public LicenseRestrictionsSupervisor(
        ILicenseManagerFacade licenseManagerFacade,
        AccountTypeLicenseRestrictor accountTypeLicenseRestrictor,
        BrinenoStatusLicenseRestrictor brinenoStatusLicenseRestrictor,
        TrialTermsLicenseRestrictor trialTermsLicenseRestrictor,
        ProductTypeRestrictor productTypeRestrictor,
        XspRestrictor notXspRestrictor,
        NoReservedLicenseRestrictor noReservedLicenseRestrictor,
        ReservedLicenseIsNotActivatingRestrictor reservedLicenseIsNotActivatingRestrictor) :
        base(licenseManagerFacade, new ILicenseRestrictor[]
        {
            Guard.EnsureArgumentIsNotNull(accountTypeLicenseRestrictor),
            Guard.EnsureArgumentIsNotNull(brinenoStatusLicenseRestrictor),
            Guard.EnsureArgumentIsNotNull(trialTermsLicenseRestrictor),
            Guard.EnsureArgumentIsNotNull(productTypeRestrictor),
            Guard.EnsureArgumentIsNotNull(notXspRestrictor),
            Guard.EnsureArgumentIsNotNull(noReservedLicenseRestrictor),
            Guard.EnsureArgumentIsNotNull(reservedLicenseIsNotActivatingRestrictor)
        })
    {}

}
