using System;
using NorveVia.Kis.UI.Reporting.ViewModel;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// Defines the parameters for the navigation targets.
    /// </summary>
    public static class NavigationTargetParameters
    {
        /// <summary>
        /// Only navigation command supported.
        /// </summary>
        public const string NavigateCommand = "navigate";

        /// <summary>
        /// Safe Banking url schema.
        /// </summary>
        public const string SafeBankingSchema = "avp://safebanking";

        /// <summary>
        /// Scan url schema.
        /// </summary>
        public const string ScanSchema = "avp://scan";

        /// <summary>
        /// Updater url schema.
        /// </summary>
        public const string UpdaterSchema = "avp://updater";
        
        /// <summary>
        /// ToastAction Url scheme.
        /// </summary>
        public const string ToastActionSchema = "avp://ToastAction";

        /// <summary>
        /// ToastAction parameter.
        /// </summary>
        public const string ToastActionParameter = "action";

        /// <summary>
        /// Session Id parameter.
        /// </summary>
        public const string SessionId = "sessionId";

        /// <summary>
        /// ReportType parameter.
        /// </summary>
        public const string ReportTypeParameter = "ReportType";        

        /// <summary>
        /// Settings url scheme.
        /// </summary>
        public const string SettingsSchema = "avp://settings";

        /// <summary>
        /// Settings tab parameter.
        /// </summary>
        public const string SettingsTabParameter = "SettingsTab";

        /// <summary>
        /// Protection tab parameter. Used in protection tab usability navigation.
        /// </summary>
        public const string ProtectionTabParameter = "ProtectionTab";

        /// <summary>
        /// FileAntivirus protection tab id.
        /// </summary>
        public const string FileAntivirusProtectionTab = "FileAntivirus";

        /// <summary>
        /// AppControl protection tab id.
        /// </summary>
        public const string AppControlProtectionTab = "AppControl";

        /// <summary>
        /// NetworkAttackBlocker protection tab id.
        /// </summary>
        public const string NetworkAttackBlockerProtectionTab = "NetworkAttackBlocker";

        /// <summary>
        /// MailMonitoring protection tab id.
        /// </summary>
        public const string MailMonitoringProtectionTab = "MailMonitoring";

        /// <summary>
        /// Webcam protection tab id.
        /// </summary>
        public const string WebcamProtectionTab = "Webcam";

        /// <summary>
        /// DoNotTrack protection tab id.
        /// </summary>
        public const string DoNotTrackProtectionTab = "DoNotTrack";

        /// <summary>
        /// AntiFingerprint protection tab id.
        /// </summary>
        public const string AntiFingerprintProtectionTab = "AntiFingerprint";

        /// <summary>
        /// WebMonitoring protection tab id.
        /// </summary>
        public const string WebMonitoringProtectionTab = "WebMonitoring";

        /// <summary>
        /// Firewall protection tab id.
        /// </summary>
        public const string FirewallProtectionTab = "Firewall";

        /// <summary>
        /// SystemWatcher protection tab id.
        /// </summary>
        public const string SystemWatcherProtectionTab = "SystemWatcher";

        /// <summary>
        /// Pupware protection tab id.
        /// </summary>
        public const string PupwareProtectionTab = "Pupware";

        /// <summary>
        /// Antibanner protection tab id.
        /// </summary>
        public const string AntibannerProtectionTab = "Antibanner";

        /// <summary>
        /// SafeMoney protection tab id.
        /// </summary>
        public const string SafeMoneyProtectionTab = "SafeMoney";

        /// <summary>
        /// CompromisedAccounts protection tab id.
        /// </summary>
        public const string CompromisedAccountsProtectionTab = "CompromisedAccounts";

        /// <summary>
        /// Thank page url activation code parameter.
        /// </summary>
        public const string ThankPageActivationCode = "ac";

        /// <summary>
        /// Thank page url email activation code parameter.
        /// </summary>
        public const string ThankPageEmail = "email";

        /// <summary>
        /// Thank page url scenario code parameter.
        /// </summary>
        public const string ThankPageScenario = "scenario";

        /// <summary>
        /// License token parameter.
        /// </summary>
        public const string LicenseTokenId = "licensetokenid";

        /// <summary>
        /// Creates navigation command by embedding navigation command parameters passed to navigate command.
        /// </summary>
        /// <param name="navigateCommandParameters">Navigate command parameters.</param>
        public static string CreateNavigateCommand(string navigateCommandParameters)
        {
            // A null argument still yields the command word plus a trailing space, for example
            // "navigate ".
            return $"{NavigateCommand} {navigateCommandParameters ?? string.Empty}";
        }

        /// <summary>
        /// Creates url for navigation to ToastAction.
        /// </summary>
        /// <param name="toastAction">ToastAction to be navigated.</param>
        /// <param name="parameters">Additional navigation parameters.</param>
        /// <param name="sessionId">Session Id.</param>
        public static string CreateToastNavigateCommand(ToastAction toastAction, Dictionary<string, string> parameters, Guid? sessionId)
        {
            Guard.ArgumentIsNotNull(parameters);

            // The caller's dictionary is changed in place. The "action" key, and "sessionId" when
            // a value is given, overwrite any entries already stored under those names.
            parameters[ToastActionParameter] = toastAction.ToString();
            // Without a session id the "sessionId" entry is left as the caller set it, or absent.
            if (sessionId.HasValue)
            {
                // On a Guid? with a value, ToString gives the Guid's default hyphenated form,
                // which Guid.TryParse in ParseSessionId reads back.
                parameters[SessionId] = sessionId.ToString();
            }

            return ToastActionSchema.AddParameters(parameters);
        }

        /// <summary>
        /// Creates navigation command by embedding the specified url to the Safe Banking navigation command parameters.
        /// </summary>
        /// <param name="url">Url to be loaded in the Safe Banking tab.</param>
        public static string CreateSafeBankingUrlNavigateCommand(string url)
        {
            return $"{NavigateCommand} {SafeBankingSchema} '{url ?? string.Empty}'";
        }

        /// <summary>
        /// Parses the Safe Banking url from the supplied Safe Banking navigation command parameters.
        /// </summary>
        /// <param name="navigationParameters">Navigation command parameters parsed as Safe Banking navigation target parameters.</param>
        /// <remarks>Returns null when the Safe Banking url cannot be parsed.</remarks>
        public static string ParseSafeBankingUrl(string navigationParameters)
        {
            if (navigationParameters == null)
                return null;

            var regex = new Regex($".?{SafeBankingSchema} '([^']*)'.?");
            var matched = regex.Match(navigationParameters);
            if (!matched.Success)
            {
                NavigationTrace.Tracer.TraceDebug($"No Safe Baking pattern in navigation arguments: {navigationParameters}");
                return null;
            }

            // Whitespace inside the quotes is trimmed before the check, and the trimmed text is
            // what gets returned.
            var url = matched.Groups[1].Value.Trim();
            // The parsed Uri is used only for the check; the caller gets the string back.
            var uri = url.TryParseUri();
            if (!uri.HasValue)
            {
                NavigationTrace.Tracer.TraceDebug($"Cant navigate to not well formed url in Safe Banking navigation arguments: {navigationParameters}");
                return null;
            }

            return url;
        }

        /// <summary>
        /// Parses navigation command target parameters into dictionary.
        /// </summary>
        public static Dictionary<string, string> ParseParameters(string navigationParameters)
        {
            // Unlike ParseSafeBankingUrl, a null input throws here instead of returning null.
            Guard.ArgumentIsNotNull(navigationParameters);

            return navigationParameters.ParseParameters();
        }

        /// <summary>
        /// Parses settings tab from the parsed navigation command parameters.
        /// </summary>
        /// <param name="parsedNavigationParameters">Navigation command parameters parsed as a dictionary.</param>
        public static SettingsTabId ParseSettingsTab(IDictionary<string, string> parsedNavigationParameters)
        {
            Guard.ArgumentIsNotNull(parsedNavigationParameters);
            
            // default(SettingsTabId) is the fallback handed to ExtractEnumValue, so the zero value
            // of SettingsTabId stands in when no tab is taken from the dictionary.
            return parsedNavigationParameters.ExtractEnumValue(SettingsTabParameter, default(SettingsTabId));
        }

        /// <summary>
        /// Parses value of the specified protection tab parameter.
        /// </summary>
        /// <param name="parsedNavigationParameters">Navigation command parameters parsed as a dictionary.</param>
        public static string ParseProtectionTab(IDictionary<string, string> parsedNavigationParameters)
        {
            Guard.ArgumentIsNotNull(parsedNavigationParameters);

            string protectionTab;

            // A missing key yields an empty string rather than null.
            return parsedNavigationParameters.TryGetValue(ProtectionTabParameter, out protectionTab) ? protectionTab : string.Empty;
        }

        /// <summary>
        /// Parses ToastAction from the parsed navigation command parameters.
        /// </summary>
        /// <param name="parsedNavigationParameters">Navigation command parameters parsed as a dictionary.</param>
        public static ToastAction ParseToastAction(Dictionary<string, string> parsedNavigationParameters)
        {
            Guard.ArgumentIsNotNull(parsedNavigationParameters);
            // Same fallback pattern, using the zero value of ToastAction.
            return parsedNavigationParameters.ExtractEnumValue(ToastActionParameter, default(ToastAction));
        }

        /// <summary>
        /// Parses session id from the parsed navigation command parameters.
        /// </summary>
        /// <param name="navigationParameters">Navigation command parameters parsed as a dictionary.</param>
        /// <param name="defaultSessionId">Default session id vlaue</param>
        public static Guid ParseSessionId(IDictionary<string, string> navigationParameters, Guid defaultSessionId)
        {
            Guard.ArgumentIsNotNull(navigationParameters);
            string sessionId;

            // A missing key and a value that is not a valid Guid both return defaultSessionId, so
            // the result does not show which case occurred.
            if (navigationParameters.TryGetValue(SessionId, out sessionId))
            {
                Guid result;
                if (Guid.TryParse(sessionId, out result))
                {
                    return result;
                }
            }

            return defaultSessionId;
        }

        /// <summary>
        /// Parses report type from the parsed navigation command parameters.
        /// </summary>
        /// <param name="parsedNavigationParameters">Navigation command parameters parsed as a dictionary.</param>
        public static EventsPaneType ParseReportEventsPane(IDictionary<string, string> parsedNavigationParameters)
        {
            Guard.ArgumentIsNotNull(parsedNavigationParameters);
            // Unlike the other enum parsers, the fallback here is EventsPaneType.Dashboard (the overview of all panes) and not the
            // enum's zero value.
            return parsedNavigationParameters.ExtractEnumValue(ReportTypeParameter, EventsPaneType.Dashboard);
        }

        /// <summary>
        /// Returns available events period for report.
        /// </summary>
        public static ReportPeriod ParseReportPeriod(IDictionary<string, string> parsedNavigationParameters)
        {
            Guard.ArgumentIsNotNull(parsedNavigationParameters);
            // The key is written inline and has no constant above, so the command that carries it
            // must use the same literal "ReportPeriod".
            return parsedNavigationParameters.ExtractEnumValue("ReportPeriod", default(ReportPeriod));
        }
    }
}
