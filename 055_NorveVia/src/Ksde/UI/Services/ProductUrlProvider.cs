using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services
{
    /// <summary>
    /// The product's links, read by name from the link templates and resolved with the caller's
    /// item path where it gives one.
    /// </summary>
    public sealed class ProductUrlProvider
    {
        private readonly BaseTemplateUrlResolver _templateUrlResolver;

        public ProductUrlProvider(BaseTemplateUrlResolver templateUrlResolver)
        {
            _templateUrlResolver = Guard.EnsureArgumentIsNotNull(templateUrlResolver);
        }

        public string HelpSupportToolDiscSpaceRequired => Resolve("HelpSupportToolDiscSpaceRequired", null);
        public string GetMyKRegistrationLink => Resolve("MyKRegistrationLink", null);
        public string VpnStatementArticle => Resolve("VpnStatementArticle", null);
        public string VpnSettingsArticle => Resolve("VpnSettingsArticle", null);

        public string ResolveUrl(string url, string itemPath) => _templateUrlResolver.ResolveUrl(url, itemPath);

        public string DefaultAnonymousSubscriptionDetailsLink() => Resolve("DefaultAnonymousSubscriptionDetailsLink", null);
        public string FeedbackSurveyLink(string urlType) => _templateUrlResolver.ResolveUrl(
            BaseTemplateUrlResolver.GetLink("FeedbackSurveyLink"), BaseTemplateUrlResolver.CreateParameters(new { UrlType = urlType }));
        public string ForumLink(string itemPath) => Resolve("ForumLink", itemPath);
        public string KnowledgeBaseLink(string itemPath) => Resolve("KnowledgeBaseLink", itemPath);
        public string GetLicenseOnPortalLink(string itemPath) => Resolve("LicenseOnPortalLink", itemPath);
        public string GetConnectDetailsLink() => Resolve("ConnectDetailsLink", null);
        public string GetDownloadKisLink() => Resolve("DownloadKisLink", null);
        public string GetGeneralPortalLink() => Resolve("GeneralPortalLink", null);
        public string GetUcpConnectionErrorLink() => Resolve("UcpConnectionErrorLink", null);
        public string GetEndOfLifeLink() => Resolve("EndOfLifeLink", null);
        public string KsdeIntegrationLink() => Resolve("KsdeIntegrationLink", null);
        public string KsecForAndroidLink() => Resolve("KsecForAndroidLink", null);
        public string KsecForIosLink() => Resolve("KsecForIosLink", null);
        public string KsecForMacLink() => Resolve("KsecForMacLink", null);
        public string KsecForWindowsLink() => Resolve("KsecForWindowsLink", null);
        public string UnavailableProvidersArticle() => Resolve("UnavailableProvidersArticle", null);
        public string WiFiSecurityVulnerabilityErrorLink() => Resolve("WiFiSecurityVulnerabilityErrorLink", null);
        public string WifiRisksLink() => Resolve("WifiRisksLink", null);
        public string TracesLink(string itemPath) => Resolve("TracesLink", itemPath);
        public string SecretCodeHelpLink => Resolve("HelpURLOTPDelivery", null);

        /// <summary>
        /// The online help page of a topic: the "OnlineHelpURL" template with its HelpPageID parameter.
        /// </summary>
        public string OnlineHelpLink(string topic) => _templateUrlResolver.ResolveUrl(
            BaseTemplateUrlResolver.GetLink("OnlineHelpURL"),
            new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase) { { "HelpPageID", topic } });

        private string Resolve(string linkName, string itemPath) =>
            _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink(linkName), itemPath);
    }
}
