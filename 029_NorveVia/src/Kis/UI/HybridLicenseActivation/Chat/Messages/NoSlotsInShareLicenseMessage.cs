/*
 * Presents the chat step for a shared license with no free slots, offering a retry that logs the
 * call and forwards it to the handler. Leaving the step within the window is intercepted: if a
 * license is already active, the wizard scenario is cancelled and the dashboard shown instead of
 * the default exit.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Core.Statistic;
using System.Windows.Input;
using NorveVia.Kis.UI.Chat.Common;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class NoSlotsInShareLicenseMessage : LicenseActivationMessageItem<IHybridActivationNoSlotsAvailableHandler>
    {
        private readonly ViewNavigator _viewNavigator;
        private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;

        public NoSlotsInShareLicenseMessage(
           IHybridActivationNoSlotsAvailableHandler handler,
           IWizardViewModel wizardViewModel,
           IActiveLicenseStateProvider activeLicenseStateProvider,
           ViewNavigator viewNavigator)
            : base(handler, wizardViewModel)
        {
            // Only OnExit uses these two dependencies, and guarding them here makes a null fail at
            // construction rather than on exit.
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _activeLicenseStateProvider = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider);

            RetryCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation($"{nameof(Handler)}.Retry");
                Handler.Retry();
            });
        }

        public ICommand RetryCommand { get; }

        public override ExitBehaviour OnExit(bool isOnWindowClose)
        {
            // Closing the window keeps the base behaviour, so the dashboard redirect applies only
            // to leaving the step while the window stays open.
            if (isOnWindowClose)
                return base.OnExit(isOnWindowClose);

            if (_activeLicenseStateProvider.HasActiveLicense)
            {
                // Cancels the scenario before navigating and returns Custom instead of the base
                // result; with no active license, the base exit runs unchanged.
                WizardViewModel.CancelScenario();
                _viewNavigator.ShowDashboard();
                return ExitBehaviour.Custom;
            }

            return base.OnExit(isOnWindowClose);
        }
    }
}
