/*
 * Account license-check chat message driven by a trial opt-out handler, which it passes unchanged
 * to its base class with the wizard view model.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

[UiEventStatistics]
public sealed class WaitingTrialOptOutLicenseInAccountMessage : CheckLicenseInAccountMessage
{
    public WaitingTrialOptOutLicenseInAccountMessage(IHybridActivationCheckTrialOptOutHandler handler,
        ViewModel.IWizardViewModel wizardViewModel)
        : base(handler, wizardViewModel)
    {
    }
}
