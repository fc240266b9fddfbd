/*
 * Gives COM callers a set of camelCase getters and setters for identifiers, the current locale,
 * the release flag and two promo-hiding flags. The identifier getters pass fixed template keys to
 * the base class's substitution. The locale is built from the localization manager. Both hide
 * flags are read from and written to the base's Settings, so a value that is set is returned by
 * the matching get. The release flag is read once, in the constructor.
 */
namespace NorveVia.UI.Platform.Ipm.Common.View
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using NorveVia.UI.Common.Ipm;
    using NorveVia.UI.Common.HtmlConverter;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Core.Browser;
    using NorveVia.UI.Core.Localization.Engine;
    using NorveVia.UI.Core.Shared.Ipm;
    using NorveVia.UI.Core.UiTheme;
    using NorveVia.UI.Core;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Licensing;
    using NorveVia.UI.Platform.Ipm.Services;
    using NorveVia.Platform.NativeInterop.Eka.Bl;

    /// <summary>
    /// ComVisible makes the public methods callable by COM clients under their exact names; the
    /// FullTrust permission demand requires every caller in the stack to hold full trust under code
    /// access security.
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class IpmPromoCommandProvider : IpmBaseCommandProvider
    {
        /// <summary>
        /// Cached at construction, so later changes in the version provider are not reflected by
        /// isRelease.
        /// </summary>
        private readonly bool _isRelease;

        public IpmPromoCommandProvider(IpmParametrizationService parametrizationService,
                                       IIpmParamResolver paramResolver,
                                       IpmProductType ipmProductType,
                                       IIpmSettings ipmSettings,
                                       IOpenUrlService urlService,
                                       ICurrentUiThemeProvider uiThemeProvider,
                                       IAliasExecuter aliasExecuter,
                                       IProductVersionInfoProvider productVersionInfoProvider,
                                       AgreementsManager agreementsManager,
                                       Func<IPurchaseUrlProvider> purchaseUrlProviderFactory,
                                       Func<IIpmNotificationsSuppressor> ipmNotificationsSuppressorFactory,
                                       Func<IInternalLicenseStateProvider> internalLicenseStateProvider,
                                       NorveVia.UI.Framework.UiKit.Input.IClipboardService clipboard,
                                       IBrowserOptions browserOptions,
                                       NorveVia.UI.Core.Urls.BaseTemplateUrlResolver templateUrlResolver,
                                       string itemName)
            : base(parametrizationService,
                   paramResolver,
                   ipmProductType,
                   ipmSettings,
                   urlService,
                   uiThemeProvider,
                   aliasExecuter,
                   clipboard,
                   agreementsManager,
                   purchaseUrlProviderFactory,
                   ipmNotificationsSuppressorFactory,
                   internalLicenseStateProvider,
                   browserOptions,
                   templateUrlResolver,
                   itemName)
        {
            // This is the only argument not handed to the base constructor, so it is checked here;
            // it is dereferenced on the next line.
            Guard.ArgumentIsNotNull(productVersionInfoProvider);
            _isRelease = productVersionInfoProvider.IsRelease;
        }

        public string getAppId()
        {
            // Each id getter passes a fixed key to the base's template substitution and returns
            // its result unchanged.
            return getTemplateSubstitutionText("$ApplicationID");
        }

        public string getLicenseId()
        {
            return getTemplateSubstitutionText("$LicenseID");
        }

        public string getLocale()
        {
            string tpl;
            // A null or empty custom tail yields the culture alone; otherwise the tail is appended
            // after a hyphen, e.g. culture "de-DE" and tail "ab" give "de-DE-ab".
            if (string.IsNullOrEmpty(LocalizationPropertiesManager.CustomCultureTail))
                tpl = LocalizationPropertiesManager.Culture;
            else
                tpl = LocalizationPropertiesManager.Culture + "-" + LocalizationPropertiesManager.CustomCultureTail;

            Trace.TraceInformation($"Full locale={tpl}");

            return tpl;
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
            // Writes to the shared Settings object, so getDontShowWindowFlag returns this value
            // afterwards.
            Settings.HidePromo = dontShowWindow;
        }

        public bool getDontShowWindowFlag()
        {
            return Settings.HidePromo;
        }

        public void setShouldHidePromoAfterDisplay(bool checkBoxValue)
        {
            Trace.TraceInformation($"ShouldHidePromoAfterDisplay={checkBoxValue}");
            // Stored separately from HidePromo; setting one does not change the other.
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
    }
}
