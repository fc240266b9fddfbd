/*
 * Declares a chat message item with no behaviour of its own, which only passes the
 * agreement-acceptance handler and the wizard view model to the generic license-activation base.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    public sealed class BrinenoAgreementIntroductionMessageItem : LicenseActivationMessageItem<IHybridActivationBrinenoAgreementAcceptanceHandler>
    {
        public BrinenoAgreementIntroductionMessageItem(IHybridActivationBrinenoAgreementAcceptanceHandler handler, IWizardViewModel wizardViewModel) : base(handler, wizardViewModel)
        {
        }
    }
}
