/*
 * Alert view model that offers either a VPN reconnection or a license action, and exposes
 * visibility flags for the view. AlertType is picked by priority from the live connection state,
 * the trial opt-in state and the kind of license command. The reconnection command connects to the
 * selected region, records usage and opens the main window only when the connection succeeds. On
 * every license change the base rebuilds LicenseCommand, and this class then raises change
 * notifications for all properties.
 */
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using System;
using System.Windows.Input;

namespace NorveVia.Ksde.UI.Alerts.ViewModel.License
{
    [UiEventStatistics]
    public sealed class ProposalPaidVpnConnectionAlertViewModel :
        LicenseAlertViewModelBase<ProposalPaidVpnConnectionRequest>,
        ICommandTechnicalIdModifier
    {
        /// <summary>
        /// Snapshot taken at construction; later changes to the main window's visibility do not
        /// affect ShouldShowCloseCommand.
        /// </summary>
        private readonly bool _isMainWindowVisible;
        /// <summary>
        /// Defers calling the controller factory until ShouldReconnect or the reconnection command
        /// first needs it.
        /// </summary>
        private readonly Lazy<IVpnConnectionController> _vpnConnectionController;

        public ProposalPaidVpnConnectionAlertViewModel(AlertContext alertContext,
            LicenseStateService licenseStateService,
            Func<ViewLauncher> viewLauncher,
            Func<IVpnConnectionController> vpnConnectionController,
            ILicenseAlertCommandFactory commandFactory,
            VisibleViewsController visibleViewsController,
            RegionSelectionService regionSelectionService,
            VpnUsageStatisticsSink vpnUsageStatistics)
            : base(alertContext, commandFactory, licenseStateService)
        {
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(vpnConnectionController, null, nameof(vpnConnectionController));
            Guard.ArgumentIsNotNull(visibleViewsController, null, nameof(visibleViewsController));
            Guard.ArgumentIsNotNull(regionSelectionService, null, nameof(regionSelectionService));
            Guard.ArgumentIsNotNull(vpnUsageStatistics, null, nameof(vpnUsageStatistics));

            // Lazy runs the factory at most once and reuses the result.
            _vpnConnectionController = new Lazy<IVpnConnectionController>(vpnConnectionController);
            _isMainWindowVisible = visibleViewsController.IsMainWindowVisible;

            ReconnectionCommand = new AlertCommand(alertContext, () =>
            {
                // Statistics and the main window follow only when Connect returns true; a failed
                // connect leaves the alert as it is.
                if (_vpnConnectionController.Value.Connect(regionSelectionService.SelectedRegion, ReconnectCondition.PlusLocation))
                {
                    vpnUsageStatistics.ManualVpnConnectionFromReconnectToVpnAlert(regionSelectionService.SelectedRegion.LocationInfo.Location);
                    viewLauncher().ShowMainWindow();
                }
            });
        }

        /// <summary>
        /// Depends on LicenseCommand, which the base constructor has already built.
        /// </summary>
        public bool ShouldSignIn => LicenseCommand.CommandType == LicenseCommandType.SignIn;

        /// <summary>
        /// Queries the controller's connection state on every read, so this value is live rather
        /// than cached.
        /// </summary>
        public bool ShouldReconnect => _vpnConnectionController.Value.GetConnectionInfo().State == NorveVia.Platform.NativeInterop.Eka.VpnClient.ConnectionState.Reconnecting;

        public bool ShouldShowReconnectionCommand => ShouldReconnect;

        /// <summary>
        /// The license command shows only when neither the close nor the reconnection command does.
        /// For example, while reconnecting the reconnection command wins and both other commands
        /// are hidden.
        /// </summary>
        public bool ShouldShowLicenseCommand => !ShouldShowCloseCommand && !ShouldShowReconnectionCommand;

        /// <summary>
        /// Close is shown only if the main window was visible at construction and AlertType is
        /// neither PremiumAnonymous nor Reconnection, which leaves TrialOptIn or None.
        /// </summary>
        public bool ShouldShowCloseCommand => AlertType.NotIn(AlertTypeProximity.PremiumAnonymous, AlertTypeProximity.Reconnection) && _isMainWindowVisible;

        public bool IsTrialOptIn => LicenseStateService.LicenseType.LicenseState == LicenseState.TrialOptIn;

        public ICommand ReconnectionCommand { get; private set; }

        public AlertTypeProximity AlertType
        {
            get
            {
                // Order sets priority: a reconnecting connection beats trial opt-in, which beats a
                // sign-in command. A trial opt-in state that also has a SignIn command therefore
                // yields TrialOptIn.
                return ShouldReconnect ? AlertTypeProximity.Reconnection :
                       IsTrialOptIn ? AlertTypeProximity.TrialOptIn :
                       ShouldSignIn ? AlertTypeProximity.PremiumAnonymous :
                       AlertTypeProximity.None;
            }
        }

        public void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            builder.AppendCommand(command);

            // Only the license command also gets its command type in the technical id, so
            // different license actions stay distinguishable.
            if (command.Command == LicenseCommand)
            {
                builder.AppendCommandTypeEnum(LicenseCommand.CommandType);
            }
        }

        protected override LicenseCommand CreateLicenseCommand(AlertContext alertContext, ILicenseAlertCommandFactory commandFactory) =>
            commandFactory.GetActiveLicenseAlertCommand(alertContext);

        protected override void OnLicenseInfoChanged()
        {
            base.OnLicenseInfoChanged();
            // Most properties derive from license state or LicenseCommand, so all of them are
            // refreshed together.
            RaiseAllPropertiesChanged();
        }
    }
}
