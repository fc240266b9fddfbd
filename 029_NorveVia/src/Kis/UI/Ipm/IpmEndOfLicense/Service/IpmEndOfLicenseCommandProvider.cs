/*
 * Exposes end-of-license page data and actions through a COM-visible command provider built on the
 * shared IPM base provider. The constructor stores the page type, the feature list and a
 * statistics sink. The page type and the features are then read back as strings. Both action
 * methods first record an event on the sink, and buy then calls the inherited openUrl with "buy".
 * The provider holds no other state, so once it is built its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using NorveVia.Kis.UI.Browser.Service;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.EndOfLicense;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Browser.Services.Network.CookieManager;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.Services.Network.Integration;
using NorveVia.UI.Core.OfferPrices.Services;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Licensing;
using NorveVia.UI.Platform.Services.Network.ActiveAccount;
using NorveVia.UI.Platform.Services.Network.CookieManager;

namespace NorveVia.Kis.UI.Ipm.IpmEndOfLicense.Service
{
    /// <summary>
    /// ComVisible(true) makes the public members reachable from COM clients, so renaming a public
    /// method or changing its signature changes what those clients see.
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class IpmEndOfLicenseCommandProvider : KisIpmBaseCommandProvider
    {
        private readonly EoLStatisticsSink _statistics;

        /// <summary>
        /// Every service goes straight to the base constructor with the fixed name "EndOfLicense",
        /// except the statistics sink, the page type and the feature list, which this class keeps
        /// for itself.
        /// </summary>
        public IpmEndOfLicenseCommandProvider(
            IpmParametrizationService parametrizationService,
            IIpmParamResolver ipmParamResolver,
            IpmProductType ipmProductType,
            IIpmSettings ipmSettings,
            IOpenUrlService urlService,
            IAliasExecuter aliasExecuter,
            ICurrentUiThemeProvider uiThemeProvider,
            AgreementsManager agreementsManager,
            Func<OfferPricesProvider> offerPricesProvider,
            Func<PurchaseCommandExecuter> purchaseCommandExecuter,
            Func<IExecutedCommandsHistory> executerCommandHistoryProvider,
            EoLStatisticsSink statistics,
            Func<IPurchaseUrlProvider> purchaseUrlProviderFactory,
            Func<IIpmNotificationsSuppressor> ipmNotificationsSuppressorFactory,
            Func<IInternalLicenseStateProvider> internalLicenseStateProvider,
            IBrowserOptions browserOptions,
            BaseTemplateUrlResolver templateUrlResolver, 
            EndOfLicensePageType formType,
            List<EndOfLicensePageFeature> features) : 
            base(parametrizationService,
                ipmParamResolver,
                ipmProductType,
                ipmSettings,
                urlService,
                uiThemeProvider,
                aliasExecuter,
                agreementsManager,
                offerPricesProvider,
                purchaseCommandExecuter,
                purchaseUrlProviderFactory,
                executerCommandHistoryProvider,
                ipmNotificationsSuppressorFactory,
                internalLicenseStateProvider,
                browserOptions,
                templateUrlResolver,
                "EndOfLicense")
        {
            // Null checks run before the fields are assigned, so a provider is never left with a
            // missing feature list or sink.
            Features = Guard.EnsureArgumentIsNotNull(features);
            Guard.ArgumentIsNotNull(statistics);

            _statistics = statistics;
            FormType = formType;
        }

        public EndOfLicensePageType FormType { get; private set; }

        public List<EndOfLicensePageFeature> Features { get; private set; }

        public string getFormType()
        {
            return FormType.ToString();
        }

        /// <summary>
        /// Builds a JSON-style array by wrapping each Feature value in double quotes and joining
        /// them with commas: features "A" and "B" give ["A","B"], and an empty list gives [].
        /// </summary>
        public string getFeatures()
        {
            return String.Format("[{0}]", String.Join(",", Features.Select(feature => String.Format("\"{0}\"", feature.Feature))));
        }

        /// <summary>
        /// Only forwards both feature names to the statistics sink; nothing on the provider
        /// changes.
        /// </summary>
        public void displayedFeatureChanged(string featureFrom, string featureTo)
        {
            _statistics.DisplayedFeatureChanged(featureFrom, featureTo);
        }
        
        /// <summary>
        /// The click is recorded before openUrl runs, so it is already counted if opening the URL
        /// fails.
        /// </summary>
        public void buy()
        {
            _statistics.BuyButtonClicked();
            openUrl("buy");
        }
    }
}
