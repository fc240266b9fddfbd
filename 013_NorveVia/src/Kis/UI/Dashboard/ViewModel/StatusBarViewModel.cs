/*
 * Drives the dashboard status bar. It turns the aggregated protection status into a
 * DashboardStatus with purchase or subscription variants, and fills the two slots, DefaultAction
 * and AdditionalAction, with commands picked from a prebuilt table according to product states.
 * The constructor builds that table and then schedules UpdateActionCommands to run once the
 * finalization actions stage completes. While the view model is active, product state changes
 * re-run it. OnActivate and OnDeactivate pair up subscriptions to product state, license
 * notification and license change events. License changes only re-raise DashboardStatus so the
 * conversion is evaluated again.
 */
using NorveVia.Kis.UI.Common;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Common;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.License;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm;
using NorveVia.Platform.UI.Shell.Services;
using AggregatedStatus = NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.AggregatedStatus;
using LicenseStateSeverity = NorveVia.Platform.NativeInterop.Eka.Bl.LicenseStateSeverity;

namespace NorveVia.Kis.UI.Dashboard.ViewModel
{
    public sealed class StatusBarViewModel : StatusBarViewModelBase
    {
        /// <summary>
        /// Maps every action type that UpdateAction can assign to its command. It is built once,
        /// and the slots then share these instances.
        /// </summary>
        private readonly IDictionary<StatusBarActionType, ICommand> _actionCommands;
        private readonly ProductStatesProvider _productStatesProvider;
        private readonly ActiveLicenseStateProvider _licensing;
        private readonly EkaActiveLicenseStateProvider _licenseStateProvider;
        private readonly LicenseNotificationService _licenseNotificationService;
        /// <summary>
        /// Invoked on each use instead of being stored, both when the database update command runs
        /// and inside IsProductDatabaseUpdateAvailable.
        /// </summary>
        private readonly Func<IUpdaterTask> _updaterTask;
        /// <summary>
        /// Wraps the factory so system lifecycle operations are created only when a restart command
        /// first executes.
        /// </summary>
        private readonly Lazy<SystemLifecycleOperations> _systemLifecycleOperations;
        private readonly ShellNavigationController _shellNavigationCommands;
        private readonly FinalizationActionsStage _finalizationActionsStage;
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly IOpenUrlService _openUrlService;

        public StatusBarViewModel(IUnifiedInfo unifiedInfo,
                                  ShellNavigationController shellNavigationCommands,
                                  MainWindowVisualStateService mainWindowVisualStateService,
                                  ProductType productType,
                                  Func<IUpdaterTask> updaterTask,
                                  Func<SystemLifecycleOperations> systemLifecycleOperations,
                                  LicenseNotificationService licenseNotificationService,
                                  ProductStatesProvider productStatesProvider,
                                  ActiveLicenseStateProvider licensing,
                                  EkaActiveLicenseStateProvider licenseStateProvider,
                                  FinalizationActionsStage finalizationActionsStage,
                                  DashboardPurchaseButtonViewModel purchaseButtonViewModel,
                                  IProductNameProvider productNameProvider,
                                  IRebrandingParameters rebrandingParameters,
                                  ProductEnvironment productEnvironment,
                                  ProductUrlProvider productUrlProvider,
                                  IOpenUrlService openUrlService)
            : base(unifiedInfo, mainWindowVisualStateService, productType, productNameProvider, productEnvironment)
        {
            _shellNavigationCommands = Guard.EnsureArgumentIsNotNull(shellNavigationCommands, nameof(shellNavigationCommands));
            _updaterTask = Guard.EnsureArgumentIsNotNull(updaterTask, nameof(updaterTask));
            _systemLifecycleOperations = new Lazy<SystemLifecycleOperations>(Guard.EnsureArgumentIsNotNull(systemLifecycleOperations, nameof(systemLifecycleOperations)));
            _licensing = Guard.EnsureArgumentIsNotNull(licensing, nameof(licensing));
            _licenseStateProvider = Guard.EnsureArgumentIsNotNull(licenseStateProvider, nameof(licenseStateProvider));
            _productStatesProvider = Guard.EnsureArgumentIsNotNull(productStatesProvider, nameof(productStatesProvider));
            _finalizationActionsStage = Guard.EnsureArgumentIsNotNull(finalizationActionsStage, nameof(finalizationActionsStage));
            _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            _licenseNotificationService = Guard.EnsureArgumentIsNotNull(licenseNotificationService, nameof(licenseNotificationService));
            _openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService, nameof(openUrlService));

