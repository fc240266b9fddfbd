/*
 * Home network scan tile. The constructor gets the ScanHomeNetworkTask and builds two
 * NavigateCommands. While the tile is active, it keeps network monitoring running and listens for
 * scan-result changes and location-services action-type changes. UpdateData turns the task's state
 * and network into SelectedNetwork and then into ActionType. MainAction dispatches on ActionType
 * to the HdpCommandsProvider or the view navigator. Statistics hooks add ActionType to the main
 * command's technical id.
 */
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.TotalScan;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.WlanAccessLimitationService;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.TotalScan.ViewModel.Tiles
{
    public sealed class ScanHomeNetworkTileViewModel :
        ScanActionTileBase,
        ICommandTechnicalIdModifier, IUiEventModifierForCommandClick
    {
        private MainActionType _actionType;
        private IHdpNetworkState? _hdpNetworkState;

        private readonly NavigateCommand _mainCommand;
        private readonly NavigateCommand _additionalCommand;

        private readonly UI.Services.TotalScan.ScanTasks.ScanHomeNetworkTask _serviceScanTask;
        private readonly WlanAccessLimitationStatusService _wlanAccessLimitationStatusService;
        /// <summary>
        /// The provider is created on the first read of Value, which happens only inside
        /// MainAction.
        /// </summary>
        private readonly Lazy<HdpCommandsProvider> _commandsProvider;

        private readonly ViewNavigator _viewNavigator;
        public ScanHomeNetworkTileViewModel(
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            Platform.UI.Shell.Services.ProductFeatures.FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider featuresProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder,
            TotalScanService totalScanService,
            WlanAccessLimitationStatusService wlanAccessLimitationStatusService,
            Lazy<HdpCommandsProvider> commandProvider,
            ViewNavigator viewNavigator,
            ProductUrlProvider urlProvider)
            : base(
                Platform.UI.Shell.TotalScan.TotalScanTaskType.ScanHomeNetwork,
                Platform.UI.Shell.Services.FeatureId.HomeDeviceProtection_TrustHomeNetwork,
                Platform.UI.Shell.Services.ProductFeatures.FeatureCardTileType.TotalScan_ScanHomeNetwork,
                tileVisibilityProviderFactory,
                promoModeSelector,
                featuresProvider,
                featureAvailableTiersProvider,
                purchaseScenarioHolder,
                urlProvider)
        {
            Guard.ArgumentIsNotNull(totalScanService);

            _wlanAccessLimitationStatusService = Guard.EnsureArgumentIsNotNull(wlanAccessLimitationStatusService);
            _commandsProvider = Guard.EnsureArgumentIsNotNull(commandProvider);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);

            _serviceScanTask = Guard.EnsureIsInstanceOfType<UI.Services.TotalScan.ScanTasks.ScanHomeNetworkTask>(
                totalScanService.GetTotalScanTask(Platform.UI.Shell.TotalScan.TotalScanTaskType.ScanHomeNetwork));

            // The lambdas are the action, can-execute and external flag. The external flag is true
            // only for TurnOnLocationServices combined with the OpenHelpArticle type. The
            // ActionType setter and the location handler re-raise these lambdas when their inputs
            // change.
            _mainCommand = new NavigateCommand(
                MainAction,
                () => ActionType != MainActionType.None,
                () => ActionType == MainActionType.TurnOnLocationServices && TurnOnLocationServicesType == TurnOnLocationServicesActionType.OpenHelpArticle);

            // Calls the status service directly and can execute whenever a turn-on action type
            // exists, even though IsAdditionalCommandVisible is always false.
            _additionalCommand = new NavigateCommand(
                _wlanAccessLimitationStatusService.TurnOnLocationServices,
                () => TurnOnLocationServicesType != TurnOnLocationServicesActionType.None,
                () => TurnOnLocationServicesType == TurnOnLocationServicesActionType.OpenHelpArticle);
        }
        public override ICommand MainCommand => _mainCommand;
        public override bool IsMainCommandVisible => ActionType != MainActionType.None;

        public override ICommand? AdditionalCommand => _additionalCommand;
        public override bool IsAdditionalCommandVisible => false;

        public IHdpNetworkState? SelectedNetwork
        {
            get => _hdpNetworkState;
            private set
            {
                // The callback runs after a change. It logs the network's runtime type name, or
                // "<NULL>", and re-evaluates the main command's can-execute.
                SetProperty(ref _hdpNetworkState, value,
                    () =>
                    {
                        Tracer.TraceInformation($"Selected network updated: {_hdpNetworkState?.GetType().Name ?? "<NULL>"}");
                        _mainCommand.RaiseCanExecuteChanged();
                    });
            }
        }

        public MainActionType ActionType
        {
            get => _actionType;
            private set
            {
                // All three main-command lambdas and IsMainCommandVisible read ActionType, so each
                // one is refreshed here.
                SetProperty(ref _actionType, value,
                    () =>
                    {
                        Tracer.TraceInformation($"New action type {value}");
                        RaisePropertyChanged(nameof(IsMainCommandVisible));
                        _mainCommand.RaiseCanExecuteChanged();
                        _mainCommand.RaiseIsExternalChanged();
                    });
            }
        }

        /// <summary>
        /// Reads through to the service with no backing field, so changes are announced only by
        /// OnTurnOnLocationServicesActionTypeChanged.
        /// </summary>
        public TurnOnLocationServicesActionType TurnOnLocationServicesType => _wlanAccessLimitationStatusService.TurnOnActionType;

        protected override void ActivateCore()
        {
            base.ActivateCore();

            // Monitoring is paired with StopNetworkMonitoring in DeactivateCore, so it runs only
            // while the tile is active.
            _serviceScanTask.StartNetworkMonitoring();
            _serviceScanTask.ScanResultsChanged += UpdateData;

            _wlanAccessLimitationStatusService.TurnOnLocationServicesActionTypeChanged += OnTurnOnLocationServicesActionTypeChanged;

            UpdateData();
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();

            _serviceScanTask.StopNetworkMonitoring();
            _serviceScanTask.ScanResultsChanged -= UpdateData;

            _wlanAccessLimitationStatusService.TurnOnLocationServicesActionTypeChanged -= OnTurnOnLocationServicesActionTypeChanged;
        }

        /// <summary>
        /// The argument is ignored; the property re-reads the service. The main command's
        /// can-execute does not depend on this value, so only its external flag is raised. The
        /// additional command depends on it for both.
        /// </summary>
        private void OnTurnOnLocationServicesActionTypeChanged(TurnOnLocationServicesActionType a)
        {
            RaisePropertyChanged(nameof(TurnOnLocationServicesType));

            _mainCommand.RaiseIsExternalChanged();
            _additionalCommand.RaiseCanExecuteChanged();
            _additionalCommand.RaiseIsExternalChanged();
        }

        private void UpdateData()
        {
            ScanState = _serviceScanTask.State;

            // While the scan has not started or is running, no network is shown, which makes
            // ActionType None and hides the main command. In other states, the task's NetworkState
            // is used, and that may itself be null.
            SelectedNetwork = ScanState == Platform.UI.Shell.TotalScan.ScanTaskState.None ||
                              ScanState == Platform.UI.Shell.TotalScan.ScanTaskState.InProgress
                ? null
                : _serviceScanTask.NetworkState;
            
            // Runs after SelectedNetwork is assigned, so it sees the new value. For example, a
            // blocked state with FirewallDisabled gives TurnOnFirewall, and a blocked state with
            // None gives None. A no-connection state with OnlyAccessLocationDisabled gives
            // TurnOnLocationServices. Any other non-null network gives SellScreen in promo state
            // and GoToHomeDeviceProtection otherwise.
            ActionType = SelectedNetwork switch
            {
                HdpBlockedStateViewModel bllockedState => bllockedState.BlockingState switch
                {
                    HdpBlockingState.FirewallDisabled => MainActionType.TurnOnFirewall,
                    HdpBlockingState.PolicySwitchedOff => MainActionType.SwitchedOnSettings,
                    HdpBlockingState.UnaccentedPps => MainActionType.AcceptAgreement,
                    HdpBlockingState.NotConnectToMyDaldario => MainActionType.ConnectToMyK,
                    HdpBlockingState.None => MainActionType.None,
                    _ => MainActionType.GoToHomeDeviceProtection
                },
                HdpNoConnectionViewModel hdpNoConnectionViewModels => hdpNoConnectionViewModels.WlanAccessLimitation switch
                {
                    WlanAccessLimitationReason.OnlyAccessLocationDisabled
                        => MainActionType.TurnOnLocationServices,
                    _ => MainActionType.GoToHomeDeviceProtection
                },
                null => MainActionType.None,
                _ => IsInPromoState ? MainActionType.SellScreen : MainActionType.GoToHomeDeviceProtection
            };
        }

        /// <summary>
        /// Reached through the main command, whose can-execute excludes None; None or an unlisted
        /// value falls to the default case and throws.
        /// </summary>
        private void MainAction()
        {
            switch (ActionType)
            {
                // Both firewall-related blocking states open the same firewall settings page.
                case MainActionType.TurnOnFirewall:
                case MainActionType.SwitchedOnSettings:
                    _commandsProvider.Value.ShowFirewallSettingsPage();
                    break;

                case MainActionType.AcceptAgreement:
                    _commandsProvider.Value.ShowAgreement();
                    break;

                case MainActionType.ConnectToMyK:
                    _commandsProvider.Value.UcpConnectionPage();
                    break;

                case MainActionType.TurnOnLocationServices:
                    _commandsProvider.Value.TurnOnLocationServices();
                    break;

                case MainActionType.GoToHomeDeviceProtection:
                    _commandsProvider.Value.ShowHdpPage();
                    break;

                case MainActionType.SellScreen:
                    // Uses the base class's extend-protection scenario for this tile type.
                    _viewNavigator.ShowExtendProtectionPromo(CreatePurchaseScenarioForPrimaryCommand());
                    break;

                default:
                    throw new UnexpectedValueException(ActionType);
            }
        }

        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            // Compares by reference, so only the main command's id gains the ActionType; other
            // commands keep their ids unchanged.
            if (ReferenceEquals(command.Command, this.MainCommand))
            {
                builder.AppendCommandTypeEnum(ActionType);
            }
        }

        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            // Attaches a fresh ClickData to each click event built through this hook, whichever
            // command was clicked.
            builder.SetData(new ClickData());
        }

        /// <summary>
        /// None is the first member and so the default value; _actionType holds None until
        /// UpdateData first assigns it.
        /// </summary>
        public enum MainActionType
        {
            None,
            GoToHomeDeviceProtection,
            TurnOnFirewall,
            SwitchedOnSettings,
            ConnectToMyK,
            AcceptAgreement,
            TurnOnLocationServices,
            SellScreen
        }
    }
}
