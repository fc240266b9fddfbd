/*
 * Wizard chat message for waiting on a prepaid subscription after activation; beyond its base it
 * adds only statistics that are sent when the message closes.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

[UiEventStatistics(Send = NorveVia.UI.Core.Statistic.Send.OnClose)]
public sealed class WaitingPrePaidAfterActivateMessageViewModel : WaitingPrePaidBaseMessageViewModel
{
    public WaitingPrePaidAfterActivateMessageViewModel(IHybridActivationWaitingPrePaidSubscriptionHandler handler,
        ViewModel.IWizardViewModel wizardViewModel)
        : base(handler, wizardViewModel)
    {
    }
}
