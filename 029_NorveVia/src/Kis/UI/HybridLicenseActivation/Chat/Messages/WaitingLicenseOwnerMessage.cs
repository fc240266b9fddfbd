/*
 * Wizard chat message that waits on a license-owner handler and gives the view a retry command
 * which logs the attempt, then asks the handler to retry.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

[UiEventStatistics]
public sealed class WaitingLicenseOwnerMessage : LicenseActivationMessageItem<IHybridActivationWaitingLicenseOwnerHandler>
{
    public WaitingLicenseOwnerMessage(IHybridActivationWaitingLicenseOwnerHandler handler,
        ViewModel.IWizardViewModel wizardViewModel)
        : base(handler, wizardViewModel)
    {
        RetryCommand = new DelegateCommand(() =>
        {
            // The trace is written before the call, so the attempt is logged even if Retry throws.
            Tracer.TraceInformation("Handler.Retry");
            Handler.Retry();
        });
    }

    public ICommand RetryCommand { get; }
}
