/*
 * Backs a generic balloon for a report record. The constructor fixes the event's main command, a
 * localized header and the list of non-empty extra fields once. Each command handler opens a page,
 * a report or a web link through lazily resolved services, then raises CloseBalloonFlag so the
 * bound view can close the balloon. EventId and TaskId come from casting the record's raw numbers
 * to enums. They decide both which command is offered and which report pane opens.
 */
#nullable enable
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.SafeModeProvider;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.Kart.UI.Services.Notifications;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Visuals.Statistic;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services.Reports;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace NorveVia.Kart.UI.Balloons.ViewModel;

public sealed class BalloonNotificationViewModel : BalloonNotificationViewModel<ReportRecord>, ICommandInfoProvider, IGenericBalloonNotificationViewModel
{
    private bool _closeBalloonFlag;

    /// <summary>
    /// Each service sits behind Lazy, so it is created only when a handler first reads Value, not
    /// when the balloon is built.
    /// </summary>
    private readonly Lazy<IViewNavigator> _viewNavigator;
    private readonly Lazy<INotificationsController> _notificationsController;
    private readonly Lazy<TraceControlService> _traceControlService;
    private readonly Lazy<ProductUrlProvider> _productUrlProvider;
    private readonly Lazy<ISafeModeProvider> _safeModeProvider;

    public BalloonNotificationViewModel(
        BalloonNotification balloonNotification,
        Lazy<IViewNavigator> viewNavigator,
        Lazy<INotificationsController> notificationsController,
        Lazy<TraceControlService> traceControlService,
        Lazy<ProductUrlProvider> productUrlProvider,
        Lazy<ISafeModeProvider> safeModeProvider)
        : base(balloonNotification)
    {
        _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
        _notificationsController = Guard.EnsureArgumentIsNotNull(notificationsController);
        _traceControlService = Guard.EnsureArgumentIsNotNull(traceControlService);
        _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
        _safeModeProvider = Guard.EnsureArgumentIsNotNull(safeModeProvider);

        // The delegates created here only capture the handler methods. The lazy services are
        // touched when a command runs, not during construction.
        SetupCommands();

        Header = LocalizeHeader();

        // Rows whose value is null or empty are dropped, so a record with, for example, no verdict
        // name shows no Detected row.
        AdditionalFields = new ObservableCollection<AdditionalField>(
                NotificationHelper.GetAdditionalFields(Data).Where(f => f.Value.IsNotNullOrEmpty()));
    }

    /// <summary>
    /// The command argument is ignored, and each call returns a new, distinct object.
    /// </summary>
    public object AdjustCommand(ICommand command)
    {
        // No statistics on balloons.
        return new object();
    }

    private BalloonCommand CreateBalloonCommand(string title, ICommand command)
    {
        return new BalloonCommand
        {
            Title = title,
            Command = command
        };
    }

    /// <summary>
    /// Every title in SetupCommands uses the default Balloons scope.
    /// </summary>
    private string LocalizeCommandTitle(string key, string scope = "Balloons") => NotificationHelperBase.Localize(key, scope);

    /// <summary>
    /// The header is looked up from the EventId enum value in the reports_event_id scope, so each
    /// event kind gets its own title.
    /// </summary>
    private string LocalizeHeader() => NotificationHelperBase.LocalizeEnum(EventId, "reports_event_id");

    private void NavigateToReports()
    {
        // Maps the task to a report pane. For example, ScanRemovable and Unknown open Protection,
        // and Updater opens Update. Any other task throws UnexpectedValueException, so the failure
        // surfaces when the command is clicked, not when the balloon is built.
        EventsPaneType type = TaskId switch
        {
            TaskId.ScanByList => EventsPaneType.Scan,
            TaskId.Unknown or TaskId.ScanRemovable => EventsPaneType.Protection,
            TaskId.Updater => EventsPaneType.Update,
            _ => throw new UnexpectedValueException(TaskId)
        };

        BalloonTracer.TraceInformation($"Selected reports {type} for taskId {TaskId}");

        NavigateToReports(type);
        // The flag is set only after navigation returns. If the switch throws, the balloon stays
        // open.
        CloseBalloonFlag = true;
    }

    private void NavigateToReports(EventsPaneType eventsPaneType)
    {
        // Reports always open for a month period with the empty purchase scenario.
        _viewNavigator.Value.ShowTaskReports(eventsPaneType, ReportPeriod.Month, EmptyPurchaseScenario.Instance);
    }

