/*
 * Chooses which WPF view type should render a balloon notification, and returns it wrapped in an
 * Option so callers can tell a match from no match. Each instance builds two fixed lookup tables
 * that are never changed afterwards. TrySelectTaskBalloonView uses the table keyed by the runtime
 * type of the notification's data object. TrySelectProductStateView uses the table keyed by a
 * decoded product state, plus one hard-coded task-state rule. Both methods only read the tables
 * and the notification, so they can be called in any order and any number of times, and a
 * notification that matches nothing yields None rather than a default view.
 */
namespace NorveVia.Kis.UI.Balloons.Services
{
    using System;
    using System.Collections.Generic;
    using NorveVia.Kis.UI.Balloons.View.NotificationType;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.Ipm;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.BrinenoLoginBalloons;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.ProductIntegration;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.ProductStateBalloons;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.TaskBalloons;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.TaskBalloons.ApplicationControl;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.TaskBalloons.ParentalControl;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.TaskBalloons.SystemWatcher;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.TaskBalloons.Updater;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.TaskStateBalloons;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.TaskStateBalloons.TaskFailedBalloons;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.WeakSettings;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.WebAntivirus;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.WifiBalloons;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.LimitedOsSupport;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.LimitedProtection;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.PatchManagement;
    using NorveVia.Kis.UI.Balloons.View.NotificationType.VpnBalloons;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ApplicationControl;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Antiphishing;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Firewall;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.MailAv;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ParentalControl;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.PatchManagement;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkAttackBlocker;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkWatcher;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ProductState;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.SystemWatcher;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.TaskState;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Updater;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.WebAntivirus;
    using NorveVia.Platform.NativeInterop.Eka.Ipm.Balloons;
    using NorveVia.Platform.NativeInterop.Eka.Ksde;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;
    using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
    using NorveVia.Platform.NativeInterop.Eka.TaskStateEvents;
    using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Platform.Balloons;
    using NorveVia.UI.Platform.Balloons.View;
    using NorveVia.UI.Platform.Services;
    using NorveVia.Platform.NativeInterop.Eka.Pure.Balloons;

    /// <summary>
    /// Заполняет словарь, согласно которому для разных уведомлений выбираются специфичные вью
    /// </summary>
    public sealed class BalloonViewMapping : IBalloonViewMapping
    {
        /// <summary>
        /// Many product states share one of three views. Ready and the antivirus database freshness
        /// states go to ProductStateUpdateBalloonView, the Zalsalio licensing states go to
        /// ProductStateLicensingBalloonView, and the remaining listed states go to
        /// ProductStateGenericBalloonView. For example, LicenseError maps to the generic view and
        /// AntivirusStateOutOfDate maps to the update view. Any ProductState value absent from this
        /// table produces None in TrySelectProductStateView. The collection initializer calls Add
        /// for each entry, so listing the same state twice throws when the class is constructed.
        /// </summary>
        private readonly IDictionary<ProductState, Type> _productStateToViewTypeMapping = new Dictionary<ProductState, Type>()
        {
            { ProductState.Ready, typeof(ProductStateUpdateBalloonView) },
            { ProductState.AntivirusStateUpToDate, typeof(ProductStateUpdateBalloonView) },
            { ProductState.AntivirusStateOutOfDate, typeof(ProductStateUpdateBalloonView) },
            { ProductState.AntivirusStateOutOfDateCritical, typeof(ProductStateUpdateBalloonView) },
            { ProductState.AntivirusStateOutOfDateVeryCritical, typeof(ProductStateUpdateBalloonView) },
            { ProductState.LicenseError, typeof(ProductStateGenericBalloonView) },
            { ProductState.NoLicensesLimitHit, typeof(ProductStateGenericBalloonView) },
            { ProductState.Null, typeof(ProductStateGenericBalloonView) },
            { ProductState.NoLicenses, typeof(ProductStateGenericBalloonView) },
            { ProductState.ProtectionRuningSaveFault, typeof(ProductStateGenericBalloonView) },
            { ProductState.ProtectionRuningSaveFaultGshDead, typeof(ProductStateGenericBalloonView) },
            { ProductState.ProductPrototectionEnabledWithNoFunctionality, typeof(ProductStateGenericBalloonView) },
            { ProductState.ProtectionStatusEnabledWarning, typeof(ProductStateGenericBalloonView) },
            { ProductState.ProductPrototectionEnabled, typeof(ProductStateGenericBalloonView) },
            { ProductState.ZalsalioLicensingStateNACExpired, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ZalsalioLicensingStateNACLimitExceed, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ZalsalioLicensingStateNACExceedNotNotified, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ZalsalioLicensingStateNACExceedNotified, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ZalsalioLicensingStateNACExceedLimit, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ZalsalioLicensingStateExpirationSoon, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ZalsalioLicensingStateExpirationNotNotified, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ZalsalioLicensingStateExpirationNotified, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ZalsalioLicensingStateExpirationExpired, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ZalsalioLicensingStateTrialExpirationSoon, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ZalsalioLicensingStateTrialExpirationNotified, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ProtectionStatusWarningManagement, typeof(ProductStateGenericBalloonView) },
            { ProductState.ZalsalioLicensingStateLicenseBlocked, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ZalsalioLicenceErrorStateBlocked, typeof(ProductStateLicensingBalloonView) },
            { ProductState.ZalsalioLicensingStateIBIsOverride, typeof(ProductStateLicensingBalloonView) }
        };

