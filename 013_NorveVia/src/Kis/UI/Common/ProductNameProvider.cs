/*
 * Supplies product and license display names to the UI, caches them and refreshes them when the
 * native layer reports a change. The constructor computes both cached product names at once
 * through UpdateCurrentProductName. It waits for the main-window services stage before subscribing
 * to product-name and license-state events and creating the lazy current license name. Change
 * notifications are handled on the UI thread: the cache is rebuilt or the license name reset, then
 * ProductNameChanged or LicenseNameChanged is raised. Tier-based lookups go through GetName, which
 * turns a native result code and two out strings into one formatted name, falling back to the
 * localized brand on failure.
 */
using NorveVia.Kis.UI.Common;
using System;
using JetBrains.Annotations;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.NativeInterop.Eka;
using EokaProductNaming = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using EokaActualLicense = NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Common;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Threading.Executing;
using Service = NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.MicrosoftDiCompatibility.Abstractions;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Common
{
    /// <summary>
    /// One singleton instance serves all four interfaces, so every consumer shares the same cached
    /// names and events.
    /// </summary>
    [RegisterType(NorveVia.UI.Framework.IoC.Lifetime.LifetimeType.Singleton,
                  typeof(IProductNameProvider),
                  typeof(ILocalizedProductNameProvider),
                  typeof(ILicenseNameProvider),
                  typeof(IProductNameForTierProvider))]
    public sealed class ProductNameProvider : IProductNameProvider, ILocalizedProductNameProvider, ILicenseNameProvider, IProductNameForTierProvider
    {
        /// <summary>
        /// Shadows System.Func inside this class for the three-type-argument form only, so
        /// Func&lt;string, string, ResultCode&gt; in GetName is a delegate with two out parameters,
        /// while the one-argument Func parameters of the constructor still bind to System.Func.
        /// </summary>
        private delegate TResult Func<T1, T2, out TResult>(out T1 obj1, out T2 obj2);

        /// <summary>
        /// Starting with an empty handler lets the handlers below raise these events without a null
        /// check.
        /// </summary>
        public event EventHandler ProductNameChanged = delegate { };
        public event EventHandler LicenseNameChanged = delegate { };

        /// <summary>
        /// Stays null until LazyInitialize runs, then is replaced with a new Lazy on every license
        /// state change, so the name is computed on the first read after each change.
        /// </summary>
        private Lazy<string> _currentLicenseName;

        private EokaProductNaming.ProductNameEventsSubscription _productNameEventsSubscription;

        private readonly Service.ProductType _featuresSet;

        private readonly EokaProductNaming.IProductNameInfoProvider _productNameInfoProvider;
        private readonly Lazy<EokaActualLicense.IProductNameByTierProvider> _productNameByTierProvider;

        private readonly Lazy<EokaActualLicense.ILicenseNameInfoProvider> _licenseNameProvider;
        private readonly Lazy<IActiveLicenseStateProvider> _activeLicenseStateProvider;

        private string _currentProductNameOneLine;
        private string _currentProductNameWithNewLine;

        private readonly ComponentTracer _tracer;

        [UsedImplicitly]
        public ProductNameProvider(Service.ProductType featuresSet,
                                   EokaProductNaming.IProductNameInfoProvider productNameInfoProvider,
                                   Lazy<EokaActualLicense.ILicenseNameInfoProvider> licenseNameProvider, 
                                   Lazy<EokaActualLicense.IProductNameByTierProvider> productNameByTierProvider,
                                   Func<IActiveLicenseStateProvider> activeLicenseStateProvider,
                                   Func<EokaProductNaming.ProductNameEventsSubscription> productNameEventsSubscription,
                                   IMainWindowServicesInitializationStage mainWindowServicesInitializationStage)
        {
            Guard.ArgumentIsNotNull(productNameInfoProvider);
            Guard.ArgumentIsNotNull(productNameByTierProvider);
            Guard.ArgumentIsNotNull(licenseNameProvider);
            Guard.ArgumentIsNotNull(activeLicenseStateProvider);
            Guard.ArgumentIsNotNull(productNameEventsSubscription);
            Guard.ArgumentIsNotNull(mainWindowServicesInitializationStage);

            _tracer = ComponentTracer.Get(this, false);

            // The factory is wrapped so the license state provider is resolved only on first use,
            // whether from LazyInitialize or GetCurrentLicenseName.
            _activeLicenseStateProvider = new Lazy<IActiveLicenseStateProvider>(activeLicenseStateProvider);

            _featuresSet = featuresSet;
            _productNameInfoProvider = productNameInfoProvider;
            _productNameByTierProvider = productNameByTierProvider;
            _licenseNameProvider = licenseNameProvider;

            // Computed here so GetProductName has a value before any change event arrives.
            UpdateCurrentProductName();

            // Event subscriptions and the license name are deferred until the main-window services
            // stage continues; the subscription factory is called only then.
            mainWindowServicesInitializationStage.ContinueWith(() => LazyInitialize(productNameEventsSubscription()));
        }

        public string GetProductName()
        {
            return GetProductName(ProductNameSettings.OneLine);
        }

        public string GetProductName(ProductNameSettings settings)
        {
            switch (settings)
            {
                case ProductNameSettings.OneLine:
                    return _currentProductNameOneLine;
                case ProductNameSettings.WithNewLine:
                    return _currentProductNameWithNewLine;
                default:
                    throw new UnexpectedValueException(settings);
            }
        }

        public string GetProductName(ProductNameSettings settings, uint tier, out bool isProductSupported)
        {
            _tracer.TraceInformation($"Get product name for tier - {tier}");

            var productSupported = true;

            // A non-sOk code clears the captured flag, and the name then returned is the localized
            // brand fallback from GetName rather than a tier name.
            string result = GetName((out string brandName, out string tierName) =>
            {
                ResultCode resultCode = _productNameByTierProvider.Value.GetProductName(tier, out brandName, out tierName);

                if (resultCode != ResultCode.sOk)
                    productSupported = false;

                return resultCode;
            });

            isProductSupported = productSupported;
            return result;
        }

        public string GetCurrentLicenseName()
        {
            // With no active license an empty string is returned and the cached lazy name is not
            // read.
            if (_activeLicenseStateProvider.Value.HasActiveLicense)
                return _currentLicenseName.Value;

            return string.Empty;
        }

        public string GetLicenseName(uint tier)
        {
            _tracer.TraceInformation($"Get license name for tier - {tier}");

            return GetName((out string brandName, out string tierName) =>
                           _licenseNameProvider.Value.GetLicenseName(tier, out brandName, out tierName));
        }

        #region Private methods

        /// <summary>
        /// The first out value lands in the local tierName and the second in brandName, so by
        /// position the getter's brand is passed to BuildName as the brand and its tier as the
        /// brandless name. Example: a getter yielding brand "X" and tier "Plus" gives the one-line
        /// template filled with X and Plus; if the tier comes back empty, "X" alone is returned.
        /// </summary>
        private string GetName(Func<string, string, ResultCode> nameGetter)
        {
            ResultCode resultCode = nameGetter.Invoke(out string tierName, out string brandName);

            // Any failure code yields the localized brand instead of a formatted name; only the
            // tier overload of GetProductName reports the failure to its caller.
            if (resultCode != ResultCode.sOk)
            {
                _tracer.TraceError($"Get name error - {resultCode}");
                return ProductNameBuilder.GetBrandFromLocilizer();
            }
            
            _tracer.TraceInformation($"Name for brand - {tierName}, tier - {brandName}");

            if (String.IsNullOrEmpty(brandName))
                return tierName;

            return ProductNameBuilder.BuildName(BuildNameSettings.OneLine, tierName, brandName);
        }

        private void LazyInitialize(EokaProductNaming.ProductNameEventsSubscription productNameEventsSubscription)
        {
            _productNameEventsSubscription = productNameEventsSubscription;
            _productNameEventsSubscription.OnProductNameChangedEvent += WeakEventHandler.Wrap<EokaProductNaming.ProductNameEvents.OnProductNameChangedHandler>(OnProductNameChanged, eh => _productNameEventsSubscription.OnProductNameChangedEvent -= eh);

            SubscribeOnLicenseStateChanged(_activeLicenseStateProvider.Value);
            InitCurrentLicenseName();
        }

        private void SubscribeOnLicenseStateChanged(IActiveLicenseStateProvider activeLicenseStateProvider)
        {
            activeLicenseStateProvider.LicenseStateChanged += WeakEventHandler.Wrap(OnActiveLicenseChanged, eventHandler => activeLicenseStateProvider.LicenseStateChanged -= eventHandler);
        }

        private void InitCurrentLicenseName()
        {
            _currentLicenseName = new Lazy<string>(() => GetLicenseName(_activeLicenseStateProvider.Value.TierId));
        }

        private void OnProductNameChanged()
        {
            // Work is posted to the UI thread, so the cache update and the event both happen there
            // whichever thread the native event came from.
            Executers.InUiAsync(() =>
            {
                _tracer.TraceInformation($"Product name changed");

                UpdateCurrentProductName();

                ProductNameChanged(this, EventArgs.Empty);
            });
        }

        private void OnActiveLicenseChanged(object sender, EventArgs e)
        {
            Executers.InUiAsync(() =>
            {
                _tracer.TraceInformation($"License state changed");

                // Only resets the lazy name; the new tier is read when the name is next requested,
                // not at the time of the change.
                InitCurrentLicenseName();
                LicenseNameChanged(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Falls back in three steps. If the brand call fails, both layouts get the localized
        /// brand, or "Daldario" when that is empty. If the brandless name fails or is empty, both
        /// get the brand alone. If only the description fails or is empty, the new-line layout uses
        /// the brandless name; the one-line layout never uses the description.
        /// </summary>
        private void UpdateCurrentProductName()
        {
            _tracer.TraceInformation($"Get current product name {_featuresSet}");

            ResultCode resultCode = _productNameInfoProvider.GetProductBrandName(out string productBrandName);
            if (resultCode != ResultCode.sOk)
            {
                _tracer.TraceError($"UpdateCurrentProductName error - {resultCode}");

                productBrandName = ProductNameBuilder.GetBrandFromLocilizer();

                if (String.IsNullOrEmpty(productBrandName))
                    productBrandName = "Daldario";

                _currentProductNameOneLine = productBrandName;
                _currentProductNameWithNewLine = productBrandName;

                return;
            }

            _tracer.TraceInformation($"Name for brand - {productBrandName}");

            resultCode = _productNameInfoProvider.GetProductBrandlessName(out string productBrandlessName);
            if (resultCode != ResultCode.sOk || String.IsNullOrEmpty(productBrandlessName))
            {
                _currentProductNameOneLine = productBrandName;
                _currentProductNameWithNewLine = productBrandName;
                return;
            }

            _tracer.TraceInformation($"Name for product - {productBrandlessName}");

            _currentProductNameOneLine = ProductNameBuilder.BuildName(BuildNameSettings.OneLine, productBrandName, productBrandlessName);

            string productNameWithDescription = null;
            resultCode = _productNameInfoProvider.GetProductBrandlessNameWithDescription(out productNameWithDescription);
            if (resultCode != ResultCode.sOk || String.IsNullOrEmpty(productNameWithDescription))
            {
                _tracer.TraceError($"GetProductNameWithDescription error - {resultCode}");
                productNameWithDescription = productBrandlessName;
            }

            _currentProductNameWithNewLine = ProductNameBuilder.BuildName(BuildNameSettings.WithNewLine, productBrandName, productNameWithDescription);
        }

        #endregion
    }
}