    // ReSharper disable once PermuteEnumArguments
    private void SetupCommands()
    {
        // Each listed event gets exactly one main command, and KesInstallFailed shares the
        // uninstall-failure help. TerminateTask assigns nothing, so its MainCommand stays null.
        // Every other event falls back to opening reports by task.
        switch (EventId)
        {
            case KesNotifications.PreviousEntityUninstallationFailed:
                MainCommand = CreateBalloonCommand(LocalizeCommandTitle("KnowHowButton"), new DelegateCommand(OpenPreviousEntityUninstallationFailedHelp));
                break;

            case KesNotifications.SoftwareUpdatesAvailable:
                MainCommand = CreateBalloonCommand(LocalizeCommandTitle("DownloadButton"), new DelegateCommand(Download));
                break;

            case KesNotifications.UnableToReadDrive:
                MainCommand = CreateBalloonCommand(LocalizeCommandTitle("DisableButton"), new DelegateCommand(DisableTraces));
                break;

            case KesNotifications.TerminateTask:
                break;

            case KesNotifications.RebootOS:
                MainCommand = CreateBalloonCommand(LocalizeCommandTitle("LinkMoreDetails"), new DelegateCommand(OpenSystemSupportHelp));
                break;

            case KesNotifications.ActivityReportDetected:
                MainCommand = CreateBalloonCommand(LocalizeCommandTitle("ActivityReport_DetailsButton"), new DelegateCommand(OpenActivityReport));
                break;

            case KesNotifications.LegitimateSoftwareBlocked:
                MainCommand = CreateBalloonCommand(LocalizeCommandTitle("LegitimateSoftwareBlocked_DetailsButton"), new DelegateCommand(OpenProtectionReport));
                break;

            case KesNotifications.KesUninstallFailed:
            case KesNotifications.KesInstallFailed:
                MainCommand = CreateBalloonCommand(LocalizeCommandTitle("KesUninstallFailed_DetailsButton"), new DelegateCommand(OpenKesUninstallManuallyHelp));
                break;

            case KesNotifications.KartEmail_SendFailed:
                MainCommand = CreateBalloonCommand(LocalizeCommandTitle("KartEmail_SendingFailed_Button"), new DelegateCommand(OpenReportSettings));
                break;

            default:
                MainCommand = CreateBalloonCommand(LocalizeCommandTitle("LinkMoreDetails"), new DelegateCommand(NavigateToReports));
                break;
        }
    }

    private void OpenActivityReport()
    {
        _viewNavigator.Value.ShowStatisticsPage();
        CloseBalloonFlag = true;
    }

    private void OpenProtectionReport()
    {
        NavigateToReports(EventsPaneType.Protection);
        CloseBalloonFlag = true;
    }

    private void DisableTraces()
    {
        // A failed disable is only traced, and the balloon closes either way.
        if (!_traceControlService.Value.TryDisableTraces())
        {
            BalloonTracer.TraceError("Failed to disable traces");
        }
        CloseBalloonFlag = true;
    }

    private void OpenSystemSupportHelp()
    {
        // In safe mode no browser is launched, but the balloon is still marked to close.
        if (!_safeModeProvider.Value.IsSafeModeEnabled)
        {
            WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.Value.LimitationsInSupportWindowsOS());
        }

        CloseBalloonFlag = true;
    }

    private void OpenKesUninstallManuallyHelp()
    {
        // Follows the same safe-mode rule as OpenSystemSupportHelp.
        if (!_safeModeProvider.Value.IsSafeModeEnabled)
        {
            WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.Value.KesUninstallManually());
        }

        CloseBalloonFlag = true;
    }

    private void OpenPreviousEntityUninstallationFailedHelp()
    {
        // This handler and Download open their links without checking safe mode.
        WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.Value.PreviousEntityUninstallationFailed());
        CloseBalloonFlag = true;
    }

    private void Download()
    {
        WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.Value.KartEndOfLicenseUpdateLinkFromBalloon());
        CloseBalloonFlag = true;
    }

    private void OpenReportSettings()
    {
        _viewNavigator.Value.ShowNotificationsSettings();
        CloseBalloonFlag = true;
    }

    /// <summary>
    /// SetProperty raises change notification for bound views. In this class the flag only ever
    /// moves from false to true.
    /// </summary>
    public bool CloseBalloonFlag
    {
        get => _closeBalloonFlag;
        private set => SetProperty(ref _closeBalloonFlag, value);
    }

    public ObservableCollection<AdditionalField> AdditionalFields { get; }
    public string Header { get; }

    public BalloonCommand? MainCommand { get; private set; }
    public BalloonCommand? AlternativeCommand { get; private set; }
    public bool IsAlternativeCommandAvailable => AlternativeCommand != null;

    /// <summary>
    /// The raw number is cast without a range check, so an unknown id falls into the default branch
    /// of SetupCommands. An unknown TaskId makes NavigateToReports throw.
    /// </summary>
    public KesNotifications EventId => (KesNotifications)Data.EventId;
    public TaskId TaskId => (TaskId)Data.TaskId;
}
