/*
 * Migration variant of the reject-mandatory-scenario message that adds the target product type and
 * the target display name. The base constructor runs first: it fixes the confirmation type from
 * the handler and receives the plain product-name factory used for the current product. This class
 * keeps a separate tier-based factory for the target. Both target values are computed on first
 * read and then cached by Lazy.
 */
using System;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    public class LicenseActivationMigrationRejectMandatoryScenarioMessageItem<THandler> :
        LicenseActivationRejectMandatoryScenarioMessageItem<THandler>
        where THandler : class,
        IRejectMigrationMandatoryScenarioHandler
    {
        private readonly Lazy<ProductType> _targetProductType;
        private readonly Lazy<string> _targetProductName;
        private readonly Func<IProductNameForTierProvider> _productNameProvider;

        protected LicenseActivationMigrationRejectMandatoryScenarioMessageItem(THandler handler,
            IWizardViewModel wizardViewModel,
            Func<IProductNameForTierProvider> productNameForTierProvider,
            Func<IProductNameProvider> productNameProvider)
            : base(handler, wizardViewModel, productNameProvider)
        {
            Guard.ArgumentIsNotNull(productNameForTierProvider, nameof(productNameForTierProvider));

            // This field holds the tier-based provider, while the base class keeps the other
            // factory, so the current and target names come from different providers.
            _productNameProvider = productNameForTierProvider;

            _targetProductType = new Lazy<ProductType>(() =>
            {
                // The product type is parsed with the short-string parser from the string the
                // handler returns as its target product name.
                var productTypeString = Handler.GetTargetProductName();
                var targetProductType = ProductVersionInfoProvider.GetProductTypeFromShortString(productTypeString);

                Tracer.TraceInformation($"TargetProductType: {targetProductType}");

                return targetProductType;
            });

            _targetProductName = new Lazy<string>(() =>
            {
                uint tierId = Handler.GetTargetTierId();

                // Tier ids 0 and 300 fail this assertion before the name lookup. The handler's
                // tier is read only when this factory runs, which Lazy limits to the first read of
                // TargetProductName.
                Guard.Assert(tierId != 0u && tierId != 300u,
                    "Invalid tier in migration",
                    @"tierId != (uint)KnownTiers.Unknown
                    && tierId != (uint)KnownTiers.ZENNONIX");

                return _productNameProvider().GetProductName(
                    settings: ProductNameSettings.WithoutTradeMarkIfAny,
                    tierId,
                    out _);
            });
        }

        public ProductType TargetProductType => _targetProductType.Value;

        public string TargetProductName => _targetProductName.Value;
    }
}