            PurchaseButton = Guard.EnsureArgumentIsNotNull(purchaseButtonViewModel, nameof(purchaseButtonViewModel));

            // Built before the continuation is registered below, because UpdateActionCommands
            // indexes into _actionCommands.
            _actionCommands = CreateActionCommands();
            IsCubeAnimationCustomized = rebrandingParameters.DisableStatusBarAnimation;
            _finalizationActionsStage
                .ContinueWith(UpdateActionCommands);
        }

        public bool IsCubeAnimationCustomized { get; }

        public override IDashboardPurchaseButtonViewModel PurchaseButton { get; }

        protected override void OnActivate()
        {
            base.OnActivate();
            PurchaseButton.Activate();
            _productStatesProvider.ProductStateChanged += OnProductStateChanged;
            _licenseNotificationService.Changed += OnLicenseNotificationChanged;
            // License widget statistics are sent on every activation and again on every license
            // notification change, with the returned task discarded.
            _ = _licenseNotificationService.SendNotificationStatisticsAsync(LicenseNotificationType.NTLicenseWidjetLoaded);
            _licenseStateProvider.LicenseChanged += OnLicenseChanged;
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            PurchaseButton.Deactivate();
            _productStatesProvider.ProductStateChanged -= OnProductStateChanged;
            _licenseNotificationService.Changed -= OnLicenseNotificationChanged;
            _licenseStateProvider.LicenseChanged -= OnLicenseChanged;
        }

        private void OnLicenseChanged()
        {
            // Only raises a change for DashboardStatus on the UI thread, so bindings re-read it
            // and ConvertProductStatus reevaluates the license fields.
            _ = InUiAsync(() => RaisePropertyChanged(nameof(DashboardStatus)));
        }

        private void OnProductStateChanged(object sender, EventArgs e)
        {
            UpdateActionCommands();
        }

        private void OnLicenseNotificationChanged(object sender, EventArgs e)
        {
            _ = _licenseNotificationService.SendNotificationStatisticsAsync(LicenseNotificationType.NTLicenseWidjetLoaded);
        }

        /// <summary>
        /// Checks conditions in priority order, and the first one that matches fills both slots.
        /// For example, with RestartOSRequired and RestartRequired both set, the default slot gets
        /// RestartOs. End of life outranks every product state, and a pending database update is
        /// offered only when no restart or default-app issue is present.
        /// </summary>
        protected override void UpdateActionCommands()
        {
            if (IsEndOfLife)
            {
                UpdateAction(DefaultAction, StatusBarActionType.EndOfLifeMessage);
                UpdateAction(AdditionalAction, StatusBarActionType.NoteAboutProblem);
            }
            else if (IsNotDefaultSecurityApplication)
            {
                UpdateAction(DefaultAction, StatusBarActionType.SetSecurityAppAsDefault);
                UpdateAction(AdditionalAction, StatusBarActionType.NoteAboutProblem);
            }
            else if (IsRestartOsRequired)
            {
                UpdateAction(DefaultAction, StatusBarActionType.RestartOs);
                UpdateAction(AdditionalAction, StatusBarActionType.NoteAboutProblem);
            }
            else if (IsRestartApplicationRequired)
            {
                UpdateAction(DefaultAction, StatusBarActionType.RestartApplication);
                UpdateAction(AdditionalAction, StatusBarActionType.NoteAboutProblem);
            }
            else if (IsProductDatabaseUpdateAvailable)
            {
                UpdateAction(DefaultAction, StatusBarActionType.NoteAboutProductDbUpdate);
                UpdateAction(AdditionalAction, StatusBarActionType.NoteAboutProblem);
            }
            else if (IsRedirectAccountPageRequired)
            {
                UpdateAction(DefaultAction, StatusBarActionType.NoteAboutProblem);
                UpdateAction(AdditionalAction, StatusBarActionType.RedirectAccountPage);
            }
            else
            {
                UpdateAction(DefaultAction, StatusBarActionType.NoteAboutProblem);
                UpdateAction(AdditionalAction, StatusBarActionType.RedirectAccountPage);
            }

            // The slot objects are changed in place, so change notifications are raised explicitly
            // for both properties afterwards.
            RaisePropertyChanged(nameof(DefaultAction));
            RaisePropertyChanged(nameof(AdditionalAction));
        }

        private void UpdateAction(StatusBarActionViewModel action, StatusBarActionType actionType)
        {
            // The indexer throws KeyNotFoundException for a type that CreateActionCommands does
            // not register.
            action.Command = _actionCommands[actionType];
            action.Type = actionType;
        }

