/*
 * Holds the rebranding flags, SSO strings, excluded features and password areas for one product
 * type, filled from XML customization. The constructor sets empty defaults, runs the base
 * read-and-parse, then traces the raw parameter dictionary. Parse extends the base pass by
 * appending globally excluded features. It then applies the product block chosen by
 * ProductRebrandingXmlConfiguration.TryRead, layering that block's parameters, excluded features,
 * support links and password areas onto the values already set. The SSO strings change only for
 * keys present in a dictionary, so a later section overrides earlier ones key by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Rebranding;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;
using NorveVia.UI.Core.Log;

namespace NorveVia.Kis.UI.Services.Rebranding
{
    public sealed class RebrandingParameters : 
        RebrandingParametersBase, 
        IRebrandingParameters,
        ICoreRebrandingParameters,
        ISingleSignOnRebrandingParameters
    {
        /// <summary>
        /// Product type used to pick the matching product element out of the product-specific
        /// settings.
        /// </summary>
        private readonly ProductType _productType;

        /// <summary>
        /// Initialized with a no-op handler, so raising the event never needs a null check.
        /// </summary>
        public event EventHandler<EventArgs> Changed = (sender, args) => { };

        /// <summary>
        /// Each flag below starts at the bool default false and is assigned only through the setter
        /// callbacks in ParseParametersSectionValue.
        /// </summary>
        public bool ShouldHideMyAccountLink { get; private set; }

        public bool ShouldHideTrialActivationLink { get; private set; }

        public bool ShouldHideTrialOffer { get; private set; }

        public bool ShouldHideCustomerServiceDescription { get; private set; }

        public bool ShouldHidePromoFeatures { get; private set; }

        public bool ShouldHideLicenseNumber { get; private set; }

        public bool ShouldHideDeleteLicenseButton { get; private set; }

        public bool ShouldHideLicenseStatus { get; private set; }

        public bool ShouldHideLicenseType { get; private set; }

        public bool ShouldHideLicenseExpirationDate { get; private set; }

        public bool ShouldHideLicenseRemainingDays { get; private set; }

        public bool ShouldHideLicenseActivationDate { get; private set; }

        public bool ShouldHidePromotionalMaterialsSettings { get; private set; }

        public bool ShouldHideRecoverActivationCode { get; private set; }

        public bool ShouldHideLicenseDetailInformation { get; private set; }

        public bool ShouldHidePurchaseOffer { get; private set; }

        public bool ShouldHideShareLicense { get; private set; }

        public bool ShouldHideVpnBuyButton { get; private set; }

        public bool HideLicenseManagerConnectToBrinenoButton { get; private set; }

        public bool DisableCustomProductIcon { get; private set; }

        public bool ShouldHideNotGdprProductsLink { get; private set; }

        public bool ShouldDisableOnboarding { get; private set; }

        public bool ShouldHideSupportLinks { get; private set; }

        public bool ShouldHideBrinenoNotifications { get; private set; }

        public bool DisableStatusBarAnimation { get; private set; }

        public bool IsProtectionScoreHidden { get; private set; }

        public bool HideCustomerSupportLink { get; private set; }

        public bool HideAddCodeToMyKButton { get; private set; }

        public bool IsConnectedDevicesHidden { get; private set; }

        public bool ShouldHideLicenseManager { get; private set; }

        public bool ShouldHideKscServerName { get; private set; }

        public bool DisableUcpAutoConnect { get; private set; }

        public bool HidePrices { get; private set; }

        public bool DisableUcpConnectionOnActivation { get; private set; }

        public bool UseProviderUcpPortal { get; private set; }

        public bool IsSsoBlocked { get; private set; }

        /// <summary>
        /// The SSO strings stay null unless some parameters dictionary contains their key.
        /// </summary>
        public string SsoUrl { get; private set; }
        
        public string SsoAuthorizationCodeParameterName { get; private set; }
        
        public string SsoUisTokenProviderEndpoint { get; private set; }
        
        public string SsoRedirectUriParameterName { get; private set; }
        
        /// <summary>
        /// Starts empty from SetDefaultValues and grows by concatenation with each
        /// excluded-features section parsed, so duplicates across sections are kept.
        /// </summary>
        public IEnumerable<FeatureId> ExcludedProductFeatures { get; private set; }

        /// <summary>
        /// Unlike the excluded features, each password-areas section replaces the previous value
        /// rather than adding to it.
        /// </summary>
        public IEnumerable<PasswordArea> PasswordAreas { get; private set; }

        public void TraceRebrandingParameters()
        {
            // Reads the dictionary stored by the last ParseParametersSectionValue call, or the
            // empty initial dictionary if no call ran.
            Tracer.TraceInformation($"Customization parameters: {string.Join(", ", _customizationParameters.Select(kv => kv.Key + " : " + kv.Value))}");
        }

        private void SetDefaultValues()
        {
            // These must be non-null before parsing, because the excluded-features parser calls
            // Concat on the current value and Enumerable.Concat throws on a null source.
            ExcludedProductFeatures = Enumerable.Empty<FeatureId>();
            PasswordAreas = Enumerable.Empty<PasswordArea>();
        }
        
        private void ParseProductSpecificParametersSection(XElement parametersSection)
        {
            // The core parser turns the section into a key/value dictionary, which then goes
            // through the same flag mapping as the general parameters.
            var parameters = RebrandingXmlCoreParser.ParseProductSpecificParametersSection(parametersSection);
            ParseParametersSectionValue(parameters);
        }

        protected override void Parse(RebrandingXmlConfiguration rebrandingXmlConfiguration)
        {
            // The base pass runs first, then the global excluded features, then the product block.
            // Product-specific values are therefore applied last, and product exclusions are
            // appended after the global ones.
            base.Parse(rebrandingXmlConfiguration);
            rebrandingXmlConfiguration.ExcludedProductFeaturesSection.Do(ParseExcludedProductFeaturesSection);
            rebrandingXmlConfiguration.ProductSpecificSettingsSection.Do(ParseProductSpecificSettingsSection);
        }

        /// <summary>
        /// Initialized at declaration, before the constructor body runs, so tracing works even when
        /// no parameters section was found.
        /// </summary>
        private IDictionary<string, string> _customizationParameters = new Dictionary<string, string>();

        public RebrandingParameters(ProductType productType)
        {
            _productType = productType;
            // Defaults come before TryReadAndParse, so the concatenating parsers start from empty
            // sequences instead of null.
            SetDefaultValues();
            TryReadAndParse();
            TraceRebrandingParameters();
        }

        protected override void ParseParametersSectionValue(IDictionary<string, string> parameters)
        {
            // Each call replaces the stored dictionary, so when general and product-specific
            // parameters are both parsed, the trace shows only the later one.
            _customizationParameters = parameters;

            // Each line passes the XML key and a setter callback to the core parser. For most
            // flags the key differs from the property name; for example, HideMyAccountLink sets
            // ShouldHideMyAccountLink.
            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideMyAccountLink", value => ShouldHideMyAccountLink = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideTrialActivationLink", value => ShouldHideTrialActivationLink = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideTrialOffer", value => ShouldHideTrialOffer = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideCustomerServiceDescription", value => ShouldHideCustomerServiceDescription = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HidePromoFeatures", value => ShouldHidePromoFeatures = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideLicenseNumber", value => ShouldHideLicenseNumber = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideDeleteLicenseButton", value => ShouldHideDeleteLicenseButton = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideLicenseStatus", value => ShouldHideLicenseStatus = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideLicenseType", value => ShouldHideLicenseType = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideLicenseExpirationDate", value => ShouldHideLicenseExpirationDate = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideLicenseRemainingDays", value => ShouldHideLicenseRemainingDays = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideLicenseActivationDate", value => ShouldHideLicenseActivationDate = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HidePromotionalMaterialsSettings", value => ShouldHidePromotionalMaterialsSettings = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideRecoverActivationCode", value => ShouldHideRecoverActivationCode = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideLicenseDetailInformation", value => ShouldHideLicenseDetailInformation = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HidePurchaseOffer", value => ShouldHidePurchaseOffer = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideShareLicense", value => ShouldHideShareLicense = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideBuyButton", value => ShouldHideBuyButton = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideVpnBuyButton", value => ShouldHideVpnBuyButton = value);
            
            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "DisableUcpAutoConnect", value => DisableUcpAutoConnect = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "UseProviderUcpPortal", value => UseProviderUcpPortal = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideLicenseManagerConnectToBrinenoButton", value => HideLicenseManagerConnectToBrinenoButton = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "DisableCustomProductIcon", value => DisableCustomProductIcon = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "DisableUcpConnectionOnActivation", value => DisableUcpConnectionOnActivation = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideNotGdprProductsLink", value => ShouldHideNotGdprProductsLink = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "DisableOnboarding", value => ShouldDisableOnboarding = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "DisableUiThemeModeSwitch", value => DisableUiThemeModeSwitch = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "DisableStatusBarAnimation", value => DisableStatusBarAnimation = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideSupportLinks", value => ShouldHideSupportLinks = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideBrinenoNotifications", value => ShouldHideBrinenoNotifications = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideLicenseManager", value => ShouldHideLicenseManager = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideKscServerName", value => ShouldHideKscServerName = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "IsSsoBlocked", value => IsSsoBlocked = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "IsProtectionScoreHidden", value => IsProtectionScoreHidden = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "IsConnectedDevicesHidden", value => IsConnectedDevicesHidden = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideAddCodeToMyKButton", value => HideAddCodeToMyKButton = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideCustomerSupportLink", value => HideCustomerSupportLink = value);

            RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HidePrices", value => HidePrices = value);

            // TryGetValue leaves the property untouched when the key is absent. If the general
            // parameters set SSO_URI and the product block omits it, SsoUrl keeps the general
            // value; if the product block has it, the product value wins.
            string ssoUrl;
            if (parameters.TryGetValue("SSO_URI", out ssoUrl))
            {
                SsoUrl = ssoUrl;
            }

            string ssoAuthorizationCodeParameterName;
            if (parameters.TryGetValue("SsoAuthorizationCodeParameterName", out ssoAuthorizationCodeParameterName))
            {
                SsoAuthorizationCodeParameterName = ssoAuthorizationCodeParameterName;
            }

            string ssoUisTokenProviderEndpoint;
            if (parameters.TryGetValue("SsoUisTokenProviderEndpoint", out ssoUisTokenProviderEndpoint))
            {
                SsoUisTokenProviderEndpoint = ssoUisTokenProviderEndpoint;
            }

            string ssoRedirectUriParameterName;
            if (parameters.TryGetValue("SsoRedirectUriParameterName", out ssoRedirectUriParameterName))
            {
                SsoRedirectUriParameterName = ssoRedirectUriParameterName;
            }
        }

        private void ParseProductSpecificSupportWindowSection(XElement supportWindowSection)
        {
            // Product-specific support links are appended to the links already held rather than
            // replacing them.
            SupportWindowLinks = SupportWindowLinks.Concat(RebrandingXmlParser.ParseProductSpecificSupportWindowSection(supportWindowSection));
        }

        private void ParseProductSpecificSettingsSection(XElement productSpecificSettingsSection)
        {
            // TryRead returns no value when no product element matches _productType, and in that
            // case nothing product-specific is applied.
            var productRebrandingXmlConfigurationOption = ProductRebrandingXmlConfiguration.TryRead(productSpecificSettingsSection, _productType);
            if (!productRebrandingXmlConfigurationOption.HasValue)
                return;
            var productRebrandingXmlConfiguration = productRebrandingXmlConfigurationOption.Value;
            // A section the product block lacks leaves the corresponding values exactly as the
            // general pass set them.
            productRebrandingXmlConfiguration.ParametersSection.Do(ParseProductSpecificParametersSection);
            productRebrandingXmlConfiguration.ExcludedProductFeaturesSection.Do(ParseExcludedProductFeaturesSection);
            productRebrandingXmlConfiguration.SupportWindowSection.Do(ParseProductSpecificSupportWindowSection);
            productRebrandingXmlConfiguration.PasswordAreasSection.Do(ParsePasswordAreasSection);
        }

        private void ParseExcludedProductFeaturesSection(XElement excludedFeaturesSection)
        {
            // Concat is lazy, so the property holds a chain of sequences that is evaluated on
            // enumeration. With two sections listing {X} and {X, Y}, enumeration yields X, X, Y.
            ExcludedProductFeatures = ExcludedProductFeatures.Concat(RebrandingXmlParser.ParseExcludedProductFeaturesSection(excludedFeaturesSection));
        }

        private void ParsePasswordAreasSection(XElement passwordAreasSection)
        {
            // Plain assignment rather than Concat, so the last password-areas section parsed wins
            // outright.
            PasswordAreas = RebrandingXmlParser.ParsePasswordAreasSection(passwordAreasSection);
        }
    }
}
