/*
 * Builds the view model for an alert that offers to register, postpone or skip registration. The
 * constructor validates its inputs and passes them to InitializeCommands, which creates every
 * command. Each choice command writes a trace entry and stores a UcpRegistrationCommand value,
 * cast to uint, in the request parameter's Result. Register first opens the connection chat.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public sealed class UcpRegistrationAlertViewModel : BaseAlertViewModel
    {
        public UcpRegistrationAlertViewModel(
            IParameterizedAlertContext<AskGuiAction> parameterizedAlertContext,
            ViewNavigator viewNavigator,
            InformationCommandFactory informationCommandFactory,
            ProductType productType)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(informationCommandFactory);
            InitializeCommands(parameterizedAlertContext, informationCommandFactory, viewNavigator, productType);
        }

        #region Commands

        public ICommand RegisterCommand { get; private set; }

        public ICommand PostponeCommand { get; private set; }

        public ICommand SkipCommand { get; private set; }

        public ICommand InformationCommand { get; private set; }

        private void InitializeCommands(
            IParameterizedAlertContext<AskGuiAction> parameterizedAlertContext,
            InformationCommandFactory informationCommandFactory,
            ViewNavigator viewNavigator,
            ProductType productType)
        {
            // Each lambda captures this request object, so the chosen result is written into the
            // object the alert context holds.
            var askGuiAction = parameterizedAlertContext.RequestParameter;

            // The chat opens with the RegisterOnUtilityStart scenario before Result is set to
            // Register.
            RegisterCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                AlertTracer.TraceResult(askGuiAction, "Registration selected");
                viewNavigator.ShowUcpConnectionChat(new UcpConnectionChatParameters(UcpRegistrationScenario.RegisterOnUtilityStart, true));
                askGuiAction.Result = (uint)UcpRegistrationCommand.Register;
            });

            // Postpone only traces the choice and records the result; it does not navigate
            // anywhere.
            PostponeCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                AlertTracer.TraceResult(askGuiAction, "Postpone registration selected");
                askGuiAction.Result = (uint)UcpRegistrationCommand.Postpone;
            });

            // Skip can run only while the request's CanDisableAlert is true. The lambda reads that
            // flag each time the command is queried, not just once at construction.
            SkipCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                AlertTracer.TraceResult(askGuiAction, "Skip registration selected");
                askGuiAction.Result = (uint)UcpRegistrationCommand.Skip;
            }, () => askGuiAction.CanDisableAlert);

            // The help link depends on the product type. ZENNONIX gets the management-console
            // connection help, and every other type gets the registration help.
            InformationCommand = productType.IsZennonix()
                ? informationCommandFactory.GetAlertHelpConnectingPCToZENNONIXManagementConsoleLinkCommand(askGuiAction)
                : informationCommandFactory.GetAlertHelpBrinenoRegistrationLinkCommand(askGuiAction);
        }

        #endregion
    }
}
