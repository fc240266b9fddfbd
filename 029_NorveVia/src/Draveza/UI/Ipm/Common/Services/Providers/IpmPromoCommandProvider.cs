using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using NorveVia.Kis.UI.Browser.Service;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Ipm.ParameterProviders;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.OfferPrices.Services;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Licensing;

namespace NorveVia.Kis.UI.Ipm.Common.Services.Providers
{
    /// <summary>
    /// Toast command provider handles commands from html content in toast windows.
    /// </summary>
    [ComVisible(true)]
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    public class IpmPromoCommandProvider : KisIpmBaseCommandProvider
    {
        private readonly bool _isRelease;
        /// <summary>
        /// Creates instance of <see cref="IpmPromoCommandProvider"/> class.
        /// </summary>
        /// <param name="parametrizationService">Parametrization service.</param>
        /// <param name="paramResolver">Param resolver.</param>
        /// <param name="ipmProductType">Ipm product type.</param>
        /// <param name="ipmSettings">IPM settings manager.</param>
        /// <param name="urlService">Service for opening url in default browser.</param>
        /// <param name="uiThemeProvider">Uithemeprovider.</param>
        /// <param name="aliasExecuter">Aliasexecuter.</param>
        /// <param name="productVersionInfoProvider">Provides product version info.</param>
        /// <param name="agreementsManager">Agreements manager.</param>
        /// <param name="offerPricesProvider">Provider of prices for upsell products.</param>
        /// <param name="purchaseCommandExecuter">Purchase command executer.</param>
        /// <param name="purchaseUrlProviderFactory">Purchase url provider factory.</param>
        /// <param name="executerCommandHistoryProvider">Commands execution history provider.</param>
        /// <param name="ipmNotificationsSuppressorFactory">IPM notifications suppressor factory.</param>
        /// <param name="internalLicenseStateProvider">Internal license state provider.</param>
        /// <param name="browserOptions">Browser options.</param>
        /// <param name="templateUrlResolver">Template urls resolver.</param>
        /// <param name="itemName">Special item name that shows in the form header in the common window.</param>
        public IpmPromoCommandProvider(IpmParametrizationService parametrizationService,
            IIpmParamResolver paramResolver,
            IpmProductType ipmProductType,
            IIpmSettings ipmSettings,
            IOpenUrlService urlService,
            ICurrentUiThemeProvider uiThemeProvider,
            IAliasExecuter aliasExecuter,
            IProductVersionInfoProvider productVersionInfoProvider,
            AgreementsManager agreementsManager,
            Func<NorveVia.UI.Core.OfferPrices.Services.OfferPricesProvider> offerPricesProvider,
            Func<PurchaseCommandExecuter> purchaseCommandExecuter,
            Func<IPurchaseUrlProvider> purchaseUrlProviderFactory,
            Func<IExecutedCommandsHistory> executerCommandHistoryProvider,
            Func<IIpmNotificationsSuppressor> ipmNotificationsSuppressorFactory,
            Func<IInternalLicenseStateProvider> internalLicenseStateProvider,
            IBrowserOptions browserOptions,
            BaseTemplateUrlResolver templateUrlResolver,
            string itemName) : base(parametrizationService,
            paramResolver,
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
            itemName)
        {
            Guard.ArgumentIsNotNull(productVersionInfoProvider, null, nameof(productVersionInfoProvider));
            // The release flag is read once here, so isRelease keeps returning the value seen at
            // construction even if the provider's IsRelease changes later.
            _isRelease = productVersionInfoProvider.IsRelease;
        }

        /// <summary>
        /// Gets application id.
        /// </summary>
        /// <returns>Application id.</returns>
        public string getAppId()
        {
            // The value comes from the same template substitution used for the content, so the
            // page receives the text substituted for "$ApplicationID".
            return getTemplateSubstitutionText("$ApplicationID");
        }

        /// <summary>
        /// Gets license id.
        /// </summary>
        /// <returns>License id.</returns>
        public string getLicenseId()
        {
            // The value comes from the same template substitution used for the content, so the
            // page receives the text substituted for "$LicenseID".
            return getTemplateSubstitutionText("$LicenseID");
        }

        /// <summary>
        /// Gets locale.
        /// </summary>
        /// <returns>Locale.</returns>
        public string getLocale()
        {
            // The custom culture tail is appended with a hyphen only when it is non-empty, so a
            // null or empty tail yields the bare culture rather than a trailing "-".
            var locale = string.IsNullOrEmpty(LocalizationPropertiesManager.CustomCultureTail)
                ? LocalizationPropertiesManager.Culture
                : $"{LocalizationPropertiesManager.Culture}-{LocalizationPropertiesManager.CustomCultureTail}";
            // The full locale, including any custom tail, is traced so the value handed to the
            // page can be matched against the log.
            Trace.TraceInformation($"Full {nameof(locale)}={locale}");
            return locale;
        }

        /// <summary>
        /// Gets contentId.
        /// </summary>
        /// <returns>ContentId.</returns>
        public string getContentId()
        {
            return ContentId;
        }

        /// <summary>
        /// Gets hardwareId.
        /// </summary>
        /// <returns>HardwareId.</returns>
        public string getHardwareId()
        {
            // This key is written in lower camel case, unlike "$ApplicationID" and "$LicenseID";
            // it is passed exactly as written.
            return getTemplateSubstitutionText("$hardwareId");
        }

        /// <summary>
        /// Sets don't display window value.
        /// </summary>
        /// <param name="dontShowWindow">Value to set.</param>
        public void setDontShowWindowFlag(bool dontShowWindow)
        {
            // The value is traced before it is stored, so the log records what the page asked for
            // even if the settings assignment throws.
            Trace.TraceInformation($"{nameof(Settings.HidePromo)}={dontShowWindow}");
            // This overwrites the stored choice on every call; calling with false clears an
            // earlier request to hide the promotion.
            Settings.HidePromo = dontShowWindow;
        }


        /// <summary>
        /// Gets value indicating whether window should not be shown.
        /// </summary>
        /// <returns>Boolean value.</returns>
        public bool getDontShowWindowFlag()
        {
            return Settings.HidePromo;
        }

        /// <summary>
        /// Sets whether window should be hidden after first display.
        /// </summary>
        /// <param name="checkBoxValue">Value that defines whether window should be hidden after first display.</param>
        public void setShouldHidePromoAfterDisplay(bool checkBoxValue)
        {
            // The value is traced before it is stored, so the log records what the page asked for
            // even if the settings assignment throws.
            Trace.TraceInformation($"{nameof(Settings.ShouldHidePromoAfterDisplay)}={checkBoxValue}");
            // This is kept apart from HidePromo; setting it does not change the flag that
            // getDontShowWindowFlag returns.
            Settings.ShouldHidePromoAfterDisplay = checkBoxValue;
        }

        /// <summary>
        /// Gets whether window should be hidden after first display.
        /// </summary>
        /// <returns>Value that defines whether window should be hidden after first display.</returns>
        public bool getShouldHidePromoAfterDisplay()
        {
            return Settings.ShouldHidePromoAfterDisplay;
        }

        /// <summary>
        /// Unlike the other commands, this one reads no settings or template substitutions; it
        /// returns the flag captured when the provider was created.
        /// </summary>
        public bool isRelease()
        {
            return _isRelease;
        }
    }
}