        /// <summary>
        /// Only ComputerSecurityIsAtRisk and Critical are handled here, each split by whether the
        /// license is a subscription term. Other statuses go to the base conversion.
        /// </summary>
        protected override DashboardStatus ConvertProductStatus(AggregatedStatus status)
        {
            switch (status)
            {
                case AggregatedStatus.ComputerSecurityIsAtRisk:
                    // The license warning is added to the status only when severity is Warning,
                    // the displayed status is Buy, and HasCommunication is true. If any one of
                    // these fails, only the link variant is used.
                    bool isLicenseNeedsToBeShown = _licenseStateProvider.Severity == LicenseStateSeverity.Warning
                        && _licenseStateProvider.DisplayedStatus == BL.Contracts.Account.Models.DisplayedLicenseStatus.Buy
                        && _licenseStateProvider.HasCommunication;

                    // For example, a subscription term with all three license checks true gives
                    // ShowSubscribeAndWarning. The same term with HasCommunication false gives
                    // WarningWithSubscribeLink.
                    return _licensing.IsSubscriptionTerm
                        ? (isLicenseNeedsToBeShown ? DashboardStatus.ShowSubscribeAndWarning : DashboardStatus.WarningWithSubscribeLink)
                        : (isLicenseNeedsToBeShown ? DashboardStatus.ShowPurchaseAndWarning : DashboardStatus.WarningWithPurchaseLink);
                // The when guard must stay above the plain Critical case, or subscription licenses
                // would get the purchase link.
                case AggregatedStatus.Critical when _licensing.IsSubscriptionTerm:
                    return DashboardStatus.CriticalWithSubscribeLink;
                case AggregatedStatus.Critical:
                    return DashboardStatus.CriticalWithPurchaseLink;
            }

            return base.ConvertProductStatus(status);
        }

        /// <summary>
        /// RestartOs asks for confirmation before rebooting, while RestartApplication restarts
        /// directly. The database update command starts the task as a user-initiated request.
        /// </summary>
        private IDictionary<StatusBarActionType, ICommand> CreateActionCommands()
        {
            return new Dictionary<StatusBarActionType, ICommand>
            {
                [StatusBarActionType.EnterLicence] = new DelegateCommand(() => _shellNavigationCommands.ShowAccountPage(EmptyPurchaseScenario.Instance)),
                [StatusBarActionType.NoteAboutProblem] = new DelegateCommand(() => _shellNavigationCommands.ShowProblemList()),
                [StatusBarActionType.SetSecurityAppAsDefault] = new DelegateCommand(() => { }),
                [StatusBarActionType.NoteAboutProductDbUpdate] = new DelegateCommand(() => _updaterTask().Start(RequestInitiatorType.User)),
                [StatusBarActionType.RestartOs] = new DelegateCommand(() => _systemLifecycleOperations.Value.RebootOperationSystemWithConfirm()),
                [StatusBarActionType.RestartApplication] = new DelegateCommand(() => _systemLifecycleOperations.Value.RestartApplication()),
                [StatusBarActionType.EndOfLifeMessage] = new NavigateExternalCommand(() => _openUrlService.TryOpenUrl(_productUrlProvider.EndOfLifeUpdateLink())),
                [StatusBarActionType.RedirectAccountPage] = new DelegateCommand(() => { }, () => false),
            };
        }

        private bool IsNotDefaultSecurityApplication => _productStatesProvider.IsProductStateSet(ProductState.NotDefaultSecurityApp);

        private bool IsRestartOsRequired => _productStatesProvider.IsProductStateSet(ProductState.RestartOSRequired);

        private bool IsRestartApplicationRequired => _productStatesProvider.IsProductStateSet(ProductState.RestartRequired);

        /// <summary>
        /// Severity is compared by enum order, so any database state ordered after Ok counts.
        /// Because of short-circuiting, the updater factory is called only after the first two
        /// checks pass.
        /// </summary>
        private bool IsProductDatabaseUpdateAvailable => DatabaseInfo.Severity > DashboardStatus.Ok
                                                     && _finalizationActionsStage.IsCompleted
                                                     && _updaterTask().IsUpdateAllowed;

        /// <summary>
        /// The Help aggregated status is read as end of life, which takes first priority in
        /// UpdateActionCommands.
        /// </summary>
        private bool IsEndOfLife => ProtectionInfo.Status == AggregatedStatus.Help;
    }
}
