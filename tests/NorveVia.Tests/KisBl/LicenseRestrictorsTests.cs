using NorveVia.Kis.BL.Account.Services;
using NorveVia.Kis.BL.Account.Services.Restrictors;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using LicenseState = NorveVia.Platform.NativeInterop.Eka.Bl.LicenseState;
using NorveVia.Platform.UI.Shell.Services;
using Xunit;

namespace NorveVia.Tests.KisBl
{
    public class LicenseRestrictorsTests
    {
        private static readonly LicenseManagerFacadeState NoFacadeState = new LicenseManagerFacadeState();

        [Fact]
        public void ProductTypeRestrictorIsDecidedByTheFirstFlagInItsOrder()
        {
            var payt = new ProductTypeRestrictor(ProductType.DravezaPayt);
            var pert = new ProductTypeRestrictor(ProductType.DravezaPert2022);

            Assert.False(payt.IsSatisfy(LicenseRestriction.WRONG_PRODUCT, NoFacadeState));
            Assert.True(pert.IsSatisfy(LicenseRestriction.WRONG_PRODUCT, NoFacadeState));
            Assert.True(payt.IsSatisfy(LicenseRestriction.PAYT_PRODUCT, NoFacadeState));
            Assert.False(payt.IsSatisfy(LicenseRestriction.WRONG_PRODUCT | LicenseRestriction.PAYT_PRODUCT, NoFacadeState));
            Assert.False(pert.IsSatisfy(LicenseRestriction.PRODUCT_NOT_XSP, NoFacadeState));
            Assert.True(payt.IsSatisfy(LicenseRestriction.PRODUCT_NOT_XSP, NoFacadeState));
        }

        [Fact]
        public void RestrictorsApplyOnlyToTheRestrictionsTheyResolve()
        {
            var productType = new ProductTypeRestrictor(ProductType.DravezaPayt);

            Assert.True(productType.CanApply(LicenseRestriction.PAYT_PRODUCT | LicenseRestriction.BUSINESS));
            Assert.False(productType.CanApply(LicenseRestriction.BUSINESS));
            Assert.False(new ReservedCodeRestrictor().CanApply(LicenseRestriction.PAYT_PRODUCT));
        }

        [Fact]
        public void AReservedCodeCountsUnlessItIsMissingOrInitialFree()
        {
            var restrictor = new ReservedCodeRestrictor();
            var free = new LicenseManagerFacadeState { ReservedLicense = new ReservedLicenseState { State = LicenseState.InitialFree } };
            var expired = new LicenseManagerFacadeState { ReservedLicense = new ReservedLicenseState { State = LicenseState.Expired } };

            Assert.False(restrictor.IsSatisfy(LicenseRestriction.HasValidReservedCode, NoFacadeState));
            Assert.True(restrictor.IsSatisfy(LicenseRestriction.HasNoValidReservedCode, free));
            Assert.True(restrictor.IsSatisfy(LicenseRestriction.HasValidReservedCode, expired));
            Assert.True(restrictor.IsSatisfy(LicenseRestriction.HasValidReservedCode | LicenseRestriction.HasNoValidReservedCode, expired));
        }
    }
}