        /// <summary>
        /// Keys are compared against the exact runtime type returned by GetType, so a subclass of a
        /// listed data type does not inherit that entry and needs its own row. The initializer uses
        /// Add, so a duplicate key throws at construction, as in the state table.
        /// OdsScanTaskFinishedReport is the one report type resolved here, because
        /// TrySelectTaskBalloonView lets only that report type past its report check.
        /// </summary>
        private readonly IDictionary<Type, Type> _balloonViewMapping = new Dictionary<Type, Type>()
        {
            { typeof(TracesWarningBalloon), typeof(TraceWarningBalloonView) },
            { typeof(BrinenoLoginBalloonData), typeof(BrinenoLoginBalloonView) },
            { typeof(TextBalloon), typeof(IpmBalloonView) },
            { typeof(UnreadNewsBalloon), typeof(HasUnreadNewsBalloonView) },
            { typeof(UnreadSingleNewsItemBalloon), typeof(NewsBalloonView) },
            { typeof(PhishingLinkProcessedBalloon), typeof(AntiPhishingTaskBalloonView) },
            { typeof(WebInfectedDownloadProcessedBalloon), typeof(WebAvTaskBalloonView) },
            { typeof(OdsScanTaskFinishedReport), typeof(OdsTaskCompletedAutomaticBalloonView) },
            { typeof(ConnectToNetworkEvent), typeof(WifiBalloonView) },
            { typeof(TimeZoneChangedBalloonData), typeof(TimeZoneChangedBalloonView) },
            { typeof(ApplicationUsageBlockedBalloon), typeof(AppManagementView) },
            { typeof(FileDownloadBlockedBalloon), typeof(FilesDownloadingView) },
            { typeof(InternetUsageBlockedBalloon), typeof(InternetAccessControlView) },
            { typeof(PersonalInfoSendingBalloon), typeof(PersonalInfoControlView) },
            { typeof(WebBrowsingBlockedBalloon), typeof(WebSiteBlockedView) },
            { typeof(UcpConnectionFailedNotification), typeof(BrinenoLoginFailedBalloonView) },
            { typeof(FileshredderBalloon), typeof(FileshredderBalloonView) },
            { typeof(EncryptionBalloon), typeof(EncryptionBalloonView) },
            { typeof(MalwareActionRolledBackBalloon), typeof(RollbackBalloonView) },
            { typeof(ApplicationActionProcessedBalloon), typeof(ApplicationActionProcessedView) },
            { typeof(ApplicationControlMalwareProcessedBalloon), typeof(ApplicationControlMalwareProcessedBalloonView) },
            { typeof(ApplicationControlSuspicionProcessedBalloon), typeof(ApplicationControlSuspicionProcessedBalloonView) },
            { typeof(ApplicationControlAdwareProcessedBalloon), typeof(ApplicationControlAdwareProcessedBalloonView) },
            { typeof(ApplicationControlRiskwareProcessedBalloon), typeof(ApplicationControlRiskwareProcessedBalloonView) },
            { typeof(MalwareProcessedBalloon), typeof(MalwareProcessedBalloonView) },
            { typeof(MailMessageProcessedBalloon), typeof(MailAvBalloonView) },
            { typeof(WebSslConnectionBlockedBalloon), typeof(TrafficMonitorBalloonView) },
            { typeof(NetworkConnectedBalloon), typeof(NetworkWatcherBalloonView) },
            { typeof(NetworkAttackProcessedBalloon), typeof(IdsTaskBalloonView) },
            { typeof(TaskExecutionFailedBalloon), typeof(TaskFailedBalloonView) },
            { typeof(SilentInstallResultBalloon), typeof(SilentInstallBalloonView) },
            { typeof(TaskFinishedBalloon), typeof(UpdaterTaskFinishedBalloonView) },
            { typeof(NetworkActivityProcessedOnStartupBalloon), typeof(NetworkActivityProcessedOnStartupBalloonView) },
            { typeof(MultipleNetworkActivitiesProcessedOnStartupBalloon), typeof(MultipleNetworkActivitiesProcessedOnStartupBalloonView) },
            { typeof(NetworkActivityControlledOnStartupBalloon), typeof(NetworkActivityControlledOnStartupBalloonView) },
            { typeof(ZalsalioIntegrationBalloon), typeof(ZalsalioIntegrationBalloonView) },
            { typeof(KidsafeInstallerDownloadFailedBalloon), typeof(SafeKidsInstallerDownloadFailedBalloonView) },
            { typeof(KsdeInstallerDownloadFailedBalloon), typeof(VpnIntegrationBalloonView) },
            { typeof(BasesReduced), typeof(ReduceBasesBalloonView) },
            { typeof(TasksDisabledBalloonData), typeof(TasksDisabledBalloonView) },
            { typeof(UpgradeToWin10Finished), typeof(DeviceGuardBalloonView) },
            { typeof(ScreenBlockerNotFoundBalloon), typeof(ScreenBlockerNotFoundBalloonView) },
            { typeof(UpdatesFoundBalloon), typeof(UpdatesFoundBalloonView) },
            { typeof(SingleUpdateFoundBalloon), typeof(SingleUpdateFoundBalloonView) },
            { typeof(UpdatesInstalledBalloon), typeof(UpdatesInstalledBalloonView) },
            { typeof(SingleUpdateInstalledBalloon), typeof(SingleUpdatesInstalledBalloonView) },
            { typeof(UpdateTimeoutBalloon), typeof(UpdateTimeoutBalloonView) },
            { typeof(UnsecureWifiRecommendUseVpnEventData), typeof(UnsecureWifiRecommendUseVpnBalloonView) },
            { typeof(UnsecureWifiRecommendEnableVpnEventData), typeof(UnsecureWifiRecommendEnableVpnBalloonView) },
            { typeof(CannotStartKsdeEventData), typeof(CannotStartKsdeBalloonView) },
            { typeof(AdaptiveScenarioEventData), typeof(AdaptiveScenarioBalloonView) },
            { typeof(AdaptiveScenarioRedirectionEventData), typeof(AdaptiveScenarioRedirectionView) },
            { typeof(AdaptiveScenarioProhibitedLocationEventData), typeof(AdaptiveScenarioProhibitedLocationView) },
            { typeof(BrinenoLoginFromOtherProductBalloonData), typeof(BrinenoLoginFromOtherProductBalloonView) },
            { typeof(WeakSettingsFixCompletedBalloonData), typeof(WeakSettingsFixCompletedBalloonView) },
            { typeof(WeakSettingsProcessBlocksOperationBalloonData), typeof(WeakSettingsProcessBlocksOperationBalloonView) },
            { typeof(BlockedLicenseBalloonData), typeof(LicenseRevokedBalloonView) },
            { typeof(IncompatibleWebsiteExcludedBalloonData), typeof(WebsiteAddedToMitmExclusionListBalloonView) },
            { typeof(AdaptationFailedBalloon), typeof(AdaptationFailedBalloonView) },
            { typeof(BrowserSslProblemBalloon), typeof(MozillaSslProblemBalloonView) },
            { typeof(SafeKidsInstalledBalloon), typeof(SafeKidsInstalledBalloonView) },
            { typeof(SafeKidsProtectedByPassword), typeof(SafeKidsProtectedByPasswordBalloonView) },
            { typeof(BalloonsSkippedBalloon), typeof(BalloonsSkippedBalloonView) }
        };

