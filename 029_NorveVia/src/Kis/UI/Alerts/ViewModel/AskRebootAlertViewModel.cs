/*
 * Backs the reboot prompt: OK and Cancel are alert commands whose lambdas write true or false into
 * the Reboot field of the request parameter from the alert context. The same parameter supplies
 * the reason, which is traced when the view model is built and which sets the alert severity. Two
 * more commands come from the information command factory.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    using System.Windows.Input;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Alerts;
    using NorveVia.UI.Platform.Services.Alerts.ViewModel;

    public sealed class AskRebootAlertViewModel : BaseAlertViewModel
    {
        public AskRebootAlertViewModel(
            IParameterizedAlertContext<AskUserRebootService> parameterizedAlertContext,
            InformationCommandFactory informationCommandFactory)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, nameof(parameterizedAlertContext));
            Guard.ArgumentIsNotNull(informationCommandFactory, nameof(informationCommandFactory));

            // Both lambdas change the shared RequestParameter object, so the caller reads the
            // user's answer from that object.
            OkCommand = new AlertCommand(parameterizedAlertContext, () => parameterizedAlertContext.RequestParameter.Reboot = true);
            CancelCommand = new AlertCommand(parameterizedAlertContext, () => parameterizedAlertContext.RequestParameter.Reboot = false);
            ShowMoreInfoCommand = informationCommandFactory.GetHelpAskRebootAlertLinkCommand();
            ShowMoreDebuggingInfoCommand = informationCommandFactory.GetHelpDebuggingMechanismsDisabledAlertLinkCommand();

            // The raw reason is cast directly to AskRebootReason, with no check that the value is
            // defined.
            Reason = (AskRebootReason)parameterizedAlertContext.RequestParameter.Reason;
            AlertTracer.TraceInformation($"Show ask reboot alert with reason = {Reason}");
        }

        public AskRebootReason Reason { get; }

        /// <summary>
        /// Only LOCAL_SCAN raises the alert to Medium. Every other reason gives Low, including a
        /// value outside the enum.
        /// </summary>
        public override AlertSeverity Severity => Reason == AskRebootReason.LOCAL_SCAN ? AlertSeverity.Medium : AlertSeverity.Low;

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }

        public ICommand ShowMoreInfoCommand { get; }

        public ICommand ShowMoreDebuggingInfoCommand { get; }
    }
}
