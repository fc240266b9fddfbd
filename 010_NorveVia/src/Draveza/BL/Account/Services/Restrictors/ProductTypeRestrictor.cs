using NorveVia.Kis.BL.Account.Services;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Enums;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Account.Services.Restrictors;

/// <see cref="LicenseRestrictor"/>.
public sealed class ProductTypeRestrictor : LicenseRestrictor
{
    public ProductTypeRestrictor(ProductType productType)
        => _productType = productType;

    public override bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState)
    {
        if (!CanApply(restrictions))
        {
            Guard.Fail($"Unsupported license restriction. Current restrictor: {nameof(ProductTypeRestrictor)}, supported restrictions: {RestrictionsToResolve}");
        }

        // The first flag present, in the order WRONG_PRODUCT, PAYT_PRODUCT, PRODUCT_NOT_XSP,
        // decides the result. WRONG_PRODUCT|PAYT_PRODUCT tests only that the product is not
        // DravezaPayt. PRODUCT_NOT_XSP fails for both Pert editions. Facade state is never read.
        return restrictions.HasFlags(LicenseRestriction.WRONG_PRODUCT) ? _productType != ProductType.DravezaPayt
            : restrictions.HasFlags(LicenseRestriction.PAYT_PRODUCT) ? _productType == ProductType.DravezaPayt
                : restrictions.HasFlags(LicenseRestriction.PRODUCT_NOT_XSP) ? _productType != ProductType.DravezaPert && _productType != ProductType.DravezaPert2022
                    : throw new GuardException($"Unexpected flags: {restrictions} for restrictor {nameof(ProductTypeRestrictor)}");
    }

    protected override LicenseRestriction RestrictionsToResolve
        => LicenseRestriction.PRODUCT_NOT_XSP | LicenseRestriction.WRONG_PRODUCT | LicenseRestriction.PAYT_PRODUCT;

    private readonly ProductType _productType;
}
