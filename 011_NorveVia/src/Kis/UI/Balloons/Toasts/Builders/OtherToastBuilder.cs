/*
 * Turns balloon notification objects from the native interop layer into Win10ToastData for Windows
 * toasts. Each static method picks a resource identifier, a ToastAction that decides what a click
 * opens, and optional placeholder dictionaries. It then either calls the inherited CreateToastData
 * or CreateToastDataWithoutBody helpers, or builds Win10ToastData itself from GetLocalizedString
 * results and a protocol URI from ToastActionsBase.ConvertToProtocolUri. Nothing is kept per
 * instance; the only shared state is the read-only UpdaterErrorToLocIdMap, which the updater
 * failure path reads. Some switches throw UnexpectedValueException on unhandled values, while
 * others fall back to a generic toast.
 */
using NorveVia.Kis.UI.Balloons.Properties;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkWatcher;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ProductState;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.SystemWatcher;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Updater;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.WebAntivirus;
using NorveVia.Platform.NativeInterop.Eka.Pure.Balloons;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Common.SystemInfo;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Toasts;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders
{
    /// <summary>
    /// A sealed holder of static factories; callers pick the method that matches the balloon they
    /// received, and no instance is needed.
    /// </summary>
    public sealed class OtherToastBuilder : ToastBuilderBase
    {
        public static Win10ToastData CreateTracesEnabledToast() => CreateToastData("TracesEnabled", ToastAction.Support);

        public static Win10ToastData CreateBrinenoLoginToast() => CreateToastDataWithoutBody("BrinenoLogin", ToastAction.Settings);

        public static Win10ToastData CreateBrinenoLoginFailedToast() => CreateToastData("BrinenoLoginFailed", ToastAction.AdaptationShell);

        public static Win10ToastData CreateFileShredderToast() => CreateToastDataWithoutBody("FileShredder", ToastAction.Undefined);

        /// <summary>
        /// Passes null in the third argument and the login in the fourth, unlike NetworkConnected,
        /// which passes its placeholders in the third; which text the Login value fills depends on
        /// how the base helper uses each dictionary.
        /// </summary>
        public static Win10ToastData CreateBrinenoLoginFromOtherProductToast(BrinenoLoginFromOtherProductBalloonData data) =>
            CreateToastData("BrinenoLoginFromOtherProduct", ToastAction.Undefined, null, new Dictionary<string, string> { { "Login", data.Login } });

        /// <summary>
        /// Only ShortcutCreated is mapped, so any other EncryptionMessage throws
        /// UnexpectedValueException; a new message value needs its own case here before it can be
        /// shown.
        /// </summary>
        public static Win10ToastData CreateEncryptionToast(EncryptionBalloon balloon) => balloon.Message switch
        {
            EncryptionMessage.ShortcutCreated => CreateToastDataWithoutBody("EncryptionShortcutCreated", ToastAction.FileEncryption),
            _ => throw new UnexpectedValueException(balloon.Message)
        };

        /// <summary>
        /// The body key is built from the Action value's enum name, as
        /// MalwareActionRolledBack_{Action}_Body, so every Action value needs a matching resource.
        /// The title is shared by all actions, and a click always opens DetailedReports.
        /// </summary>
        public static Win10ToastData CreateMalwareActionRolledBackToast(MalwareActionRolledBackBalloon malwareActionRolledBackBalloon)
        {
            Guard.ArgumentIsNotNull(malwareActionRolledBackBalloon, nameof(malwareActionRolledBackBalloon));

            return new Win10ToastData(
                GetLocalizedString("MalwareActionRolledBack_Title"),
                GetLocalizedString($"MalwareActionRolledBack_{malwareActionRolledBackBalloon.Action}_Body"),
                ToastActionsBase.ConvertToProtocolUri(ToastAction.DetailedReports));
        }

        public static Win10ToastData CreateWebSslConnectionBlockedToast(WebSslConnectionBlockedBalloon webSslConnectionBlockedBalloon)
        {
            Guard.ArgumentIsNotNull(webSslConnectionBlockedBalloon, nameof(webSslConnectionBlockedBalloon));

            // Only CannotConnect gets the title-only WebSslCannotConnect toast; every other
            // description falls through to the generic WebSslConnectionBlocked toast rather than
            // throwing. Both open ThreatDetails.
            return webSslConnectionBlockedBalloon.Description switch
            {
                SslConnectionBlockedDescription.CannotConnect => CreateToastDataWithoutBody("WebSslCannotConnect", ToastAction.ThreatDetails),
                _ => CreateToastData("WebSslConnectionBlocked", ToastAction.ThreatDetails)
            };
        }

        /// <summary>
        /// The network name fills the NetworkName placeholder of a title-only toast whose click
        /// opens the Firewall action.
        /// </summary>
        public static Win10ToastData CreateNetworkConnectedToast(NetworkConnectedBalloon networkConnectedBalloon)
        {
            Guard.ArgumentIsNotNull(networkConnectedBalloon, nameof(networkConnectedBalloon));

            return CreateToastDataWithoutBody("NetworkConnected", ToastAction.Firewall,
                new Dictionary<string, string> { { "NetworkName", networkConnectedBalloon.NetworkName } });
        }

        public static Win10ToastData CreateNetworkAttackProcessedToast() =>
            CreateToastDataWithoutBody("NetworkAttackProcessed", ToastAction.NetworkThreatsReport);

        /// <summary>
        /// Success uses the shared helper with productName as ProductType. Every other result
        /// builds the toast directly: the body key embeds the result's enum name, as
        /// SilentInstallFailed_{InstallResult}_Body. A click opens ActivateNewError only for
        /// ActivationError and ActivateNew for every other failure.
        /// </summary>
        public static Win10ToastData CreateSilentInstallResultToast(SilentInstallResultBalloon silentInstallResultBalloon, string productName)
        {
            Guard.ArgumentIsNotNull(silentInstallResultBalloon, nameof(silentInstallResultBalloon));

            return silentInstallResultBalloon.InstallResult switch
            {
                SilentInstallResult.Success => CreateToastData("SilentInstallSuccess", ToastAction.AppUpdater,
                    new Dictionary<string, string> { { "ProductType", productName } }),
                _ => new Win10ToastData(
                    GetLocalizedString("SilentInstallFailed_Title"),
                    GetLocalizedString($"SilentInstallFailed_{silentInstallResultBalloon.InstallResult}_Body"),
                    silentInstallResultBalloon.InstallResult == SilentInstallResult.ActivationError ?
                    ToastActionsBase.ConvertToProtocolUri(ToastAction.ActivateNewError) :
                    ToastActionsBase.ConvertToProtocolUri(ToastAction.ActivateNew))
            };
        }

        public static Win10ToastData CreateUpdaterTaskFinishedToast(TaskFinishedBalloon taskFinishedBalloon)
        {
            Guard.ArgumentIsNotNull(taskFinishedBalloon, nameof(taskFinishedBalloon));
            // Succeeded and NothingToUpdate both give title-only toasts. Any other result shows
            // the shared failure title, with its body looked up through UpdaterErrorToLocIdMap.
            // When Error is null, UpdateErrorsOverall is used, which maps to Result_Fail. An Error
            // value missing from the map makes the dictionary indexer throw KeyNotFoundException,
            // so each new error code needs an entry. All three branches open BasesUiControl.
            return taskFinishedBalloon.Result switch
            {
                UpdateResult.Succeeded => CreateToastDataWithoutBody("UpdaterTaskFinished_Success", ToastAction.BasesUiControl),
                UpdateResult.NothingToUpdate => CreateToastDataWithoutBody("UpdaterTaskFinished_NothingToUpdate", ToastAction.BasesUiControl),
                _ => new Win10ToastData(
                    GetLocalizedString("UpdaterTaskFinished_Failed_Title"),
                    GetLocalizedString(
                        taskFinishedBalloon.Error.HasValue ?
                        UpdaterErrorToLocIdMap[taskFinishedBalloon.Error.Value] :
                        UpdaterErrorToLocIdMap[Platform.NativeInterop.Eka.Updater.ErrorCode.UpdateErrorsOverall],
                        "DetailedReportsUpdater"),
                    ToastActionsBase.ConvertToProtocolUri(ToastAction.BasesUiControl))
            };
        }

        public static Win10ToastData CreateZalsalioIntegrationToast() => CreateToastData("ZalsalioIntegration", ToastAction.LicenseInfo);

        public static Win10ToastData CreateSafeKidsInstallerDownloadFailedToast() => CreateToastData("SafeKidsInstallerDownloadFailed", ToastAction.DownloadSKidsInstallerByBrowser);

        /// <summary>
        /// The argument is only checked for null; none of its contents affect the toast, which
        /// always opens RepairOpenBasesFolder.
        /// </summary>
        public static Win10ToastData CreateBasesReducedToast(BasesReduced basesReduced)
        {
            Guard.ArgumentIsNotNull(basesReduced, nameof(basesReduced));

            return CreateToastData("BasesReduced", ToastAction.RepairOpenBasesFolder);
        }

        /// <summary>
        /// The OS name comes from LocalizedOsVersion and is passed through GetStringOrEmpty before
        /// it fills OsName.
        /// </summary>
        internal static Win10ToastData CreateUpgradeToWin10FinishedToast()
        {
            return CreateToastDataWithoutBody("UpgradeToWin10Finished", ToastAction.OpenWin10SupportSite,
               new Dictionary<string, string> { { "OsName", LocalizedOsVersion.GetShortOsVersionString().GetStringOrEmpty() } });
        }

        /// <summary>
        /// The URL is cut with GetTruncatedString(30) before it is placed in the Url placeholder.
        /// As with the Bottoms login toast, the dictionary goes in the fourth argument, and the
        /// third is null.
        /// </summary>
        public static Win10ToastData WebsiteAddedToMitmExcludeListToast(IncompatibleWebsiteExcludedBalloonData balloonData) =>
            CreateToastData("WebsiteAddedToMitmExcludeList", ToastAction.MitmListIncompatibilityReport, null,
                new Dictionary<string, string> { { "Url", balloonData.Url.GetTruncatedString(30) } });

        internal static Win10ToastData CreateGamingModeToast() => CreateToastDataWithoutBody("GamingMode", ToastAction.GameMode);

        /// <summary>
        /// productName fills the ProductType placeholder. A click opens DownloadInstaller.
        /// </summary>
        public static Win10ToastData CreateAdaptationFailedToast(string productName) =>
            CreateToastDataWithoutBody("AdaptationFailed",ToastAction.DownloadInstaller,
                new Dictionary<string, string> { { "ProductType", productName } });
        /// <summary>
        /// Same ProductType substitution as the adaptation toast, but a click opens the OpenSKids
        /// action.
        /// </summary>
        public static Win10ToastData CreateSafeKidsInstalledToast(string productName) => 
            CreateToastDataWithoutBody("SafeKidsInstalled", ToastAction.OpenSKids,
                new Dictionary<string, string> { { "ProductType", productName } });

        public static Win10ToastData CreateSafeKidsProtectedByPasswordToast() => 
            CreateToastDataWithoutBody("SafeKidsProtectedByPassword", ToastAction.Undefined);

        /// <summary>
        /// The same dictionary instance is passed as both the third and the fourth argument, so
        /// BrowserName fills ProgramName wherever either set of placeholders is used. Arguments are
        /// evaluated left to right, so an unsupported ProblemType throws in GetBrowserSslProblemId
        /// before the action is chosen.
        /// </summary>
        public static Win10ToastData CreateMozillaCertificateProblemToast(BrowserSslProblemBalloon problem)
        {
            Guard.ArgumentIsNotNull(problem, nameof(problem));

            var parameters = new Dictionary<string, string> { { "ProgramName", problem.ProblemInfo.BrowserName } };

            return CreateToastData(GetBrowserSslProblemId(problem.ProblemInfo),
                problem.ProblemInfo.ProblemType == BrowserSslProblemType.ReconfigurationFailed
                    ? ToastAction.CreateListForSslWorkaroundFailed
                    : ToastAction.CreateListForSslWorkaround, parameters, parameters);
        }

        /// <summary>
        /// The resource identifier is the type name, BalloonsSkippedBalloon. The count is turned
        /// into text, so a Count of 5 puts "5" into the Count placeholder.
        /// </summary>
        public static Win10ToastData CreateBalloonsSkippedToast(BalloonsSkippedBalloon balloon)
        {
            var parameters = new Dictionary<string, string> { { "Count", balloon.Count.ToString() } };
            return CreateToastData(nameof(BalloonsSkippedBalloon), 
                ToastAction.OpenAllEventsLogs, parameters);
        }

        /// <summary>
        /// Maps the two supported problem types to resource identifiers. StartedBeforeInterceptor
        /// uses ShouldRestartMozilla, and any other type throws UnexpectedValueException.
        /// </summary>
        private static string GetBrowserSslProblemId(BrowserSslProblemInfo problem) => problem.ProblemType switch
        {
            BrowserSslProblemType.ReconfigurationFailed => "ReconfigurationFailed",
            BrowserSslProblemType.StartedBeforeInterceptor => "ShouldRestartMozilla",
            _ => throw new UnexpectedValueException(problem.ProblemType)
        };

        /// <summary>
        /// Maps updater error codes to body resource keys for the failure toast, and many codes
        /// share Result_Fail. The map is read only through the indexer in
        /// CreateUpdaterTaskFinishedToast. For example, a failed result whose Error is Code36 still
        /// gets the failure title, but with the Result_NothingToUpdate body. UpdateErrorsOverall
        /// must stay in the map because it is the fallback when no error code is given.
        /// </summary>
        private static readonly IReadOnlyDictionary<Platform.NativeInterop.Eka.Updater.ErrorCode, string> UpdaterErrorToLocIdMap = new Dictionary<Platform.NativeInterop.Eka.Updater.ErrorCode, string>
        {
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code1, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code4, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.UnpackException, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.GrayEntriesException, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.GrayEntriesFileException, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.GrayEntriesCacheException, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.BlackEntriesException, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.BlackEntriesFileException, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.BlackEntriesCacheException, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.BasesIndexFileException, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.BasesIndexCacheException, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.UpdateErrorsOverall, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code18, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code21, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code27, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code34, "Result_Fail"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code2, "Result_AccessDenied"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code32, "Result_AccessDenied"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code40, "Result_AccessDenied"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code3, "Result_PathNotFound"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code6, "Result_NoSourceFile"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code9, "Result_NoSourceFile"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code14, "Result_DeniedByPolicy"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code39, "Result_DeniedByPolicy" },
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code53, "Result_BasesCorrupted" },
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code17, "Result_InvalidSignature"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code19, "Result_Cancelled"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code22, "Result_InvalidIndex"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code28, "Result_NetError"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code29, "Result_NetError"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code38, "Result_NetError"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code41, "Result_NetProxyError"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code30, "Result_DownloadTimeout"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code33, "Result_ResolveError"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code42, "Result_ResolveError"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code36, "Result_NothingToUpdate"},
            {Platform.NativeInterop.Eka.Updater.ErrorCode.Code52, "Result_NoLicense"},
        };
    }
}
