/*
 * Chat message that asks for an activation code and also offers a way back. The constructor passes
 * every dependency unchanged to ActivationCodeBaseMessage and builds one back command. The three
 * overrides then fix the message type and the activate button kind, and expose that command to the
 * view.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    using System.Windows.Input;

    using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
    using NorveVia.Kis.UI.Base.Interfaces;
    using NorveVia.Kis.UI.Context;
    using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
    using NorveVia.Kis.UI.HybridLicenseActivation.Services;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.Rebranding;
    using NorveVia.Platform.BL.Contracts.SingleSignOn;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Common.HtmlConverter;
    using NorveVia.UI.Common.Services.Purchase.Scenarios;
    using NorveVia.UI.Framework.Mvvm;

    public class ActivationCodeMessageWithBackToPromo : ActivationCodeBaseMessage
    {
        /// <summary>
        /// Created once in the constructor and returned by BackCommand on every read, so bindings
        /// always see the same instance.
        /// </summary>
        private ICommand _backCommand;

        public ActivationCodeMessageWithBackToPromo(IHybridActivationWaitingForActivationCodeHandler handler,
            IWizardViewModel wizardViewModel,
            IOpenUrlService openUrlService,
            IPartnerSignOnManager partnerSignOnManager,
            IActiveLicenseStateProvider activeLicenseStateProvider,
            ProductUrlProvider productUrlProvider,
            IRebrandingParameters rebrandingParameters,
            ProductEnvironment productEnvironment,
            NorveVia.Kis.BL.Contracts.Activation.IActivationCodeClassifier codeClassifier,
            Ipm.ApplicationActions.Services.PurchaseButtonFactory purchaseButtonFactory,
            PurchaseScenario purchaseScenario,
            NorveVia.Kis.UI.Common.Services.Purchase.PurchaseScenarioHolder purchaseScenarioHolder)
            : base(handler, wizardViewModel, openUrlService, partnerSignOnManager, activeLicenseStateProvider, productUrlProvider, rebrandingParameters, productEnvironment, codeClassifier, purchaseButtonFactory, purchaseScenario, purchaseScenarioHolder)
        {
            // The lambda reads the base Handler property when the command executes, not when it is
            // built, and then calls its Back.
            _backCommand = new DelegateCommand(() => Handler.Back());
        }

        /// <summary>
        /// Tags this variant as WithBackToPromo, which sets it apart from other
        /// ActivationCodeBaseMessage subclasses.
        /// </summary>
        public override ActivationCodeMessageType MessageType => ActivationCodeMessageType.WithBackToPromo;

        public override ActivateButtonType ActivateButtonType => ActivateButtonType.Activate;

        public override ICommand BackCommand => _backCommand;
    }
}
