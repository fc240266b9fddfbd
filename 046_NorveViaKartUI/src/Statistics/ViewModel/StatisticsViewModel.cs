/*
 * Drives the statistics page: each time the page is activated it asks the activity report service
 * for 7-day and 30-day reports and rebuilds the tile collection from them, then activates the
 * registration view model. Tile details commands route either to detailed reports or to
 * blocked-items settings through lazily resolved services, which are resolved only when a tile is
 * clicked. A registration command opens an in-app form on Windows 10 or later and the online
 * registration page in a browser otherwise. Deactivation goes to the registration view model only;
 * the tiles stay until the next activation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NorveVia.Kart.UI.Registration.Services.Statistic;
using NorveVia.Kart.UI.Registration.ViewModel;
using NorveVia.Kart.UI.Settings.Services;
using NorveVia.Kart.UI.Tracing;
using NorveVia.Kis.Core.Autotests;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Reports;
using Report = NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport.Report;

namespace NorveVia.Kart.UI.Statistics.ViewModel
{
    public sealed partial class StatisticsViewModel : BaseViewModel, IActivationAware
    {
        private readonly IActivityReport _activityReport;
        /// <summary>
        /// Navigation, settings launching and URL services are Lazy, so they are built on first use
        /// from a tile or registration click, not when this view model is made.
        /// </summary>
        private readonly Lazy<IViewNavigator> _viewNavigator;

        private readonly Lazy<SettingsViewLauncher> _settingsViewLauncher;
        private readonly Lazy<ProductUrlProvider> _productUrlProvider;
        private readonly Lazy<OpenUrlInDefaultBrowser> _openUrlInDefaultBrowser;
        /// <summary>
        /// Called on every registration click to build a new form view model.
        /// </summary>
        private readonly Func<RegistrationFormTrigger, RegistrationControlViewModel> _registrationReqFactory;

        public StatisticsViewModel(
            IActivityReport activityReport,
            Lazy<IViewNavigator> viewNavigator,
            Lazy<SettingsViewLauncher> settingsViewLauncher,
            Lazy<ProductUrlProvider> productUrlProvider,
            Lazy<OpenUrlInDefaultBrowser> openUrlInDefaultBrowser,
            Func<UserRegistrationViewModel> userRegistrationFactory,
            Func<RegistrationFormTrigger, RegistrationControlViewModel> registrationReqFactory)
            : base(TraceComponents.KartStatistic)
        {
            _activityReport = activityReport.EnsureArgumentIsNotNull(nameof(activityReport));
            _viewNavigator = viewNavigator.EnsureArgumentIsNotNull(nameof(viewNavigator));
            _settingsViewLauncher = settingsViewLauncher.EnsureArgumentIsNotNull(nameof(settingsViewLauncher));
            _registrationReqFactory = registrationReqFactory.EnsureArgumentIsNotNull(nameof(registrationReqFactory));
            _openUrlInDefaultBrowser = openUrlInDefaultBrowser.EnsureArgumentIsNotNull(nameof(openUrlInDefaultBrowser));
            _productUrlProvider = productUrlProvider.EnsureArgumentIsNotNull(nameof(productUrlProvider));

            // The user registration view model is built once here and kept for the page's life;
            // Activate and Deactivate pass through to it.
            UserRegistration = userRegistrationFactory.EnsureArgumentIsNotNull(nameof(userRegistrationFactory)).Invoke();

            registrationReqFactory.ArgumentIsNotNull(nameof(registrationReqFactory));
            // The command is created with only an execute action, so every invocation runs
            // StartRegistrationHandler.
            StartRegistration = new DelegateCommand(StartRegistrationHandler);
        }

        public DelegateCommand StartRegistration { get; }

        public ObservableCollection<StatisticsItemViewModel> StatisticsItems { get; } =
            new ObservableCollection<StatisticsItemViewModel>();

        public UserRegistrationViewModel UserRegistration { get; }

        public InteractionRequest<InteractionObject> ShowRegistrationRequest { get; } =
            new InteractionRequest<InteractionObject>();

        /// <summary>
        /// Tiles are rebuilt on every activation, so the counts reflect the reports as they stand
        /// when the page is shown.
        /// </summary>
        public void Activate()
        {
            UpdateStatisticsItems();
            UserRegistration.Activate();
        }

        public void Deactivate()
        {
            UserRegistration.Deactivate();
        }

        /// <summary>
        /// If either request fails, only a warning is traced and StatisticsItems keeps what it held
        /// before: empty on the first activation, the previous tiles later. Both results must be
        /// sOk because every tile reads both reports.
        /// </summary>
        private void UpdateStatisticsItems()
        {
            var activity7DaysResultCode = _activityReport.GetReport(7u, out var activity7Days);
            var activity30DaysResultCode = _activityReport.GetReport(30u, out var activity30Days);

            if (activity7DaysResultCode != NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk
            ||  activity30DaysResultCode != NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk)
            {
                // The warning records both result codes, so a failure of either request can be
                // told apart.
                Tracer.TraceMethodWarning(
                    $$"""
                      Can`t get activity reports:
                      	7 days result: {{activity7DaysResultCode}}
                      	30 days result: {{activity30DaysResultCode}}
                      """
                );
            }
            else
            {
                UpdateStatisticsCollection(activity7Days, activity30Days);
            }
        }

        /// <summary>
        /// Clearing before adding keeps tiles from an earlier activation from piling up; all ten
        /// tiles come from the same pair of reports.
        /// </summary>
        private void UpdateStatisticsCollection(Report activity7Days, Report activity30Days)
        {
            Tracer.TraceMethodInfo("Updationg statistics collection");

            StatisticsItems.Clear();

            // The order here is the display order. Every detailed-reports link opens the 7-day
            // period (the week), even though each tile also shows 30 days. Total, real-time protection and
            // rolled-back files all open the Kart protection pane.
            StatisticsItems.AddRange([
                StatisticsItemFactory.CreateTotalNumber(activity7Days, activity30Days,
                    () => _viewNavigator.Value.ShowDetailedReports(EventsPaneType.KartProtection, ReportPeriod.Week)),
                StatisticsItemFactory.CreateRealTimeProtection(activity7Days, activity30Days,
                    () => _viewNavigator.Value.ShowDetailedReports(EventsPaneType.KartProtection, ReportPeriod.Week)),
                StatisticsItemFactory.CreateMalwareScan(activity7Days, activity30Days,
                    () => _viewNavigator.Value.ShowDetailedReports(EventsPaneType.KartMalware, ReportPeriod.Week)),
                StatisticsItemFactory.CreateRolledBackFiles(activity7Days, activity30Days,
                    () => _viewNavigator.Value.ShowDetailedReports(EventsPaneType.KartProtection, ReportPeriod.Week)),
                StatisticsItemFactory.CreateBlockedApps(activity7Days, activity30Days,
                    () => _settingsViewLauncher.Value.ShowBlockedItemsSettingsPage(Settings.ViewModel.BlockedItems.BlockedItemsSettingsViewModel.SelectedTab.BlockedApps)),
                StatisticsItemFactory.CreateNetworkAttack(activity7Days, activity30Days),
                StatisticsItemFactory.CreateBlockedMachines(activity7Days, activity30Days,
                    () => _settingsViewLauncher.Value.ShowBlockedItemsSettingsPage(Settings.ViewModel.BlockedItems.BlockedItemsSettingsViewModel.SelectedTab.BlockedMachines)),
                StatisticsItemFactory.CreateVulnerabilityScan(activity7Days, activity30Days,
                    () => _viewNavigator.Value.ShowDetailedReports(EventsPaneType.KartVulnerability, ReportPeriod.Week)),
                StatisticsItemFactory.CreateScannedFiles(activity7Days, activity30Days,
                    () => _viewNavigator.Value.ShowDetailedReports(EventsPaneType.KartMalware, ReportPeriod.Week)),
                StatisticsItemFactory.CreateScannedAppsProcesses(activity7Days, activity30Days)
            ]);
        }

        /// <summary>
        /// On Windows 10 or later the form is shown by raising ShowRegistrationRequest and the
        /// method returns; earlier systems instead get the online registration page in the default
        /// browser, with this class's name passed as the caller.
        /// </summary>
        private void StartRegistrationHandler()
        {
            if (OperatingSystemInfo.IsWin10OrHigher)
            {
                // A new form view model is built on every click, tagged as opened by the user
                // (Manually).
                ShowRegistrationRequest.Raise(_registrationReqFactory(RegistrationFormTrigger.Manually));
                return;
            }

            Tracer.TraceInformation("Opening registration page in default browser.");
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(
                _productUrlProvider.Value.KartRegisterOnline(),
                GetType().Name);
        }
    }
}
