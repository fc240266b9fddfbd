/*
 * View model for a reboot confirmation alert. It exposes the reason taken from the request
 * parameter and a command that writes the Reboot result code back into that same request
 * parameter.
 */
using NorveVia.Platform.NativeInterop.Enums.KesEncryption;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Reports.Model;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Alerts.ViewModel.FullDiskEncryption;

public sealed class RebootConfirmAlertViewModel : BaseAlertViewModel
{
    public RebootConfirmAlertViewModel(
        IParameterizedAlertContext<AskRebootConfirm> parameterizedAlertContext)
    {
        parameterizedAlertContext.ArgumentIsNotNull();

        // The cast keeps any integer as it is. A value that matches no named member shows as a
        // bare number in the trace below.
        Reason = (RebootConfirmReason)parameterizedAlertContext.RequestParameter.Reason;

        RebootCommand = new AlertCommand(parameterizedAlertContext, () =>
        {
            AlertTracer.TraceInformation("Reboot Confirm alert: user select reboot");
            // ResultAction carries the user's choice back through the shared request object. It is
            // set only when this command runs.
            parameterizedAlertContext.RequestParameter.ResultAction = (uint)PasswordConfirmationEnums.Reboot;
        });

        AlertTracer.TraceInformation($"Show Reboot Confirm alert with reason = {Reason}");
    }

    public RebootConfirmReason Reason { get; }

    public ICommand RebootCommand { get; }
}
