/*
 * Runs the web-portal UCP registration step of hybrid license activation. The base connection
 * logic reads Scenario, BrinenoAgreementType and Customization, and the constructor derives all
 * three from the handler's parameters. Completion confirms the handler. Cancellation runs the base
 * cancel and then cancels the hosting wizard. Interrupt-confirmation questions are passed to the
 * injected IConfirmChatInterrupt. The nested customization exposes up to three optional commands,
 * each chosen by a parameter flag.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Logic
{
    using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
    using NorveVia.Kis.UI.Chat.Common;
    using NorveVia.Kis.UI.Chat.Common.Services;
    using NorveVia.Kis.UI.Chat.Services;
    using NorveVia.Kis.UI.Chat.ViewModel;
    using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
    using NorveVia.Kis.UI.HybridLicenseActivation.Extensions;
    using NorveVia.Kis.UI.Ucp.Chat.Customization;
    using NorveVia.Kis.UI.Ucp.Chat.Logic;
    using NorveVia.Kis.UI.Ucp.Services;
    using NorveVia.Kis.UI.UcpRegistration.Services;
    using NorveVia.Kis.UI.UcpRegistration.ViewModel;
    using NorveVia.Platform.BL.Contracts.SingleSignOn;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Core.Shared.Ucp.Services;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Platform.Services.Statistics;
    using System;
    using System.Windows;
    using System.Windows.Input;

    internal sealed class WebUcpRegistrationSubLogic : WebUcpConnectionChatSubLogicCore, IConfirmChatInterrupt
    {
        private readonly IHybridActivationWaitingForUcpRegistrationHandler _handler;
        private readonly IWizardViewModel _host;
        private readonly IConfirmChatInterrupt _confirmChatInterrupt;

        public WebUcpRegistrationSubLogic(
            IHybridActivationWaitingForUcpRegistrationHandler handler,
            IWizardViewModel host,
            IConfirmChatInterrupt confirmChatInterrupt,
            IUnityContainer container,
            IMessageBuilder messageBuilder,
            IPopupController popupController,
            IPartnerSignOnManager partnerSignOnManager,
            IUcpEnvironment ucpEnvironment,
            IUcpClientWrapper ucpClientWrapper,
            UcpService ucpService,
            UcpClientFacade ucpClientFacade,
            DefaultUcpPortalExternalActions ucpPortalExternalActions,
            Func<IUcpPortalExternalActions, UcpCommandHandler> ucpCommandHandlerFactory,
            UIStatisticsHandler uiStatistics,
            AgreementsManager agreementsManager)
            : base(
                container,
                messageBuilder,
                popupController,
                partnerSignOnManager,
                ucpEnvironment,
                ucpClientWrapper,
                ucpService,
                ucpClientFacade,
                ucpPortalExternalActions,
                ucpCommandHandlerFactory,
                uiStatistics,
                agreementsManager)
        {
            // All three dependencies are checked before any field is assigned.
            Guard.ArgumentIsNotNull(handler);
            Guard.ArgumentIsNotNull(host);
            Guard.ArgumentIsNotNull(confirmChatInterrupt);

            _handler = handler;
            _host = host;
            _confirmChatInterrupt = confirmChatInterrupt;

            // Parameters are read once. Scenario, BrinenoAgreementType and the available commands are
            // fixed from this single read.
            var parameters = handler.GetParameters();
            Guard.IsNotNull(parameters);
            Tracer.TraceInformation($"BrinenoAgreementType: {parameters.BrinenoAgreementType}; " +
                                    $"UcpRegistrationType: {parameters.Type}; " +
                                    $"UcpRegistrationFlags: {parameters.Flags}");

            // The scenario comes from the registration type through the GetScenario extension.
            Scenario = parameters.Type.GetScenario();
            Tracer.TraceInformation($"Scenario: {Scenario}");

            BrinenoAgreementType = parameters.BrinenoAgreementType;

            // The customization gets the base Tracer, so its commands log through the same
            // component tracer as this class.
            Customization = new WebUcpRegistrationCustomization(Tracer, handler, parameters);
        }

        /// <summary>
        /// Confirms the handler once the web flow has completed.
        /// </summary>
        public override void OnCompleted()
        {
            Tracer.TraceInformation("Handler.Confirm");
            _handler.Confirm();
        }

        /// <summary>
        /// The base cancel runs first, then the hosting wizard is cancelled. Swapping the order
        /// would cancel the wizard before the base cleanup runs.
        /// </summary>
        public override void OnCancel()
        {
            base.OnCancel();
            _host.Cancel();
        }

        #region IConfirmChatInterrupt

        /// <summary>
        /// Every interrupt member below forwards unchanged to the injected object.
        /// </summary>
        public bool ShouldConfirmCancel => _confirmChatInterrupt.ShouldConfirmCancel;

        public bool ShouldConfirmExit => _confirmChatInterrupt.ShouldConfirmExit;

        public ChatConfirmationObject GetConfirmationObject() => _confirmChatInterrupt.GetConfirmationObject();

        public ExitBehaviour OnExit(bool isOnWindowClose) => _confirmChatInterrupt.OnExit(isOnWindowClose);

        public void OnContinueScenario() => _confirmChatInterrupt.OnContinueScenario();

        public bool OnWindowClose() => _confirmChatInterrupt.OnWindowClose();

        #endregion

        /// <summary>
        /// These three get-only overrides are set once in the constructor and stay fixed
        /// afterwards.
        /// </summary>
        protected override IWebUcpConnectionCustomization Customization { get; }

        protected override UcpRegistrationScenario Scenario { get; }

        protected override BrinenoAgreementType BrinenoAgreementType { get; }

        /// <summary>
        /// Each command property is left null when its flag is absent. For example, Flags =
        /// ActivationAvailable sets only ActivateLicenseCommand, and SkipCommand and
        /// SkipErrorCommand stay null. There are no Back or Cancel commands here.
        /// </summary>
        private class WebUcpRegistrationCustomization : IWebUcpConnectionCustomization
        {
            internal WebUcpRegistrationCustomization(ComponentTracer tracer, IHybridActivationWaitingForUcpRegistrationHandler handler, UcpRegistrationParameters parameters)
            {
                Guard.ArgumentIsNotNull(tracer);
                Guard.ArgumentIsNotNull(handler);
                Guard.ArgumentIsNotNull(parameters);

                // Each command traces its action before calling the matching handler method.
                if (parameters.Flags.HasFlag(UcpRegistrationFlags.ActivationAvailable))
                {
                    ActivateLicenseCommand = new DelegateCommand(() => { tracer.TraceInformation("Handler.SwitchToWaitingActivation"); handler.SwitchToWaitingActivation(); });
                }

                if (parameters.Flags.HasFlag(UcpRegistrationFlags.SkipAvailable))
                {
                    SkipCommand = new DelegateCommand(() => { tracer.TraceInformation("Handler.Skip"); handler.Skip(); });
                }

                if (parameters.Flags.HasFlag(UcpRegistrationFlags.SkipErrorAvailable))
                {
                    SkipErrorCommand = new DelegateCommand(() => { tracer.TraceInformation("Handler.SkipError"); handler.SkipError(); });
                }
            }

            public ICommand ActivateLicenseCommand { get; }

            public ICommand SkipCommand { get; }

            public ICommand SkipErrorCommand { get; }
        }
    }
}
