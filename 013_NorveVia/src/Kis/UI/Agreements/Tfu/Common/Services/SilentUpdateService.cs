/*
 * Wraps the native product-update facade for the post-update wizard. It reports which wizard mode
 * and promos to show, records accepted promos and agreements, and exposes the type and version of
 * the product installed before the update. Those two values sit in lazy holders that are replaced
 * whenever OldProductInfoChanged fires, so the facade is queried only on the first read after each
 * rebuild.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.Kis.UI.Agreements.Tfu.Common.Services
{
    public sealed class SilentUpdateService : ISilentUpdateService
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("SilentInstall");

        private readonly Lazy<IProductUpdateFacade> _productUpdateFacade;
        private readonly Lazy<AgreementsManager> _agreementsManager;
        private readonly ProductUpdateFacadeEventsService _productUpdateFacadeRefreshService;

        /// <summary>
        /// Both holders are replaced wholesale by UpdateOldProductInfo. They are null only before
        /// the constructor's first call, which is why the getters fall back.
        /// </summary>
        private Lazy<ProductType>? _oldProductType;
        private Lazy<Version>? _oldProductVersion;

        public SilentUpdateService(Lazy<IProductUpdateFacade> productUpdateFacade,
                                   Lazy<AgreementsManager> agreementsManager,
                                   ProductUpdateFacadeEventsService productUpdateServiceRefresh)
        {
            _productUpdateFacade = Guard.EnsureArgumentIsNotNull(productUpdateFacade);
            _agreementsManager = Guard.EnsureArgumentIsNotNull(agreementsManager);
            _productUpdateFacadeRefreshService = Guard.EnsureArgumentIsNotNull(productUpdateServiceRefresh);
            _productUpdateFacadeRefreshService.OldProductInfoChanged += UpdateOldProductInfo;

            // This only creates the lazy holders; the native calls run on the first property read.
            UpdateOldProductInfo();
            Trace.TraceInformation($"{nameof(SilentUpdateService)} created");
        }

        /// <summary>
        /// The facade's raw value is cast to the flags enum, and AcceptPromos casts back to uint.
        /// </summary>
        public ProductUpdatePromoFlags PromosForShow => (ProductUpdatePromoFlags)_productUpdateFacade.Value.ShouldShowPromos();

        /// <summary>
        /// int.MaxValue acts as an out-of-range sentinel while no holder exists.
        /// </summary>
        public ProductType OldProductType => _oldProductType?.Value ?? (ProductType)int.MaxValue;

        public bool IsUpdatedFromBB => OldProductVersion >= Constants.BBProductVersion;

        /// <summary>
        /// An empty Version is 0.0, so an unknown old version makes IsUpdatedFromBB and
        /// IsTermsAndConditionsChanged compare their constants against 0.0.
        /// </summary>
        public Version OldProductVersion => _oldProductVersion?.Value ?? new Version();

        public TfuWizardMode GetTfuWizardMode()
        {
            return _productUpdateFacade.Value.ShouldShowSuccessfullyUpgraded2();
        }

        public bool ShouldAutoShowMainWindow()
        {
            return _productUpdateFacade.Value.ShouldAutoOpenMainWindow();
        }

        public void AcceptPromos(ProductUpdatePromoFlags selectedPromos)
        {
            Trace.TraceInformation($"Accept promos: {selectedPromos}");
            _productUpdateFacade.Value.AcceptPromos((uint)selectedPromos);
        }

        public void SetAccepted(IEnumerable<AgreementType> acceptedAgreements)
        {
            foreach (var agreement in acceptedAgreements)
            {
                // DataProcessing goes through the synchronous accept call, and its return value is
                // discarded. Every other type is simply flagged as accepted.
                if (agreement != AgreementType.DataProcessing)
                {
                    _agreementsManager.Value.SetAcceptance(agreement, true);
                    continue;
                }

                _ = _agreementsManager.Value.AcceptAgreementSync(agreement);
            }

            // This runs once after the loop, even for an empty sequence, and is skipped if the
            // loop throws.
            _productUpdateFacade.Value.ResetShouldShowSuccessfullyUpgraded();
        }

        public bool IsTermsAndConditionsChanged()
        {
            // True only when the display region is "in" in any letter case and the old version is
            // below the India threshold.
            return LocalizationManager.DisplayCulture.Region.Equals("in", StringComparison.OrdinalIgnoreCase)
                   && OldProductVersion < Constants.TermsAndConditionsChangedForIndiaProductVersion;
        }

        private void UpdateOldProductInfo()
        {
            // New holders are built on each call, so cached values are discarded and the next read
            // queries the facade again.
            _oldProductType = new Lazy<ProductType>(() =>
            {
                var productType = _productUpdateFacade.Value.GetOldProductType();
                Trace.TraceInformation($"Old product type short name: {productType}");

                var result = ProductVersionInfoProvider.GetProductTypeFromShortString(productType);
                Trace.TraceInformation($"Old product type: {result}");

                return result;
            });

            _oldProductVersion = new Lazy<Version>(() =>
            {
                var result = _productUpdateFacade.Value.GetOldProductVersion(out var oldProductVersionStr);
                // Any code other than sOk yields 0.0 and leaves the out string unused.
                if (result != ResultCode.sOk)
                {
                    Trace.TraceError($"Failed to get old product version, code={result}. Use default value.");
                    return new Version();
                }

                Trace.TraceInformation($"Old product version: {oldProductVersionStr}");
                // A parse failure also gives 0.0. For example, "12" fails TryParse because Version
                // needs at least two components.
                if (!Version.TryParse(oldProductVersionStr, out var productVersion))
                {
                    productVersion = new Version();
                    Trace.TraceError($"Cannot parse {oldProductVersionStr} to {typeof(Version)}, use default value: {productVersion}");
                }

                return productVersion;
            });
        }
    }
}
