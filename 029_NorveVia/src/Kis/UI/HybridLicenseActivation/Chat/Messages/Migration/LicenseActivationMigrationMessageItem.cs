/*
 * Base class for migration chat messages. It exposes the target product type, the tier and the
 * display name, each worked out from the handler's license info on first read and then cached. The
 * name lookup uses the tier, so reading TargetProductName also resolves TargetTier. The
 * product-name provider is obtained through its factory only when the name is first needed.
 */
using System;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    public abstract class LicenseActivationMigrationMessageItem<THandler> :
        LicenseActivationMessageItem<THandler>
        where THandler : class, IHybridActivationMigrationHandler
    {
        /// <summary>
        /// Kept as a factory so that a provider is only obtained when a name is actually computed.
        /// It is protected, so derived messages can call it as well.
        /// </summary>
        protected readonly Func<IProductNameForTierProvider> _productNameProvider;
        private readonly Lazy<ProductType> _targetProductType;
        private readonly Lazy<uint> _targetTier;
        private readonly Lazy<string> _targetProductName;

        protected LicenseActivationMigrationMessageItem(THandler handler,
            IWizardViewModel wizardViewModel,
            Func<IProductNameForTierProvider> productNameProvider)
            : base(handler, wizardViewModel)
        {
            Guard.ArgumentIsNotNull(productNameProvider, nameof(productNameProvider));

            _productNameProvider = productNameProvider;

            // Handler.GetLicenseInfo is called separately by this factory and by the tier factory.
            // License info is therefore read up to twice, once for each Lazy, and each result is
            // cached after its first read.
            _targetProductType = new Lazy<ProductType>(() =>
            {
                var handlerLicenseInfo = Handler.GetLicenseInfo();
                var newProductType = ProductVersionInfoProvider.GetProductTypeFromShortString(handlerLicenseInfo.ProductType);

                Tracer.TraceInformation($"TargetProductType: {newProductType}");

                return newProductType;
            });

            _targetTier = new Lazy<uint>(() =>
            {
                var handlerLicenseInfo = Handler.GetLicenseInfo();
                var newTier = handlerLicenseInfo.ProductTierId;

                return newTier;
            });

            // The name is looked up by TargetTier rather than by the product type, without any
            // trademark sign, and the out value is discarded.
            _targetProductName = new Lazy<string>(() => _productNameProvider().GetProductName(
                settings: ProductNameSettings.WithoutTradeMarkIfAny,
                TargetTier,
                out _));
        }

        public ProductType TargetProductType => _targetProductType.Value;

        public string TargetProductName => _targetProductName.Value;

        protected uint TargetTier => _targetTier.Value;
    }
}
