/*
 * Exposes the product's installation settings, read from environment variables, as typed
 * properties for the shell. Each property reads through GetVariable every time it is accessed, and
 * this class caches nothing. GetVariable wraps the name in percent signs, asks the injected
 * IEnvironment to expand it, and treats an unchanged result as unset. The public *Var fields hold
 * the variable names. Each getter turns the raw text into a boolean, path, GUID, date, port list
 * or enum, with its own rule for unset or malformed values. GetVariable(name, default) overrides
 * the base class's version, so lookups made by the base class take the same path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Platform.UI.Shell.Services
{
    /// <summary>
    /// One singleton instance is registered under the base ProductEnvironment type and the four
    /// listed interfaces, so all of them resolve to the same object and read the same environment.
    /// </summary>
    [RegisterType(
        LifetimeType.Singleton,
        typeof(NorveVia.UI.Core.Services.ProductEnvironment),
        typeof(IDocumentsEnvironment),
        typeof(IAutotestEnvironment),
        typeof(IProductEnvironment),
        typeof(ICoreBrowserEnvironment))]
    public sealed class ProductEnvironment : NorveVia.UI.Core.Services.ProductEnvironment,
           IIpmNewsEnvironment,
           IDocumentsEnvironment,
           IAutotestEnvironment,
           IProductEnvironment,
           ICoreBrowserEnvironment
    {
        /// <summary>
        /// Each *Var field holds an environment variable name without percent signs, which
        /// GetVariable adds. Field and variable names often differ (IsOemOrCommercialVar reads
        /// "OemCommercial"), so search by the string when tracing a setting.
        /// </summary>
        public static readonly string DoNotLoadRegionListVar = "DoNotLoadRegionList";
        public static readonly string DoNotDetectRegionAutomaticallyVar = "DoNotDetectRegionAutomatically";
        public static readonly string IsHideUpgradeTabVar = "HideUpgradeTab";
        public static readonly string MoreInfoKisLinkVar = "MoreInfoKISLink";
        public static readonly string MoreInfoPureLinkVar = "MoreInfoPureLink";
        public static readonly string MoreInfoZennonixPcLinkVar = "MoreInfoZennonixPcLink";
        public static readonly string MoreInfoZennonixFsLinkVar = "MoreInfoZennonixFsLink";
        public static readonly string MoreInfoKfaLinkVar = "MoreInfoKfaLink";
        public static readonly string MoreInfoSaasLinkVar = "MoreInfoSaasLink";
        public static readonly string IsOemOrCommercialVar = "OemCommercial";
        public static readonly string DocumentsFolderVar = "Doc";
        public static readonly string DataVar = "Data";
        public static readonly string DataRootVar = "DataRoot";
        public static readonly string LocalizationVar = "Localization";
        public static readonly string LocalizationBaseVar = "LocalizationBase";
        public static readonly string IsLocalizationChoiceAvailableVar = "LocalizationAuto";
        public static readonly string LocalizationListVar = "LocalizationList";
        public static readonly string AutotestFacadeAssemblyVar = "AutotestFacadeAssembly";
        public static readonly string AutotestFacadeClassNameVar = "AutotestFacadeClassName";
        public static readonly string AutotestFacadeCaptureScreenShotsVar = "AutotestFacadeCaptureScreenShots";
        public static readonly string AutotestFacadeScreenShotsFolderVar = "AutotestFacadeScreenShotsFolder";
        public static readonly string IsBalloonSilentModeVar = "BalloonSilent";
        public static readonly string ProductStatusVar = "ProductStatus";
        public static readonly string IsShowActivateTrialEnabledVar = "ShowActivateTrialOption";
        public static readonly string ProductVersionVar = "ProductVersion";
        public static readonly string ProductDisplayVersionVar = "ProductDisplayVersion";
        public static readonly string ProductHotfixVar = "ProductHotfix";
        public static readonly string SkinVar = "Skin";
        public static readonly string ShouldCreateMetroShortcutVar = "CreateMetroShortcut";
        public static readonly string AVZSystemInfoVar = "AVZSysInfo";
        public static readonly string KnowPackageNameVar = "KMAPackageName";
        public static readonly string KnowStatusServerUrlVar = "KMAStatusServerUrl";
        public static readonly string ProductRootVar = "ProductRoot";
        public static readonly string IsCultureOverrideDisabledVar = "SkinSwitchDisabled";

        public static readonly string IsUninstPwdHiddenVar = "IsUninstPwdHidden";
        public static readonly string PartnerSupportLinkVar = "Support_URL";
        public static readonly string PpcsIdVar = "PpcsId";
        public static readonly string IsViewsPreloadDisabledVar = "IsViewsPreloadDisabled";
        public static readonly string IsMainViewsWarmupDisabledVar = "DisableMainViewWarmup";
        public static readonly string IsMultiJitDisabledVar = "IsMultiJitDisabled";
        public static readonly string IsAssemblyWarmupDisabledVar = "IsAssemblyWarmupDisabled";
        public static readonly string IsOnboardingDisabledVar = "DisableWelcomeTour";
        public static readonly string ShouldFinishChatOnActivationSuccessVar = "FinishChatOnActivationSuccess";
        public static readonly string IsKsdeAvailableVar = "IsKsdeAvailable";
        public static readonly string ProductTypeNameVar = "ProductType";
        public static readonly string IsWindowsFinderEnabledVar = "EnableWindowsFinder";
        public static readonly string IsTaskManagerV2Var = "TaskManagerVersion";
        public static readonly string BrinenoRegionVar = "BRINENORegion";
        public static readonly string IsGdprRegionVar = "UseGDPR";
        public static readonly string IsPerfAlertOnWarmupUiCompletedVar = "PerfAlertOnWarmupUiCompleted";
        public static readonly string IsWipeLogEnabledVar = "WipeLog";
        public static readonly string StartupScenarioVar = "StartupScenario";
        public static readonly string WaitForUpToDateIpmContentVar = "WaitForUpToDateIpmContent";
        public static readonly string DontStartMigrationWindowVar = "DontStartMigrationWindow";
        public static readonly string IsCubeAnimationEnabledVar = "IsCubeAnimationEnabled";

        public static readonly string LicenseBuyLinkVar = "LicBuyLink";
        /// <summary>
        /// Despite the field name, the variable read here is "temp"; LicenseFileSpec joins its
        /// value with "ola.key".
        /// </summary>
        public static readonly string LicenseFileSpecVar = "temp";
        public static readonly string LicenseUpgradeLinkVar = "LicUpgradeLink";
        public static readonly string LicenseRenewLinkVar = "LicRenewLink";
        public static readonly string HideEolPageVar = "HideEOLPage";
        public static readonly string MoreInfoKavLinkVar = "MoreInfoKAVLink";
        public static readonly string ShowLicenseDebugInfoVar = "ShowLicenseDebugInfo";
        public static readonly string IsIpmNotificationsTestModeVar = "IpmNotificationsTestMode";
        /// <summary>
        /// "Report" names the folder that ReportsSqLiteDatabasePath extends with "Database" and
        /// "reports.db".
        /// </summary>
        public static readonly string ReportsSqLiteDatabasePathVar = "Report";
        public static readonly string InstallationIdVar = "PCID";
        public static readonly string InstallTypeVar = "InstallType";
        public static readonly string InstallDateVar = "InstallDate";
        public static readonly string IsNoGuiVar = "NoGui";
        public static readonly string AvailableSsoProvidersVar = "SingleSignOn_Providers";
        public static readonly string SsoListenerPortsVar = "SingleSignOn_ListenerPorts";
        /// <summary>
        /// Ten fallback ports that SsoListenerPorts returns when SingleSignOn_ListenerPorts is
        /// unset or fails to parse. The same static array is handed out on every fallback, so
        /// callers share one instance.
        /// </summary>
        private static readonly IEnumerable<int> DefaultListenerPorts = new[] { 49253, 49493, 51571, 56708, 57090, 58428, 59775, 60647, 61066, 63954 };
        public static readonly string SubscriptionProviderLinkVar = "SubscriptionProviderLink";
        public static readonly string IspUrlVar = "ISP_URL";
        public static readonly string WebView2PathWin7Var = "WebView2PathWin7";
        public static readonly string WebView2PathWin10Var = "WebView2PathWin10";
        public static readonly string CustomFpsDividerVar = "CustomFpsDivider";
        public static readonly string KesTrial = "KES_TRIAL";
        public static readonly string ThankPageUrlDecodeSkipVar = "ThankPageUrlDecodeSkip";
        public static readonly string LicenseShareTokenIdVar = "LicenseShareTokenId";
        public static readonly string KartEditionVar = "KartEdition";

        /// <summary>
        /// Every lookup goes through this environment's expansion; _productType is fixed at
        /// construction.
        /// </summary>
        private readonly IEnvironment _environment;
        private readonly ProductType _productType;

        public ProductEnvironment(IEnvironment environment, ProductType productType)
        {
            // The environment is required because every property dereferences it; the product type
            // is an enum and needs no check.
            Guard.ArgumentIsNotNull(environment, null, nameof(environment));
            _environment = environment;
            _productType = productType;
        }

        public bool DoNotLoadRegionList
        {
            // Flags compared with == "1" are false when the variable is unset or holds anything
            // other than exactly "1", including "true" or " 1".
            get { return GetVariable(DoNotLoadRegionListVar) == "1"; }
        }

        public bool DoNotDetectRegionAutomatically
        {
            get { return GetVariable(DoNotDetectRegionAutomaticallyVar) == "1"; }
        }

        public bool IsHideUpgradeTab
        {
            get { return GetVariable(IsHideUpgradeTabVar) == "1"; }
        }

        public string MoreInfoKavLink
        {
            get
            {
                // Link and string properties return the raw text; an unset variable gives
                // string.Empty rather than null, because the one-argument GetVariable supplies
                // that default.
                return GetVariable(MoreInfoKavLinkVar);
            }
        }

        public string MoreInfoKisLink
        {
            get
            {
                return GetVariable(MoreInfoKisLinkVar);
            }
        }

        public string MoreInfoPureLink
        {
            get
            {
                return GetVariable(MoreInfoPureLinkVar);
            }
        }

        public string MoreInfoZennonixPcLink
        {
            get
            {
                return GetVariable(MoreInfoZennonixPcLinkVar);
            }
        }

        public string MoreInfoZennonixFsLink
        {
            get
            {
                return GetVariable(MoreInfoZennonixFsLinkVar);
            }
        }

        public string MoreInfoKfaLink
        {
            get
            {
                return GetVariable(MoreInfoKfaLinkVar);
            }
        }

        public string MoreInfoSaasLink
        {
            get
            {
                return GetVariable(MoreInfoSaasLinkVar);
            }
        }

        public bool IsOemOrCommercial
        {
            get { return GetVariable(IsOemOrCommercialVar) == "1"; }
        }

        public string DocumentsFolder
        {
            get { return GetVariable(DocumentsFolderVar); }
        }

        /// <inheritdoc/>
        public string Data
        {
            get { return GetVariable(DataVar); }
        }

        /// <inheritdoc/>
        public string DataRoot
        {
            get { return GetVariable(DataRootVar); }
        }

        public string Localization
        {
            get { return GetVariable(LocalizationVar); }
        }

        public string LocalizationBase
        {
            get { return GetVariable(LocalizationBaseVar); }
        }

        public bool IsLocalizationChoiceAvailable
        {
            // Inverted rule: the choice is available only when LocalizationAuto is exactly "0";
            // unset or any other value gives false.
            get { return GetVariable(IsLocalizationChoiceAvailableVar) == "0"; }
        }

        public string LocalizationList
        {
            get { return GetVariable(LocalizationListVar); }
        }

        public string AutotestFacadeAssembly
        {
            get { return GetVariable(AutotestFacadeAssemblyVar); }
        }

        public string AutotestFacadeClassName
        {
            get { return GetVariable(AutotestFacadeClassNameVar); }
        }

        public bool AutotestFacadeCaptureScreenShots
        {
            get { return GetVariable(AutotestFacadeCaptureScreenShotsVar) == "1"; }
        }

        public string AutotestFacadeScreenShotsFolder
        {
            get { return GetVariable(AutotestFacadeScreenShotsFolderVar); }
        }

        public string LicenseBuyLink
        {
            get
            {
                // The buy, upgrade and renew links are expected to be set. Guard.Assert is given
                // the not-empty condition, and the value is returned unchanged after it.
                var value = GetVariable(LicenseBuyLinkVar);
                Guard.Assert(!string.IsNullOrEmpty(value), "value must be not null", "!string.IsNullOrEmpty(value)");
                return value;
            }

        }

        public string LicenseFileSpec
        {
            // Joins the folder from the "temp" variable with "ola.key"; when the variable is unset
            // the folder part is empty.
            get { return LongPath.Combine(GetVariable(LicenseFileSpecVar), "ola.key"); }
        }

        public string LicenseUpgradeLink
        {
            get
            {
                var value = GetVariable(LicenseUpgradeLinkVar);
                Guard.Assert(!string.IsNullOrEmpty(value), "value must be not null", "!string.IsNullOrEmpty(value)");
                return value;
            }
        }

        public string LicenseRenewLink
        {
            get
            {
                var value = GetVariable(LicenseRenewLinkVar);
                Guard.Assert(!string.IsNullOrEmpty(value), "value must be not null", "!string.IsNullOrEmpty(value)");
                return value;
            }
        }

        public bool HideEolPage
        {
            get
            {
                // HideEolPage, ShowLicenseDebugInfo and IsNoGui share one rule: unset or empty
                // gives false; otherwise the text is parsed as an integer and any positive number
                // gives true, so "2" is true and "0" or "-1" false. Convert.ToInt32 throws
                // FormatException on text such as "yes", so such a value fails the getter instead
                // of reading as false.
                string value = GetVariable(HideEolPageVar);
                if (string.IsNullOrEmpty(value))
                {
                    return false;
                }

                return Convert.ToInt32(value) > 0;
            }
        }

        public bool ShowLicenseDebugInfo
        {
            get
            {
                string value = GetVariable(ShowLicenseDebugInfoVar);
                if (string.IsNullOrEmpty(value))
                {
                    return false;
                }

                return Convert.ToInt32(value) > 0;
            }
        }

        public bool IsBalloonSilentMode
        {
            get { return GetVariable(IsBalloonSilentModeVar) == "1"; }
        }

        public bool IsRelease
        {
            // Any status other than Constants.BetaProductStatus counts as release. IsBeta is just
            // the negation, so exactly one of the two is true.
            get { return GetVariable(ProductStatusVar) != Constants.BetaProductStatus; }
        }

        public bool IsBeta
        {
            get => !IsRelease;
        }

        public bool IsShowActivateTrialEnabled
        {
            get
            {
                return GetVariable(IsShowActivateTrialEnabledVar) == "1";
            }
        }

        public string ProductVersion
        {
            get { return GetVariable(ProductVersionVar); }
        }

        public string ProductDisplayVersion
        {
            get { return GetVariable(ProductDisplayVersionVar); }
        }

        public string ProductHotfix
        {
            get { return GetVariable(ProductHotfixVar); }
        }

        public string Skin
        {
            get { return GetVariable(SkinVar); }
        }

        public bool ShouldCreateMetroShortcut
        {
            // Default-on flag: only an explicit "0" disables the shortcut, so an unset variable
            // gives true.
            get { return GetVariable(ShouldCreateMetroShortcutVar) != "0"; }
        }

        public string AVZSystemInfo
        {
            get { return GetVariable(AVZSystemInfoVar); }
        }

        public string KnowPackageName
        {
            get { return GetVariable(KnowPackageNameVar); }
        }

        public string KnowStatusServerUrl
        {
            get { return GetVariable(KnowStatusServerUrlVar); }
        }

        public bool IsIpmNotificationsTestMode
        {
            get
            {
                string value = GetVariable(IsIpmNotificationsTestModeVar);
                // True for any non-empty value other than "0", so "1", "yes" and "2" all enable
                // test mode. Unlike HideEolPage, nothing is parsed here and nothing throws.
                return !string.IsNullOrEmpty(value) && (value != "0");
            }
        }

        public string ReportsSqLiteDatabasePath
        {
            get
            {
                // Joins the Report folder, "Database" and "reports.db" through LongPath.Combine;
                // the path is rebuilt on each read.
                return LongPath.Combine(
                GetVariable(ReportsSqLiteDatabasePathVar),
                "Database",
                "reports.db");
            }
        }

        public Guid InstallationId
        {
            get
            {
                // Guid.Parse throws FormatException when PCID is unset or not a GUID, so callers
                // get an exception rather than a default id.
                return Guid.Parse(GetVariable(InstallationIdVar));
            }
        }

        public string InstallType
        {
            get => GetVariable(InstallTypeVar);
        }

        public string ProductRoot
        {
            get { return GetVariable(ProductRootVar); }
        }

        public bool IsCultureOverrideDisabled
        {
            get { return GetVariable(IsCultureOverrideDisabledVar) == "1"; }
        }

        public bool IsUninstPwdHidden
        {
            get { return GetVariable(IsUninstPwdHiddenVar) == "1"; }
        }

        public string IspUrl => GetVariable(_productType == ProductType.DaldarioSecurityForPartners ? SubscriptionProviderLinkVar : string.Empty);

        public string PartnerSupportLink
        {
            get
            {
                return GetVariable(PartnerSupportLinkVar);
            }
        }

        public string PpcsId
        {
            get { return GetVariable(PpcsIdVar); }
        }

        public bool IsViewsPreloadEnabled
        {
            // The *Enabled properties read *Disabled variables and invert them: only an exact "1"
            // disables, so an unset variable means enabled.
            get { return GetVariable(IsViewsPreloadDisabledVar) != "1"; }
        }

        public bool IsMainViewsWarmupEnabled
        {
            get { return GetVariable(IsMainViewsWarmupDisabledVar) != "1"; }
        }

        public bool IsMultiJitEnabled
        {
            get { return GetVariable(IsMultiJitDisabledVar) != "1"; }
        }

        public bool IsAssemblyWarmupEnabled
        {
            get { return GetVariable(IsAssemblyWarmupDisabledVar) != "1"; }
        }

        public bool IsOnboardingEnabled
        {
            get { return GetVariable(IsOnboardingDisabledVar) != "1"; }
        }

        public bool ShouldFinishChatOnActivationSuccess
        {
            get { return GetVariable(ShouldFinishChatOnActivationSuccessVar) == "1"; }
        }

        public bool IsKsdeAvailable
        {
            get { return GetVariable(IsKsdeAvailableVar) == "1"; }
        }

        public string ProductTypeName
        {
            get { return GetVariable(ProductTypeNameVar); }
        }

        public bool IsWindowsFinderEnabled
        {
            get { return GetVariable(IsWindowsFinderEnabledVar) == "1"; }
        }

        public bool IsTaskManagerV2
        {
            // True only for the exact value "2"; unset, "1" or any other text gives false.
            get { return GetVariable(IsTaskManagerV2Var) == "2"; }
        }

        public DateTime InstallDate
        {
            get
            {
                // The install time is stored as a count of seconds after
                // DateTimeUnix.InitialDateTime. That start point is converted to local time before
                // the offset is added.
                DateTime firstDation = DateTimeUnix.InitialDateTime.ToLocalTimeSafe();

                string date = GetVariable(InstallDateVar);
                // Parsing uses the invariant culture, so "86400" yields the start point plus one
                // day. An unset value, non-numeric text or a number beyond int.MaxValue (about 68
                // years of seconds) fails the parse and returns the start point itself instead of
                // throwing.
                if (int.TryParse(date, System.Globalization.NumberStyles.Integer, System.Globalization.NumberFormatInfo.InvariantInfo, out var sec))
                    return firstDation.AddSeconds(sec);

                return firstDation;
            }
        }

        public string BrinenoRegion
        {
            get { return GetVariable(BrinenoRegionVar); }
        }

        public bool IsGdprRegion
        {
            get { return GetVariable(IsGdprRegionVar) == "1"; }
        }

        public bool IsPerfAlertOnWarmupUiCompleted
        {
            get { return GetVariable(IsPerfAlertOnWarmupUiCompletedVar) == "1"; }
        }

        /// <summary>
        /// Autotest mode is on whenever the facade assembly variable holds any non-whitespace text;
        /// the other autotest settings are not consulted.
        /// </summary>
        public bool IsAutotestEnvironmentActive => !string.IsNullOrWhiteSpace(AutotestFacadeAssembly);

        public bool IsWipeLogEnabled
        {
            get { return GetVariable(IsWipeLogEnabledVar) == "1"; }
        }

        public bool IsNoGui
        {
            get
            { string value = GetVariable(IsNoGuiVar);
              if (string.IsNullOrEmpty(value))
              {
                  return false;
              }

              // Same positive-integer rule as HideEolPage: "1" or "5" gives true, and non-numeric
              // text throws.
              return Convert.ToInt32(value) > 0;
            }
        }

        public string StartupScenario
        {
            get { return GetVariable(StartupScenarioVar); }
        }

        public bool WaitForUpToDateIpmContent
        {
            // "1" is passed as the default, so an unset variable gives true; only a set value
            // other than "1" turns waiting off.
            get { return GetVariable(WaitForUpToDateIpmContentVar, "1") == "1"; }
        }

        public bool DontStartMigrationWindow
        {
            // The default is "0", so the migration window is suppressed only when the variable is
            // explicitly "1".
            get { return GetVariable(DontStartMigrationWindowVar, "0") == "1"; }
        }

        public IEnumerable<int> SsoListenerPorts
        {
            get
            {
                try
                {
                    // Expects a comma-separated list such as "50000,50001"; int.Parse accepts
                    // surrounding spaces, so "50000, 50001" also works.
                    var ports = GetVariable(SsoListenerPortsVar);
                    if (!string.IsNullOrEmpty(ports))
                    {
                        // A single bad entry, such as "50000,abc", a trailing comma or a number
                        // outside the int range, throws. The catch below turns that into the whole
                        // default list rather than a partial one.
                        var customPorts = Array.ConvertAll(ports.Split(','), int.Parse);
                        if (customPorts.Any())
                        {
                            return customPorts;
                        }
                    }
                }
                catch
                {
                    // do not fail on invalid environment variable value.
                }

                // Reached when the variable is unset or any entry failed to parse.
                return DefaultListenerPorts;
            }
        }

        public bool IsCubeAnimationEnabled
        {
            get { return GetVariable(IsCubeAnimationEnabledVar, "1") == "1"; }
        }

        public string WebView2PathWin7
        {
            get { return GetVariable(WebView2PathWin7Var); }
        }

        public string WebView2PathWin10
        {
            get { return GetVariable(WebView2PathWin10Var); }
        }

        public int? CustomFpsDivider =>
            int.TryParse(GetVariable(CustomFpsDividerVar), out int value) ? (int?)value : null;

        public bool IsThankPageParamsEncryptionIgnored
        {
            get 
            {
                // The default is "0", so only an explicit "1" under ThankPageUrlDecodeSkip makes
                // this true.
                return GetVariable(ThankPageUrlDecodeSkipVar, "0") == "1";
            }
        }

        public string LicenseShareTokenId
            => GetVariable(LicenseShareTokenIdVar, string.Empty);

        /// <summary>
        /// The edition's name (or number); an unset or unknown value reads as the home edition.
        /// </summary>
        public ProductEdition KartEdition
            => Enum.TryParse(GetVariable(KartEditionVar), true, out ProductEdition edition) ? edition : ProductEdition.Home;

        protected override string GetVariable(string name, string defaultValue)
        {
            // The name is wrapped as %name% (for example "%Skin%") and handed to the environment
            // for expansion.
            string format = $"%{name}%";
            string expValue = _environment.ExpandEnvironmentString(format);
            // A result identical to the input is taken to mean the variable is unset, and the
            // default is returned. A variable whose value is literally its own %name% text
            // therefore reads as unset.
            return (expValue == format) ? defaultValue : expValue;
        }

        /// <summary>
        /// Single-argument form used by most properties; its default is string.Empty.
        /// </summary>
        private string GetVariable(string name) => GetVariable(name, string.Empty);
    }
}
