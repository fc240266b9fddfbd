/*
 * Shows a chat message in the license activation wizard that asks the user to confirm replacing
 * the active license. The constructor checks its dependencies and looks up the active license's
 * product name from its tier. It also reads the connection status and can mark the connection
 * untrusted. Confirming hands control to the handler's Continue. Leaving an account activation
 * scenario cancels the wizard and opens the dashboard.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class ReplaceActiveLicenseMessage : LicenseActivationMessageItem<IHybridActivationContinueHandler>
    {
        /// <summary>
        /// Stays true unless the client is registered but its registration is not confirmed; it is
        /// set only in the constructor.
        /// </summary>
        public bool IsTrustedConnection { get; } = true;

        protected readonly ViewNavigator _viewNavigator;

        public ReplaceActiveLicenseMessage(
            IHybridActivationContinueHandler handler,
            IWizardViewModel wizardViewModel,
            IProductNameForTierProvider productNameForTierProvider,
            IActiveLicenseStateProvider licenseInfoProvider,
            ViewNavigator viewNavigator,
            UcpClient ucpClient)
            : base(handler, wizardViewModel)
        {
            Guard.ArgumentIsNotNull(productNameForTierProvider, null, nameof(productNameForTierProvider));
            Guard.ArgumentIsNotNull(licenseInfoProvider, null, nameof(licenseInfoProvider));
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
            // Logs the call, then passes control to the handler's Continue with no arguments.
            ConfirmCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Handler.Continue");
                Handler.Continue();
            });

            var ucpState = Guard.EnsureArgumentIsNotNull(ucpClient, null, nameof(ucpClient))
                .GetConnectionStatus();
            // When the client is not registered, IsTrustedConnection keeps its default of true and
            // Email stays null.
            if (ucpState.IsRegistered())
            {
                IsTrustedConnection = ucpClient.IsRegistrationConfirmed();
                if (!IsTrustedConnection)
                {
                    // Email is set only in this registered-but-unconfirmed case.
                    Email = ucpClient.DaldarioId;
                }
            }

            // The out value is discarded; only the returned name for the active tier, with
            // Standard settings, is kept.
            ActiveLicenseName = productNameForTierProvider.GetProductName(
                ProductNameSettings.Standard,
                licenseInfoProvider.TierId,
                out var _);
        }

        public override ExitBehaviour OnExit(bool isOnWindowClose)
        {
            // For example, AccountActivation with isOnWindowClose false cancels the scenario,
            // shows the dashboard and returns Custom; every other combination uses the base
            // behaviour.
            if (isOnWindowClose || (base.ActivationScenario != ActivationScenarioType.AccountActivation))
            {
                return base.OnExit(isOnWindowClose);
            }
            base.WizardViewModel.CancelScenario();
            this._viewNavigator.ShowDashboard();
            return ExitBehaviour.Custom;
        }

        public ICommand ConfirmCommand { get; }
        /// <summary>
        /// Exiting always asks for confirmation, and cancelling never does.
        /// </summary>
        public override bool ShouldConfirmExit => true;
        public override bool ShouldConfirmCancel => false;
        public string ActiveLicenseName { get; }
        public string Email { get; }
    }
}
