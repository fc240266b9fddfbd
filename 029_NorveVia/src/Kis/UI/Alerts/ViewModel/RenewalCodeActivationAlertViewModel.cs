/*
 * Builds the view model for an alert asking whether to activate a license renewal code carried by
 * the AskLicenseGuiAction request. The constructor rejects a missing or blank code before wiring
 * two commands. Activating traces the click and opens the activation wizard in its renewal code
 * scenario, while cancelling traces the click and writes result 1024 into the request.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public sealed class RenewalCodeActivationAlertViewModel : BaseAlertViewModel
    {
        public RenewalCodeActivationAlertViewModel(IParameterizedAlertContext<AskLicenseGuiAction> parameterizedAlertContext,
            IViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext);
            // Reads RequestParameter.Code, so it relies on the null check of the context just
            // above. Swapping the two checks would turn a guard failure into a null reference.
            Guard.ArgumentIsNotNullOrWhiteSpace(parameterizedAlertContext.RequestParameter.Code, "parameterizedAlertContext.RequestParameter.Code must not be null or white space");
            Guard.ArgumentIsNotNull(viewNavigator);

            InitializeCommands(parameterizedAlertContext, viewNavigator);
        }

        public ICommand ActivateRenewalCodeCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        private void InitializeCommands(IParameterizedAlertContext<AskLicenseGuiAction> parameterizedAlertContext,
            IViewNavigator viewNavigator)
        {
            var askLicenseGuiAction = parameterizedAlertContext.RequestParameter;

            ActivateRenewalCodeCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                AlertTracer.TraceProcessingInformation(askLicenseGuiAction, "Ok clicked, going to show activation wizard");
                // Opens the wizard in its renewal code scenario with an empty purchase scenario.
                // This action writes no Result, whereas cancel does.
                viewNavigator.ShowActivationScenarioWizard(ActivationScenarioType.UpdateLicense_RenewalCode,
                    EmptyPurchaseScenario.Instance);
            }
            );
            CancelCommand = new AlertCommand(parameterizedAlertContext,
                () =>
                {
                    AlertTracer.TraceProcessingInformation(askLicenseGuiAction, "Cancel clicked");
                    // This is the same code that the password manager alert's skip command writes.
                    askLicenseGuiAction.Result = 1024;
                }
            );
        }
    }
}
