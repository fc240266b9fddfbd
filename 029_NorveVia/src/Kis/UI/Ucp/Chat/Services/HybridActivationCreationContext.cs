/*
 * Carries the inputs for building a hybrid-activation chat sub-logic: a waiting-for-registration
 * handler, a wizard host and an interrupt confirmation, plus a popup controller that the factory
 * passes on only when partner sign-on is enabled.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;

namespace NorveVia.Kis.UI.Ucp.Chat.Services;

public sealed class HybridActivationCreationContext : IUcpSubLogicCreationContext
{
    public UcpSubLogicScenario Scenario => UcpSubLogicScenario.HybridActivation;

    public IHybridActivationWaitingForUcpRegistrationHandler Handler { get; set; }

    public IWizardViewModel Host { get; set; }

    public IConfirmChatInterrupt ConfirmChatInterrupt { get; set; }

    public IPopupController PopupController { get; set; }
}