        /// <summary>
        /// Выбор WPF View для соответствующего уведомления
        /// </summary>
        /// <param name="notification">Notification object.</param>
        /// <returns>View type or none if there no mappings.</returns>
        public Option<Type> TrySelectTaskBalloonView(BalloonNotification notification)
        {
            // для отчётов возвращаем шаблон с кнопкой "Открыть отчёт", исключая "Отчет о завершении задачи"
            if (notification.Data is ReportRecord && !(notification.Data is OdsScanTaskFinishedReport))
            {
                // Any data that is a ReportRecord, including subclasses since `is` is used, gets
                // the generic report view before the table is consulted. A report type added to
                // the dictionary is therefore never reached unless it is excluded in this
                // condition, as OdsScanTaskFinishedReport is.
                return Option.Some(typeof(GenericBalloonView));
            }

            // Receives the mapped view type; it is read only when TryGetValue returns true.
            Type result;

            // With null Data, both `is` tests above are false and GetType then throws
            // NullReferenceException, so callers must supply non-null Data. For example, a
            // TaskFinishedBalloon yields Some(UpdaterTaskFinishedBalloonView), while an unlisted
            // data type yields None.
            return _balloonViewMapping.TryGetValue(notification.Data.GetType(), out result) ? Option.Some(result) : Option.None<Type>();
        }

