/*
 * Gives error chat messages a shared exit rule that redirects the user after a failed activation
 * started from a license-fix notification or a startup notification. Derived messages supply the
 * handler. This class holds the navigator, license-state provider and UCP service used to choose
 * the destination. A window close, or any scenario not matched, falls back to the base exit
 * behaviour.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    public abstract class ErrorBaseMessageItem<THandler> : LicenseActivationMessageItem<THandler> where THandler : class, IHybridActivationHandler
    {
        protected readonly ViewNavigator _viewNavigator;
        protected readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
        protected readonly UcpService _ucpService;

        protected ErrorBaseMessageItem(THandler handler, IWizardViewModel wizardViewModel, IActiveLicenseStateProvider activeLicenseStateProvider, ViewNavigator viewNavigator, UcpService ucpService)
            : base(handler, wizardViewModel)
        {
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            _activeLicenseStateProvider = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider, nameof(activeLicenseStateProvider));
            _ucpService = Guard.EnsureArgumentIsNotNull(ucpService, nameof(ucpService));
        }

        public override ExitBehaviour OnExit(bool isOnWindowClose)
        {
            if (isOnWindowClose)
            {
                return base.OnExit(isOnWindowClose);
            }
            // Case guards are tried top to bottom, so for the existing-account fix scenario an
            // active license takes priority over a UCP connection. With both true, the user goes
            // to the dashboard rather than restarting activation.
            switch (ActivationScenario)
            {
                case ActivationScenarioType.ActivationScenarioTypeExistingAccountFixLicenseNotifications when HasActiveLicense():
                    return HandleFixLicenseNotificationsError();

                // Reached only when there is no active license but UCP is connected. If neither
                // holds, the default branch applies.
                case ActivationScenarioType.ActivationScenarioTypeExistingAccountFixLicenseNotifications when IsUcpConnected():
                    return RestartActivationScenario();

                case ActivationScenarioType.ActivationScenarioTypeExistingAccountConnectedFixLicenseNotifications when HasActiveLicense():
                    return HandleFixLicenseNotificationsError();

                // Startup redirects only when it came from the activation notification shown with
                // an active license and that license is still active.
                case ActivationScenarioType.StartupScenario when
                    StartupScenarioType == StartupScenarioType.StartupScenarioActivationNotificationWithActiveLicense &&
                    HasActiveLicense():
                    return HandleFixLicenseNotificationsError();

                default:
                    return base.OnExit(isOnWindowClose);
            }
        }

        private bool HasActiveLicense()
            => _activeLicenseStateProvider.HasActiveLicense;

        private bool IsUcpConnected()
            => _ucpService.UcpConnectionStatus.IsConnected();

        /// <summary>
        /// Cancels the current wizard scenario before showing the dashboard, and returns Custom
        /// instead of the base exit result.
        /// </summary>
        private ExitBehaviour HandleFixLicenseNotificationsError()
        {
            WizardViewModel.CancelScenario();
            _viewNavigator.ShowDashboard();
            return ExitBehaviour.Custom;
        }

        /// <summary>
        /// Starts a new plain ActivateLicense scenario with no purchase scenario, flagged as coming
        /// from a notification.
        /// </summary>
        private ExitBehaviour RestartActivationScenario()
        {
            _viewNavigator.ShowActivationScenarioWizard(ActivationScenarioType.ActivateLicense, EmptyPurchaseScenario.Instance, ActivationScenarioFlags.ActivationScenarioFlagsFromNotification);
            return ExitBehaviour.Custom;
        }
    }
}
