/*
 * Maps each link the product UI asks for to a URL string along one of three routes. The first
 * looks up a help topic id through HelpInfo and turns it into a help path. The second reads a raw
 * link by key with the static BaseTemplateUrlResolver.GetLink and hands it to the injected
 * resolver's ResolveUrl, alone or with an item path or a parameter set. The third is the
 * resolver's CreateUrl, which takes the link key and the item path in one call. Many item-path
 * methods append a fixed per-link suffix to the caller's path first. The only state is two
 * readonly fields set in the constructor, so the methods are independent and need no call order.
 */
using NorveVia.Kis.UI.Activation.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.BL.Contracts.Helpers;
using NorveVia.Platform.NativeInterop.Enums.Activation;
using NorveVia.Platform.UI.Controller.DependencyInjection;
using NorveVia.Platform.UI.Shell.Services;
using static NorveVia.UI.Core.Help.HelpProvider;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Support;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kis.UI.Services
{
    /// <summary>
    /// Контролирует все полезные URL-ы продукта, которые используются в тех случаях, когда ссылки
    /// можно прочитать из текстовых файлов.
    /// </summary>
    public sealed class ProductUrlProvider : IBackupLinkProvider, ISupportUrlProvider
    {
        /// <summary>
        /// Parameter name under which OnlineHelpLink passes the caller's topic to the resolver; no
        /// other method here uses it.
        /// </summary>
        private const string HelpPageIdTag = "HelpPageID";

        /// <summary>
        /// Read only by KsnInfoLink, so the product type is produced on the first KsnInfoLink call
        /// rather than at construction, and then reused for the life of this instance.
        /// </summary>
        private readonly Lazy<ProductType> _productType;
        /// <summary>
        /// Shared by every template-based link below; the help-topic methods never touch it.
        /// </summary>
        private readonly BaseTemplateUrlResolver _templateUrlResolver;

        /// <summary>
        /// Only the resolver is checked here. The product type is stored unchecked because nothing
        /// reads it until KsnInfoLink.
        /// </summary>
        public ProductUrlProvider(Lazy<ProductType> productType, BaseTemplateUrlResolver templateUrlResolver)
        {
            // The guard returns the argument it checked, which is why its result can be assigned
            // straight to the field.
            _templateUrlResolver = templateUrlResolver.EnsureArgumentIsNotNull(null, "templateUrlResolver");
            _productType = productType;
        }

        /// <summary>
        /// Pass-through for callers that already hold raw link text and an item path, so they get
        /// the same resolution as the named links below.
        /// </summary>
        public string ResolveUrl(string url, string itemPath) => _templateUrlResolver.ResolveUrl(url, itemPath);

        /// <summary>
        /// Unlike the other item-path methods, this one refuses a null or empty item path and
        /// passes the path on without a suffix.
        /// </summary>
        public string MyAccountAlertLink(string itemPath)
        {
            // The check runs before the link is read, so a bad path stops the call before the
            // resolver is reached.
            itemPath.ArgumentIsNotNullOrEmpty("itemPath must not be null or empty", "itemPath");

            // The key is looked up statically; the instance resolver only takes part in the next
            // step.
            string url = BaseTemplateUrlResolver.GetLink("MyAccountAlertLink");
            return _templateUrlResolver.ResolveUrl(url, itemPath);
        }

        /// <summary>
        /// Sends two named values. VulnerabilityNumber goes unchanged, and ItemPath gets
        /// ".VlnDetails" appended; string.Concat treats a null path as empty, so null gives
        /// ".VlnDetails".
        /// </summary>
        public string VulnerabilityDetailsLink(string vulnerabilityNumber, string itemPath)
        {
            string url = BaseTemplateUrlResolver.GetLink("VirusListVulnerabilityLink");
            return _templateUrlResolver.ResolveUrl(url, BaseTemplateUrlResolver.CreateParameters(
                new { VulnerabilityNumber = vulnerabilityNumber, ItemPath = string.Concat(itemPath, ".VlnDetails") }));
        }

        /// <summary>
        /// The suffix marks which link was opened. For example, itemPath "Main.Reports" becomes
        /// ItemPath "Main.Reports.VirusList"; a null path becomes ".VirusList", because C#
        /// concatenation treats null as empty.
        /// </summary>
        public string VirusListLink(string itemPath)
        {
            string url = BaseTemplateUrlResolver.GetLink("VirusListLink");
            return _templateUrlResolver.ResolveUrl(url, BaseTemplateUrlResolver.CreateParameters(
                new { ItemPath = itemPath + ".VirusList" }));
        }

        /// <summary>
        /// Help-topic route: the key gives a topic id, and the help path is built from that id. The
        /// resolver is not involved, so item paths and parameters cannot be added here.
        /// </summary>
        public string ScanRemovableLink()
        {
            string topic = HelpInfo.GetTopicId("ScanRemovableLink");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// The one-argument ResolveUrl overload is used, so no item path or parameters go with this
        /// link.
        /// </summary>
        public string HelpLegalWebCategories()
        {
            string url = BaseTemplateUrlResolver.GetLink("HelpLegalWebCategories");
            return _templateUrlResolver.ResolveUrl(url);
        }

        /// <summary>
        /// CreateUrl folds the GetLink lookup and the item-path resolution into one call. The key
        /// and the suffix both repeat the link name, so "Home" becomes
        /// "Home.VirusListPhishingLink".
        /// </summary>
        public string VirusListPhishingLink(string itemPath) => _templateUrlResolver.CreateUrl("VirusListPhishingLink", itemPath + ".VirusListPhishingLink");

        public string VirusListMalwareLink(string itemPath) => _templateUrlResolver.CreateUrl("VirusListMalwareLink", itemPath + ".VirusListMalwareLink");

        public string TracesLink(string itemPath)
        {
            string url = BaseTemplateUrlResolver.GetLink("TracesLink");
            return _templateUrlResolver.ResolveUrl(url, BaseTemplateUrlResolver.CreateParameters(
                new { ItemPath = itemPath + ".Traces" }));
        }

        /// <summary>
        /// The link key is "ProfileErrorUrl", not a name matching the method, so a rename on either
        /// side must leave the key string alone.
        /// </summary>
        public string ProfileErrorLink(string itemPath) => _templateUrlResolver.CreateUrl("ProfileErrorUrl", itemPath + ".ProfileErr");

        public string KeyErrorLink(string itemPath) => _templateUrlResolver.CreateUrl("KeyErrorLink", itemPath + ".KeyError");

        /// <summary>
        /// Checks the raw link text for the key used by ForumLink, without resolving it, so callers
        /// can hide the forum entry when no link is defined.
        /// </summary>
        public bool HasForumLink() => !string.IsNullOrEmpty(BaseTemplateUrlResolver.GetLink("ForumDefaultURL"));

        /// <summary>
        /// Uses the same "ForumDefaultURL" key that HasForumLink checks, so the two stay consistent
        /// only while both strings match.
        /// </summary>
        public string ForumLink(string itemPath) => _templateUrlResolver.CreateUrl("ForumDefaultURL", itemPath + ".Forum");

        public string SupportLink(string itemPath) => _templateUrlResolver.CreateUrl("SupportLink", itemPath + ".Support");

        /// <summary>
        /// Pairs with KnowledgeBaseLink below and checks the same key; an empty link counts the
        /// same as a missing one.
        /// </summary>
        public bool HasKnowledgeBaseLink() => !string.IsNullOrEmpty(BaseTemplateUrlResolver.GetLink("KnowledgeBaseLink"));

        public string KnowledgeBaseLink(string itemPath) => _templateUrlResolver.CreateUrl("KnowledgeBaseLink", itemPath + ".KB");

        /// <summary>
        /// Pairs with GeneralOneClickSupportLink and checks the same key that the link method
        /// resolves.
        /// </summary>
        public bool HasGeneralOneClickSupportLink() => !string.IsNullOrEmpty(BaseTemplateUrlResolver.GetLink("GeneralOneClickSupportLink"));

        public string GeneralOneClickSupportLink(string itemPath) => _templateUrlResolver.CreateUrl("GeneralOneClickSupportLink", itemPath + ".OneClickSupp");

        /// <summary>
        /// The link key is "AvzScriptHelpLink". The script name goes unchanged, while the item path
        /// gets ".AvzVlnDetails" appended, so "Scan" becomes "Scan.AvzVlnDetails".
        /// </summary>
        public string AvzVulnerabilityDetailsLink(string scriptName, string itemPath)
        {
            string url = BaseTemplateUrlResolver.GetLink("AvzScriptHelpLink");
            return _templateUrlResolver.ResolveUrl(url, BaseTemplateUrlResolver.CreateParameters(
                new { ScriptName = scriptName, ItemPath = itemPath + ".AvzVlnDetails" }));
        }

        #region Activation

        /// <summary>
        /// The shortened suffix ".ActvnCodeHnt" is appended as written, so anything reading the
        /// item path must expect that exact spelling.
        /// </summary>
        public string ActivationCodeHint(string itemPath) => _templateUrlResolver.CreateUrl("ActivationCodeHint", itemPath + ".ActvnCodeHnt");

        /// <summary>
        /// The error code builds the full parameter set from the item path, and the number of
        /// entries chooses between two link keys.
        /// </summary>
        public string ActivationErrorLink(ActivationError errorCode, string itemPath)
        {
            // The parameter set comes from an extension on ActivationError, not from
            // BaseTemplateUrlResolver.CreateParameters. That is why the item path is passed there
            // and not to ResolveUrl.
            IDictionary<string, string> parameters = errorCode.CreateParameters(itemPath);
            // With three or more entries the "ActivationErrorUrl2" template is used; with two or
            // fewer, "ActivationErrorUrl". For example, a set of 3 entries takes the second key,
            // and a set of 2 takes the first.
            string url = parameters.Count > 2 ? BaseTemplateUrlResolver.GetLink("ActivationErrorUrl2") : BaseTemplateUrlResolver.GetLink("ActivationErrorUrl");
            return _templateUrlResolver.ResolveUrl(url, parameters);
        }

        #endregion

        /// <summary>
        /// Template route with the suffix ".MyAcc", so "Tray" becomes "Tray.MyAcc".
        /// </summary>
        public string MyAccountLink(string itemPath) => _templateUrlResolver.CreateUrl("MyAccountLink", itemPath + ".MyAcc");

        public string RescueDiskInfoLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("RescueDiskInfoLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        /// <summary>
        /// The help-topic key is the method name spelled as it stands; the method name and the key
        /// must change together.
        /// </summary>
        public string HelpURLSettingsApplicatiobControl()
        {
            string topic = HelpInfo.GetTopicId("HelpURLSettingsApplicatiobControl");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// The topic key is "SettingsFirewallPage", which does not follow the method's name.
        /// </summary>
        public string HelpURLSettingsFirewall()
        {
            string topic = HelpInfo.GetTopicId("SettingsFirewallPage");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// Resolves the topic "HelpURLOnlineBankingSettings", whatever the method's own name says.
        /// </summary>
        public string HelpURLSettingsSafeMoney()
        {
            string topic = HelpInfo.GetTopicId("HelpURLOnlineBankingSettings");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// Unlike its neighbours, this settings link goes through the template route, so it takes
        /// an item path and appends ".PCInf".
        /// </summary>
        public string HelpURLSettingsParentalControl(string itemPath) => _templateUrlResolver.CreateUrl("HelpURLSettingsParentalControl", itemPath + ".PCInf");

        public string HelpURLSettingsWebMonitoring()
        {
            string topic = HelpInfo.GetTopicId("HelpURLSettingsWebMonitoring");
            return HelpInfo.GetHelpPath(topic);
        }

        public string HelpURLSettingsDoNotTrack()
        {
            string topic = HelpInfo.GetTopicId("HelpURLSettingsDoNotTrack");
            return HelpInfo.GetHelpPath(topic);
        }

        public string HelpURLSettingsSW2()
        {
            string topic = HelpInfo.GetTopicId("HelpURLSettingsSW2");
            return HelpInfo.GetHelpPath(topic);
        }

        public string HelpURLSettingsSW2_AEP()
        {
            string topic = HelpInfo.GetTopicId("HelpURLSettingsSW2_AEP");
            return HelpInfo.GetHelpPath(topic);
        }

        public string HelpURLSettingsAntiBlocker()
        {
            string topic = HelpInfo.GetTopicId("HelpURLSettingsAntiBlocker");
            return HelpInfo.GetHelpPath(topic);
        }

        public string HelpURLSettingsIdleScan()
        {
            string topic = HelpInfo.GetTopicId("HelpURLSettingsIdleScan");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// Template route with the suffix ".GSInf".
        /// </summary>
        public string HelpURLSettingsGeoSecurity(string itemPath) => _templateUrlResolver.CreateUrl("HelpURLSettingsGeoSecurity", itemPath + ".GSInf");

        /// <summary>
        /// Template route with the suffix ".GZInf", which differs from the method name's
        /// abbreviation; the suffix is what reaches the resolver.
        /// </summary>
        public string HelpURLSettingsWebMonBlockURL(string itemPath) => _templateUrlResolver.CreateUrl("HelpURLSettingsWebMonBlockURL", itemPath + ".GZInf");

        public string HelpURLSettingsVirtualKeyboard()
        {
            string topic = HelpInfo.GetTopicId("HelpURLSettingsVirtualKeyboard");
            return HelpInfo.GetHelpPath(topic);
        }

        public string HelpURLSettingsAntiBanner()
        {
            string topic = HelpInfo.GetTopicId("HelpURLSettingsAntiBanner");
            return HelpInfo.GetHelpPath(topic);
        }

        public string HelpURLSettingsRemoteControlDetection()
        {
            string topic = HelpInfo.GetTopicId("HelpURLSettingsRemoteControlDetection");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// The key is "HelpURLBetaDebuggingMechanisms", and the item path is passed on without a
        /// suffix.
        /// </summary>
        public string HelpUrlDebuggingMechanisms(string itemPath) => _templateUrlResolver.CreateUrl("HelpURLBetaDebuggingMechanisms", itemPath);

        /// <summary>
        /// No suffix is appended; the caller's item path reaches the resolver unchanged.
        /// </summary>
        public string HelpURLBetaReportProblem(string itemPath) => _templateUrlResolver.CreateUrl("HelpURLBetaReportProblem", itemPath);

        public string HelpURLBehaviourDetection()
        {
            string topic = HelpInfo.GetTopicId("HelpURLBehaviourDetection");
            return HelpInfo.GetHelpPath(topic);
        }

        public string HelpURLExploitPrevention()
        {
            string topic = HelpInfo.GetTopicId("HelpURLExploitPrevention");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// Resolves the help topic "BackupRestoreUtil".
        /// </summary>
        public string HelpURLRestoreTool()
        {
            string topic = HelpInfo.GetTopicId("BackupRestoreUtil");
            return HelpInfo.GetHelpPath(topic);
        }

        public string LimitationsInSupportWindowsOS()
        {
            string topic = HelpInfo.GetTopicId("LimitationsInSupportWindowsOS");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// Passes the caller's item path unchanged, as the beta links above do.
        /// </summary>
        public string HelpURLWebControl(string itemPath) => _templateUrlResolver.CreateUrl("HelpURLWebControl", itemPath);

        /// <summary>
        /// Takes no item path from the caller; string.Empty is supplied so that CreateUrl's
        /// item-path argument is never null.
        /// </summary>
        public string HelpURLSpareUpdateScheme() => _templateUrlResolver.CreateUrl("HelpURLSpareUpdateScheme", string.Empty);

        #region Connected Home

        /// <summary>
        /// Download links in this region use the plain one-argument ResolveUrl, with no item path
        /// or tracking.
        /// </summary>
        public string WhoCallsDownloadLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("WhoCallsDownloadLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string PmDownloadLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("PmDownloadLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string KVpnDownloadLink()
        {
            // Reads the "VpnDownloadLink" key. VpnDownloadLink further down reads a different key,
            // "KSDEInstallLink", so the two methods are not interchangeable.
            string url = BaseTemplateUrlResolver.GetLink("VpnDownloadLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        /// <summary>
        /// The tracking scenario, or an empty string when it is absent, goes in the item-path
        /// position of the two-string ResolveUrl overload.
        /// </summary>
        public string QrCodeStaticLink(string trackingScenario = null)
        {
            // Null is turned into an empty string here, so the resolver always gets a string and
            // never null.
            var parameter = trackingScenario ?? string.Empty;
            return _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("StaticQrCodeLink"), parameter);
        }

        /// <summary>
        /// Reads the lazy product type, which creates it on the first call.
        /// </summary>
        public string KsnInfoLink(string itemPath)
        {
            // For HomeDeviceProtectectection the link is a help path for topic "KsnInfoLink", and
            // itemPath is ignored. For any other product type it is a template link with
            // ".KsnInfo" appended.
            return _productType.Value == ProductType.HomeDeviceProtectection ? HelpInfo.GetHelpPath(HelpInfo.GetTopicId("KsnInfoLink")) : _templateUrlResolver.CreateUrl("KsnInfoLink", itemPath + ".KsnInfo");
        }

        /// <summary>
        /// Same help-topic route, with both calls written inline instead of through a local
        /// variable.
        /// </summary>
        public string SettingsAdditionalNetworkProxyLightAgentHint()
        {
            return HelpInfo.GetHelpPath(HelpInfo.GetTopicId("SettingsAdditionalNetworkProxyLightAgentHint"));
        }
        public string SettingsAdditionalLightAgentHelpLink()
        {
            return HelpInfo.GetHelpPath(HelpInfo.GetTopicId("SettingsAdditionalLightAgentHint"));
        }

        /// <summary>
        /// From here, several links call GetLink inline inside ResolveUrl; the result is the same
        /// as the two-step form.
        /// </summary>
        public string KsnMarketingLink()
        {
            return _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("KsnMarketingLink"));
        }

        public string MarketplaceTermsOfUseLink()
        {
            return _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("MarketplaceTermsOfUseLink"));
        }

        public string WifiRisksHomeLink()
        {
            return _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("WiFiRisksHomeLink"));
        }

        public string WifiRisksPublicLink()
        {
            return _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("WiFiRisksPublicLink"));
        }

        /// <summary>
        /// The topic key uses "URL" in capitals, unlike the method name.
        /// </summary>
        public string HelpUrlCategoriesParentalControl()
        {
            string topic = HelpInfo.GetTopicId("HelpURLCategoriesParentalControl");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// Builds its parameters from an anonymous object, passing both ScriptName and ItemPath
        /// unchanged, with no suffix.
        /// </summary>
        public string HelpURLWeakSettings(string scriptName, string itemPath)
        {
            string url = BaseTemplateUrlResolver.GetLink("HelpURLWeakSettings");
            return _templateUrlResolver.ResolveUrl(url, BaseTemplateUrlResolver.CreateParameters(
                new { ScriptName = scriptName, ItemPath = itemPath }));
        }

        public string WebCameraProtectionLink()
        {
            string topic = HelpInfo.GetTopicId("PrivacyProtectionWebCam");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// The method name and the link key "HelpURLKPCConnectionError" use different terms; the
        /// key string is what GetLink reads.
        /// </summary>
        public string HelpUrlBrinenoConnectionErrorLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("HelpURLKPCConnectionError");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string HelpUrlBrinenoConnectionDeniedLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("HelpURLKPCConnectionDenied");
            return _templateUrlResolver.ResolveUrl(url);
        }

        /// <summary>
        /// The link keys in this group are written with the upper-case "ZALSALIO" prefix, while the
        /// method names use mixed case.
        /// </summary>
        public string ZalsalioLandingPageLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("ZALSALIOLandingPageLink"));

        public string ZalsalioIntegrationZennonixUpgradeAdminLink()
        {
            string topic = HelpInfo.GetTopicId("ZALSALIOIntegrationZENNONIXUpgradeAdminLink");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// The caller's string goes in the item-path position of ResolveUrl, unchanged and without
        /// a suffix; the same pattern recurs in the other methods that take item.
        /// </summary>
        public string ZalsalioDownloadLink(string item) => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("ZALSALIODownloadLink"), item);

        /// <summary>
        /// The Firefox and Chrome plugin links differ only in their key, and neither takes an item
        /// path.
        /// </summary>
        public string ZalsalioPluginDownloadLinkForFirefox() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("FirefoxZalsalioPluginLink"));

        public string ZalsalioPluginDownloadLinkForChrome() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("ChromeZalsalioPluginLink"));

        public string SafeKidsDownloadLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("SafeKidsDownloadLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string ZalsalioHowToLink(string item) => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("ZALSALIOHowToLink"), item);

        public string ZalsalioOnlineVersionLink(string item) => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("ZALSALIOInstallLink"), item);

        /// <summary>
        /// The Safe Kids group mixes both routes: help topics for session detection and
        /// integration, template links for download and install.
        /// </summary>
        public string SafeKidsSessionDetectionLink()
        {
            string topic = HelpInfo.GetTopicId("SafeKidsSessionDetection");
            return HelpInfo.GetHelpPath(topic);
        }

        public string SafeKidsIntegrationLink()
        {
            string topic = HelpInfo.GetTopicId("SafeKidsIntegrationLink");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// Item-path form of ResolveUrl; the caller's value is passed unchanged.
        /// </summary>
        public string SafeKidsInstallLink(string item) => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("SafeKidsInstallLink"), item);

        public string SafeKidsManualDownloadLink(string item) => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("SafeKidsManualDownloadLink"), item);

        public string GamingModeInfoLink()
        {
            string topic = HelpInfo.GetTopicId("GamingModeInfoLink");
            return HelpInfo.GetHelpPath(topic);
        }

        public string EncryptionLink()
        {
            string helpTopic = HelpInfo.GetTopicId("EncryptionLink");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string BackupLink()
        {
            string helpTopic = HelpInfo.GetTopicId("BackupLink");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        /// <summary>
        /// No item path is passed, so resolution depends only on the link text stored under this
        /// key.
        /// </summary>
        public string IncreaseDropboxSpaceLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("IncreaseDropboxSpaceLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string ParentalControlLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("ParentalControlLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string ParentalControlTimeZoneLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("ParentalControlTimeZoneLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string DownloadAvzLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("DownloadAvzLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string NewNetworkLink()
        {
            string helpTopic = HelpInfo.GetTopicId("NewNetworkLink");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        /// <summary>
        /// Like the download links that take item, this passes the caller's string straight through
        /// as the item path.
        /// </summary>
        public string LimitedBasesInfoLink(string item) => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("LimitedBasesInfoLink"), item);

        /// <summary>
        /// Reads the key "HelpURLAdaptationWindows10".
        /// </summary>
        public string Windows10LimtedSupportLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("HelpURLAdaptationWindows10");
            return _templateUrlResolver.ResolveUrl(url);
        }

        /// <summary>
        /// Template route through the key "HelpURLDeviceGuard".
        /// </summary>
        public string DeviceGuardSupportLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("HelpURLDeviceGuard"));

        public string AdaptationFailedSupportLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("WinAdptFailedHelpURL"));

        public string SafeMoneyFeedbackPrivacy() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("HelpURLSafeMoneyFeedbackPrivacy"));

        public string SafeMoneyFeedbackFrequentProblems() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("HelpURLSafeMoneyFeedbackInfo"));

        /// <summary>
        /// The link key is built from the problem id, so each problem needs its own key. For
        /// example, problemId "Crash" reads "HelpURLSafeMoneyCrash".
        /// </summary>
        public string SafeMoneyFeedbackProblemDescription(string problemId)
        {
            // Only null is rejected here; the id's spelling and case are used unchanged in the
            // key.
            Guard.ArgumentIsNotNull(problemId, null, nameof(problemId));
            // The interpolated key reaches GetLink directly, so an id with no matching entry is
            // handled however GetLink treats unknown keys.
            return _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink($"HelpURLSafeMoney{problemId}"));
        }

        public string SafeMoneyFeedbackRequestSupport() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("HelpURLSafeMoneyFeedbackSupport"));

        public string SilentUpdateErrorLink()
        {
            string item = BaseTemplateUrlResolver.GetLink("SilentUpdateErrorLink");
            return _templateUrlResolver.ResolveUrl(item);
        }

        public string SilentUpdateIncompatibleSoftwareLink()
        {
            string item = BaseTemplateUrlResolver.GetLink("SilentUpdateIncompatibleSoftwareLink");
            return _templateUrlResolver.ResolveUrl(item);
        }

        /// <summary>
        /// The link key is "KFAInstallLink", and the caller's value is used as the item path.
        /// </summary>
        public string DownloadFreeProductLink(string item) => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("KFAInstallLink"), item);

        public string TfuChangesLink()
        {
            var topic = HelpInfo.GetTopicId("TFUChanges");
            return HelpInfo.GetHelpPath(topic);
        }

        public string InvalidCertLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("InvalidCertLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        /// <summary>
        /// Sends a single CertName parameter and no item path.
        /// </summary>
        public string CustomRootCaLink(string certName)
        {
            string url = BaseTemplateUrlResolver.GetLink("CustomRootCaLink");
            return _templateUrlResolver.ResolveUrl(url, BaseTemplateUrlResolver.CreateParameters(new { CertName = certName }));
        }

        /// <summary>
        /// Resolves the help topic "KSDEIntegrationLink".
        /// </summary>
        public string VpnIntegrationLink()
        {
            var helpTopic = HelpInfo.GetTopicId("KSDEIntegrationLink");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        /// <summary>
        /// Reads "KSDEInstallLink", not the "VpnDownloadLink" key that KVpnDownloadLink reads.
        /// </summary>
        public string VpnDownloadLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("KSDEInstallLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string SettingsVpnTurnOnHttpSitesLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("SettingsVpnTurnOnHttpSitesLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string HomeDeviceProtectionLink()
        {
            var helpTopic = HelpInfo.GetTopicId("HomeDeviceProtectionLink");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string HomeDeviceProtectionPromo()
        {
            var helpTopic = HelpInfo.GetTopicId("HomeDeviceProtectionPromo");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string HomeDeviceProtectionLandingPage()
        {
            string url = BaseTemplateUrlResolver.GetLink("HomeDeviceProtectionLandingPage");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string HomeDeviceProtectionFeedbackPrivacy()
        {
            var helpTopic = HelpInfo.GetTopicId("HomeDeviceProtectionFeedbackPrivacy");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        /// <summary>
        /// Resolves the topic "OpenPorts".
        /// </summary>
        public string HomeDeviceProtectionOpenPortsHelpLink()
        {
            var helpTopic = HelpInfo.GetTopicId("OpenPorts");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string ProblemRecorderHarLogsLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("HelpSupportToolHARlogs");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string LowDiskSpaceLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("HelpSupportToolDiscSpaceRequired");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string HomeDeviceProtectionFeedbackRequestSupport() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("HomeDeviceProtectionFeedbackSupport"));

        /// <summary>
        /// Reads the key "HelpURLOnlineBankingScreenshotError", which does not follow the method's
        /// name.
        /// </summary>
        public string HypervisorUnavailableHelpUrl() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("HelpURLOnlineBankingScreenshotError"));

        public string NotDefaultSecurityApplicationLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("NotDefaultSecurityApplicationHelpURL"));

        public string MitmIncompatibleWebsiteLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("MitmIncompatibleWebsiteLink"));

        /// <summary>
        /// Resolves the topic "HardDriveHealthHelpURL"; the next two methods read their own topic
        /// keys.
        /// </summary>
        public string HardDriveMonitorHelpLink()
        {
            var helpTopic = HelpInfo.GetTopicId("HardDriveHealthHelpURL");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        /// <summary>
        /// Resolves the topic "PrivacyProtectionNHDP".
        /// </summary>
        public string DeviceMonitorHelpLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionNHDP");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string HardDriveMonitorHowToSaveDataLink()
        {
            var helpTopic = HelpInfo.GetTopicId("HardDriveHowToSaveDataURL");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        /// <summary>
        /// Unlike the other hard-drive links, this is a template link, not a help topic.
        /// </summary>
        public string HardDriveMonitorSmartDataFailLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("HardDriveSmartDataFailURL");
            return _templateUrlResolver.ResolveUrl(url);
        }
        #endregion

        #region Eval

        public string KfaHelpAboutLink()
        {
            var topic = HelpInfo.GetTopicId("KFAAboutLink");
            return HelpInfo.GetHelpPath(topic);
        }

        /// <summary>
        /// Sends the product name as the only parameter, with no item path.
        /// </summary>
        public string PupsSearcheHelpLink(string productName)
        {
            string url = BaseTemplateUrlResolver.GetLink("PupsSearcheHelpLink");
            return _templateUrlResolver.ResolveUrl(url, BaseTemplateUrlResolver.CreateParameters(
                new { ProductName = productName }));
        }

        public string HelpUrlSccDeletionError()
        {
            string url = BaseTemplateUrlResolver.GetLink("HelpURLSCCDeletionError");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string NoLicenseSlotsLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("NoLicenseSlotsLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        #endregion

        #region MyDaldarioLink

        /// <summary>
        /// The account links in this region are template links with no item path.
        /// </summary>
        public string UcpForgottenPasswordLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("UcpForgottenPasswordLink"));

        /// <summary>
        /// Reads the key "HelpURLOTPDelivery".
        /// </summary>
        public string SecretCodeHelpLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("HelpURLOTPDelivery"));

        public string StatementOfConfidentialityLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("StatementOfConfidentialityLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        public string TermsOfUseMyDaldarioLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("TermsOfUseMyDaldario");
            return _templateUrlResolver.ResolveUrl(url);
        }
        #endregion

        #region ControlAdaptiveAnomalies

        public string HelpURLAdaptiveAnomaliesControl()
        {
            var topic = HelpInfo.GetTopicId("HelpURLAdaptiveAnomaliesControl");
            return HelpInfo.GetHelpPath(topic);
        }

        #endregion

        /// <summary>
        /// The two "KbLink" methods go through the template resolver, while the three after them
        /// are help topics.
        /// </summary>
        public string CompromisedAccountsLeakedDataKbLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("HelpUrlCompromisedAccountsLeakedData"));

        public string CompromisedNumbersLeakedDataKbLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("HelpUrlCompromisedNumbersLeakedData"));

        /// <summary>
        /// Resolves the topic "SettingsCompromisedAccounts".
        /// </summary>
        public string CompromisedAccountsLearnMoreLink() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("SettingsCompromisedAccounts"));

        public string CompromisedNumbersLink() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("CompromisedNumbers"));

        public string CompromisedBankCardLink() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("CompromisedBankCard"));

        #region Links from kc ("Legacy") shell

        /// <summary>
        /// In this region most methods are help topics whose key differs from the method name; the
        /// key string is what matters at lookup.
        /// </summary>
        public string WiFiAnalyserHelpDialogDetails()
        {
            var topic = HelpInfo.GetTopicId("WiFiAnalyzerLink");
            return HelpInfo.GetHelpPath(topic);
        }

        public string PremiumSupportHelpDialogDetails()
        {
            var topic = HelpInfo.GetTopicId("PremiumSupport");
            return HelpInfo.GetHelpPath(topic);
        }

        public string RemoteControlDetectionLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("RemoteControlDetection");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        /// <summary>
        /// The one template link in this group of help topics; it reads the key
        /// "HelpURLMozillaReconfigurationError".
        /// </summary>
        public string MozillaCertificatesLearnMoreLink()
        {
            var helpUrl = BaseTemplateUrlResolver.GetLink("HelpURLMozillaReconfigurationError");
            return _templateUrlResolver.ResolveUrl(helpUrl);
        }

        public string AntiFingerprintingLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("AntiFingerprinting");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string MainLicenseLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("LicenseTileTopic");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string BigFilesLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("BigFilesTile");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string DontDisturbLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("DoNotDisturbTile");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string DuplicateFilesLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("DuplicateFilesTile");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string OldProgramsLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("SettingsPerformanceOldProgramsTile");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        /// <summary>
        /// Resolves the topic "ThirdPartyUpdateScan".
        /// </summary>
        public string PatchManagementLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ThirdPartyUpdateScan");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string ResourceUsageLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ResourceUsageTile");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string SaveEnergyLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("SaveEnergyTile");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string SpeedUpLaunchLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("SpeedUpLaunchTile");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string SpeedUpComputerLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("SpeedUpComputerTile");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string AdwareLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionAdwareRemoval");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string AntiBannerLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionAntiBanner");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string PrivacyProtectionCompromiseAccountsLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionCompromisedAccounts");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string DoNotTrackLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionDoNotTrack");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string EncryptionLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionEncryption");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string FileShredderLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionFileShredder");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        /// <summary>
        /// Resolves the topic "PrivacyProtectionStalkerware".
        /// </summary>
        public string OtherSpywareLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionStalkerware");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string PrivacyCleanerLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionPrivacyCleaner");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string SafeMoneyLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionSafeMoney");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string VpnLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionVpn");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string WhoCallsLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionWhoCalls");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string ApplicationControlLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ProtectionPageApplicationControl");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string AiAgentsControlLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ProtectionPageAiAgentsControl");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string BrowserExtensionLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ProtectionPageBrowserExtension");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string FirewallLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ProtectionPageFirewall");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string NetworkMonitorLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ProtectionPageNetworkMonitor");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string ParentalControlLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ProtectionPageParentalControl");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string ProtectionStatusLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ProtectionPageEssentialProtection");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string RescueDiskLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ProtectionPageRescueDisk");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string UpdaterLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ProtectionPageUpdater");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string WeakSettingsLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ProtectionPageWeakSettings");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string AntiTheftLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("AntiTheftSettings");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        /// <summary>
        /// Resolves the topic "ProtectionPageWindowsTroubleshooting".
        /// </summary>
        public string TroubleShootingLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("ProtectionPageWindowsTroubleshooting");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string PrivacyProtectionZALSALIOLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PrivacyProtectionZALSALIO");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string PremiumZalsalioPasswordsLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PremiumZalsalioPasswords");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string PremiumZalsalioDocumentsLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("PremiumZalsalioDocuments");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        public string AdministratorProtectionLearnMoreLink()
        {
            var helpTopic = HelpInfo.GetTopicId("AdministratorProtectionInfoLink");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        /// <summary>
        /// Builds its own parameter dictionary with one entry: the topic under the HelpPageID name.
        /// </summary>
        public string OnlineHelpLink(string topic)
        {
            // The same "OnlineHelpURL" link is used for every topic; only the parameter changes
            // between calls.
            var url = BaseTemplateUrlResolver.GetLink("OnlineHelpURL");
            // Case-insensitive keys, so a lookup for "helppageid" or "HELPPAGEID" finds this
            // entry. For example, topic "Firewall" gives { HelpPageID: "Firewall" }.
            var parameters = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
            {
                { HelpPageIdTag, topic }
            };

            // Passes the dictionary directly and does not go through CreateParameters.
            return _templateUrlResolver.ResolveUrl(url, parameters);
        }
        #endregion

        public string GdprProductsLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("GdprProductsLink"));

        /// <summary>
        /// Reads the key "HelpBadPasswordPolicy".
        /// </summary>
        public string AccountPasswordHelpLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("HelpBadPasswordPolicy"));

        public string PrivacyPolicyLink()
        {
            string url = BaseTemplateUrlResolver.GetLink("PrivacyPolicyLink");
            return _templateUrlResolver.ResolveUrl(url);
        }

        /// <summary>
        /// The result depends on the UI culture, not on the template resolver; it returns one of
        /// two fixed addresses.
        /// </summary>
        public string DownloadNewBetaVersionLink()
        {
            // The language part is taken before the first '-'. For example, "ru-RU" gives "ru" and
            // "en-US" gives "en"; a culture with no '-' is used whole, and an empty culture gives
            // an empty part.
            var locale = LocalizationPropertiesManager.Culture.Split(new[] { '-' }).First();
            // The comparison ignores case, so "RU" also picks the first address, and any other
            // language picks the second.
            return locale.Equals("ru", StringComparison.InvariantCultureIgnoreCase) ? "https://eap.product.example/category/19" : "https://eap.product.example/category/12";
        }

        public string HowToRestoreFtpLink() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("HowToRestoreFtpLink"));

        public string HelpUrlBadUsb()
        {
            var helpTopic = HelpInfo.GetTopicId("BadUsbHelpLink");
            return HelpInfo.GetHelpPath(helpTopic);
        }

        #region Kashtan components

        public string HelpUrlRemediationEngine()
        {
            var helpTopic = HelpInfo.GetTopicId("HelpUrlRemediationEngine");
            return HelpInfo.GetHelpPath(helpTopic);
        }
        #endregion

        public string AlienSoftwareLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("AlienSoftwareLink"));

        /// <summary>
        /// The help-topic links that follow are written inline, each reading a single topic key.
        /// </summary>
        public string HelpBrinenoRegistration() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("BrinenoRegistration"));

        public string HelpConnectingPCToZENNONIXManagementConsole() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("ConnectingPCToZENNONIXManagementConsole"));

        public string IdentityShieldHelpDialogDetails() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("IdentityShieldHelpLink"));

        public string IncompatibleSoftwareScan() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("IncompatibleSoftwareScan"));

        /// <summary>
        /// Reads the same topic as HelpPatchManagementImportantApplicationUpdateFoundAlert below,
        /// so both return the same path.
        /// </summary>
        public string HelpPatchManagementImportantApplicationUpdate() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("PatchManagementImportantApplicationUpdateFoundAlert"));

        public string EndOfLifeUpdateLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("EndOfLifeUpdateLink"));

        /// <summary>
        /// Both end-of-license links read "KartEndOfLicenseUpdateLink" and differ only in the fixed
        /// ItemPath: here "eol-balloon".
        /// </summary>
        public string KartEndOfLicenseUpdateLinkFromBalloon() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("KartEndOfLicenseUpdateLink"), BaseTemplateUrlResolver.CreateParameters(new { ItemPath = "eol-balloon" }));

        /// <summary>
        /// The same link as above with ItemPath "eol-dashboard", so the two entry points can be
        /// told apart.
        /// </summary>
        public string KartEndOfLicenseUpdateLinkFromDashboard() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("KartEndOfLicenseUpdateLink"), BaseTemplateUrlResolver.CreateParameters(new { ItemPath = "eol-dashboard" }));

        public string KesUninstallManually() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("KesUninstallManually"));

        public string EndOfLifeHelpLink() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("EndOfLifeHelpLink"));

        public string HelpBackupRestoringConflictAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("BackupRestoringConflictAlert"));

        public string HelpHardDriveHealthMonitor_AlertExternalHardDriveHealthDegradation() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("HardDriveHealthMonitor_AlertExternalHardDriveHealthDegradation"));

        public string HelpHomeDeviceProtectionDevicesFoundAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("HomeDeviceProtectionDevicesFoundAlert"));

        public string HelpHomeDeviceProtectionLanNetworkFoundAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("HomeDeviceProtectionLanNetworkFoundAlert"));

        public string HelpHomeDeviceProtectionSeveralWirelessWeakSettingsFoundAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("HomeDeviceProtectionSeveralWirelessWeakSettingsFoundAlert"));

        public string HelpSetDebuggerPrivilegeAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("SetDebuggerPrivilegeAlert"));

        public string HelpPatchManagementImportantApplicationUpdateFoundAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("PatchManagementImportantApplicationUpdateFoundAlert"));

        public string HelpAskRebootAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("AskRebootAlert"));

        public string HelpDebuggingMechanismsDisabledAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("DebuggingMechanismsDisabledAlert"));

        public string HelpAvsMalwareCryptojackingDetectedAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("AvsMalwareCryptojackingDetectedAlert"));

        /// <summary>
        /// Reads the topic "ObsoleteDatabasesUpdateInProgressAlert".
        /// </summary>
        public string HelpDatabasesObsoleteAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("ObsoleteDatabasesUpdateInProgressAlert"));

        public string HelpDatabasesObsoletePaidInternetAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("ObsoleteDatabasesPaidInternetAlert"));

        public string HelpInstallPasswordManagerAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("ZalsalioIntegrationAskInstallPasswordManagerAlert"));

        public string HelpSwitchedKsnSegmentAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("SwitchedKsnAlert"));

        public string HelpWiFiClearPasswordAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("WiFiClearPasswordAlert"));

        public string HelpHipsAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("SetDebuggerPrivilegeAlert"));

        public string HelpHipsGroupAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("HipsUnfamiliarApplicationIsStartingAlert"));

        public string HelpHipsTaskAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("MalwareCryptojackingTaskAlert"));

        public string HelpAskObjectPasswordAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("AskObjectPasswordAlert"));

        public string HelpSwActiveDetectAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("SystemWatcherActiveDetectAlert"));

        #region VPN for routers

        /// <summary>
        /// The dictionary uses the default comparer, so unlike OnlineHelpLink its keys are
        /// case-sensitive. The provider name goes under "SsoProvider".
        /// </summary>
        public string SsoProviderPortalLink(string ssoProvider) => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("SsoProviderPortalRedirectLink"),
                                                                                                   new Dictionary<string, string>
                                                                                                   {
                                                                                                       { "SsoProvider", ssoProvider }
                                                                                                   });
        #endregion
        /// <summary>
        /// These remaining template links take no item path and read keys that match their method
        /// names, except where noted.
        /// </summary>
        public string CustomerServiceLink() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("CustomerServiceLink"));

        public string MigrateToKesCloud() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("MigrateToKesCloud"));

        public string MigrateToKesCloudLearnMore() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("MigrateToKesCloudLearnMore"));

        #region KART

        public string KartAboutThreats() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("KartAboutThreats"));

        public string KartBuy() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("KartBuy"));

        public string KartFeedbackSurvey() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("KartFeedbackSurvey"));

        /// <summary>
        /// Reads "ProtectionDisabledHelpUrl", not a Kart-prefixed key.
        /// </summary>
        public string KartProtectionDisabled() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("ProtectionDisabledHelpUrl"));

        /// <summary>
        /// Reads "MigrateToKes".
        /// </summary>
        public string KartMigrateToKes() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("MigrateToKes"));

        public string KartManualDownload() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("KartManualDownload"));

        public string DataProvisionHelpUrl() => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("DataProvisionHelpUrl"));

        /// <summary>
        /// The online registration page; the item path names the registration message it was opened from,
        /// as the end-of-license links name theirs.
        /// </summary>
        public string KartRegisterOnline(NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.Balloons.RegistrationMessageType messageType = default) => _templateUrlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink("KartRegisterOnline"), BaseTemplateUrlResolver.CreateParameters(new { ItemPath = messageType.ToString() }));

        #endregion

        /// <summary>
        /// The only method that sends a tracking id. It may be null, and it is passed on as is.
        /// </summary>
        public string ShareLink(
            string licenseToken,
            string itemPath,
            Guid? trackingId)
        {
            // The four-argument overload takes the item path and tracking id separately from the
            // extra parameters; the license token goes under "LicenseTokenId".
            return _templateUrlResolver.ResolveUrl
            (
                BaseTemplateUrlResolver.GetLink("ShareLink"),
                itemPath,
                trackingId,
                new Dictionary<string, string>
                {
                    { "LicenseTokenId", licenseToken }
                }
            );
        }

        public string PrivateDataLink()
        {
            var topic = HelpInfo.GetTopicId("PrivateDataLink");
            return HelpInfo.GetHelpPath(topic);
        }

        public string PreviousEntityUninstallationFailed() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("PreviousEntityUninstallationFailed"));

        /// <summary>
        /// Resolves the topic "UpdateDetails".
        /// </summary>
        public string KdoLearnMoreLink() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("UpdateDetails"));

        public string VpnForRoutersLink() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("VpnForRoutersLink"));

        /// <summary>
        /// Resolves the topic "HelpAiAlertLink".
        /// </summary>
        public string HelpAiAlert() => HelpInfo.GetHelpPath(HelpInfo.GetTopicId("HelpAiAlertLink"));
    }
}