        /// <summary>
        /// Выбор WPF View для соответствующего уведомления о состоянии продукта
        /// </summary>
        /// <param name="notification">Notification object.</param>
        /// <returns>View type or none if there no mappings.</returns>
        public Option<Type> TrySelectProductStateView(BalloonNotification notification)
        {
            // Logs the data object's string form before any branching, so every call is traced,
            // including calls that end with None.
            BalloonTracer.TraceInformation($"Balloon data type {notification.Data}");

            // Product state balloons carry an encoded State that must be decoded before the table
            // can be used; any other data type moves on to the task-state branch.
            if (notification.Data is ProductStateBalloon productStateBalloon)
            {
                // The decoded value, not the raw State, is the key into
                // _productStateToViewTypeMapping.
                var productState = ProductStateDecoder.Decode(productStateBalloon.State);
                // A decoded state with no entry leaves this branch and ends with None at the
                // bottom of the method, not with a default view.
                if (this._productStateToViewTypeMapping.ContainsKey(productState))
                {
                    // Returns the view shared by that state's group; for example,
                    // ZalsalioLicensingStateExpirationSoon gives ProductStateLicensingBalloonView.
                    return Option.Some(this._productStateToViewTypeMapping[productState]);
                }
            }
            else if (notification.Data is TaskStateChangedBalloon taskStateChanged)
            {
                // Traces the task id and state before the check, so task state changes that are
                // then rejected still appear in the log.
                BalloonTracer.TraceInformation("TaskStateChangedBalloon task id {0}, state {1}", taskStateChanged.TaskId, taskStateChanged.State);
                // Only the antivirus database task in StateStarted or StateRunning selects a view.
                // Any other task, or this task in any other state, falls through to None.
                if (taskStateChanged.TaskId == TaskId.AntivirusDb
                    && (taskStateChanged.State == TaskState.StateStarted
                        || taskStateChanged.State == TaskState.StateRunning))
                {
                    // This view depends on two fields at once, so it has no entry in either table
                    // and is returned directly.
                    return Option.Some(typeof(ProductStateProtectionEnabledBalloonView));
                }
            }

            // Reached for data of any other type, for null Data (both `is` tests fail), and for
            // product or task states that matched nothing above.
            return Option.None<Type>();
        }
    }
}
