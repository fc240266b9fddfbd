/*
 * Extends the base IPM command provider with COM-visible methods for hosted pages. These methods
 * return identifiers through template substitution, the current locale, the content id and whether
 * the product is a release build. They also read and write two promo-hiding flags on the inherited
 * Settings. The release flag is captured once at construction, while the flag accessors read and
 * write Settings on every call.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Common;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Ipm.Common.View;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Licensing;

using Guard = NorveVia.UI.Framework.Guards.Guard;

namespace NorveVia.Kart.UI.Ipm.Services
{
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class IpmPromoCommandProvider
        : IpmBaseCommandProvider
    {
        /// <summary>
        /// Read once from the version info provider; isRelease returns this cached value and never
        /// re-queries.
        /// </summary>
        private readonly bool _isRelease;

        public IpmPromoCommandProvider(
            IpmParametrizationService parametrizationService,
            IIpmParamResolver paramResolver,
            IpmProductType ipmProductType,
            IIpmSettings ipmSettings,
            IOpenUrlService urlService,
            ICurrentUiThemeProvider uiThemeProvider,
            IAliasExecuter aliasExecuter,
            AgreementsManager agreementsManager,
            Func<IPurchaseUrlProvider> purchaseUrlProviderFactory,
            Func<IIpmNotificationsSuppressor> ipmNotificationsSuppressorFactory,
            Func<IInternalLicenseStateProvider> internalLicenseStateProvider,
            NorveVia.UI.Framework.UiKit.Input.IClipboardService clipboard,
            IBrowserOptions browserOptions,
            IProductVersionInfoProvider productVersionInfoProvider,
            BaseTemplateUrlResolver templateUrlResolver,
            string itemName)
            : base(parametrizationService, paramResolver, ipmProductType, ipmSettings, urlService, uiThemeProvider, aliasExecuter, clipboard, agreementsManager, purchaseUrlProviderFactory, ipmNotificationsSuppressorFactory, internalLicenseStateProvider, browserOptions, templateUrlResolver, itemName)
        {
            Guard.ArgumentIsNotNull(productVersionInfoProvider);

            _isRelease = productVersionInfoProvider.IsRelease;
        }

        #region Native methods

        /// <summary>
        /// This method and the licence and hardware id methods pass placeholder names to the
        /// inherited getTemplateSubstitutionText.
        /// </summary>
        public string getAppId()
        {
            return getTemplateSubstitutionText("$ApplicationID");
        }

        public string getLicenseId()
        {
            return getTemplateSubstitutionText("$LicenseID");
        }

        public string getLocale()
        {
            string result;
            // A null or empty custom tail gives the plain culture, for example de-DE. A tail of
            // abc gives de-DE-abc.
            if (string.IsNullOrEmpty(LocalizationPropertiesManager.CustomCultureTail))
            {
                result = LocalizationPropertiesManager.Culture;
            }
            else
            {
                result = $"{LocalizationPropertiesManager.Culture}-{LocalizationPropertiesManager.CustomCultureTail}";
            }
            Trace.TraceInformation($"Full locale={result}");
            return result;
        }

        public string getContentId()
        {
            return ContentId;
        }

        public string getHardwareId()
        {
            return getTemplateSubstitutionText("$hardwareId");
        }

        public void setDontShowWindowFlag(bool dontShowWindow)
        {
            Trace.TraceInformation($"HidePromo={dontShowWindow}");
            // Logged and written straight through to the inherited Settings; with IpmSettings,
            // this also raises its Changed event.
            Settings.HidePromo = dontShowWindow;
        }

        public bool getDontShowWindowFlag()
        {
            return Settings.HidePromo;
        }

        public void setShouldHidePromoAfterDisplay(bool checkBoxValue)
        {
            Trace.TraceInformation($"ShouldHidePromoAfterDisplay={checkBoxValue}");
            // Uses the same write-through path as setDontShowWindowFlag, with a separate settings
            // flag.
            Settings.ShouldHidePromoAfterDisplay = checkBoxValue;
        }

        public bool getShouldHidePromoAfterDisplay()
        {
            return Settings.ShouldHidePromoAfterDisplay;
        }

        public bool isRelease()
        {
            return _isRelease;
        }

        #endregion
    }
}
