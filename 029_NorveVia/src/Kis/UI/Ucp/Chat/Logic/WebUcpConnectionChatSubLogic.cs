/*
 * Configures the web UCP connection flow from a UcpConnectionChatParameters context. The
 * constructor fixes the agreement type, the registration scenario and the customization, which the
 * base class reads through overridden properties. Whether the context carries a Feature decides
 * the variant at both ends of the flow: StartConnection picks the feature-related or plain partner
 * sign-on message, and OnSuccess picks the feature-based or plain call-to-action message.
 */
namespace NorveVia.Kis.UI.Ucp.Chat.Logic
{
    using System;
    using System.Windows.Input;

    using NorveVia.Kis.UI.Chat.Common.Services;
    using NorveVia.Kis.UI.Chat.Services;
    using NorveVia.Kis.UI.Shell.Ucp.Chat;
    using NorveVia.Kis.UI.Ucp.Chat.Customization;
    using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.Web;
    using NorveVia.Kis.UI.Ucp.Services;
    using NorveVia.Kis.UI.UcpRegistration.Services;
    using NorveVia.Kis.UI.UcpRegistration.ViewModel;
    using NorveVia.Platform.BL.Contracts.SingleSignOn;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Core.Shared.Ucp.Services;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Platform.Services.Statistics;

    sealed class WebUcpConnectionChatSubLogic : WebUcpConnectionChatSubLogicCore
    {
        private readonly UcpConnectionChatParameters _context;

        public WebUcpConnectionChatSubLogic(
            UcpConnectionChatParameters context,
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
            Guard.ArgumentIsNotNull(context, nameof(context));

            _context = context;
            // Falls back to MyDaldario when the context gives no type. That type is not one of the
            // silently accepted ones, so a checked request shows the agreement prompt.
            BrinenoAgreementType = context.AgreementType ?? BrinenoAgreementType.MyDaldario;
            Scenario = context.UcpRegistrationScenario;

            // Tracing happens after both properties are set, so it logs the resolved type,
            // including the fallback.
            Tracer.TraceInformation($"BrinenoAgreementType: {BrinenoAgreementType}; Scenario: {Scenario}");

            Customization = new WebUcpConnectionCustomization();
        }

        class WebUcpConnectionCustomization : IWebUcpConnectionCustomization
        {
            public ICommand ActivateLicenseCommand { get; }
            public ICommand SkipCommand { get; }
            public ICommand SkipErrorCommand { get; }
        }

        /// <summary>
        /// The account status update is requested before the call-to-action is pushed. The message
        /// variant follows the same Feature test as StartConnection, so a flow started with a
        /// feature also ends with the feature-based message.
        /// </summary>
        public override void OnSuccess()
        {
            RequestAccountStatusUpdate();

            if (_context.Feature.HasValue)
            {
                PushMessage(MakeMessage<UcpConnectionCallToActionFeatureBasedMessageItem>()
                    .With(_context));
            }
            else
            {
                PushMessage(MakeMessage<UcpConnectionCallToActionMessageItem>()
                    .With(_context));
            }
        }

        protected override IWebUcpConnectionCustomization Customization { get; }

        protected override UcpRegistrationScenario Scenario { get; }

        protected override BrinenoAgreementType BrinenoAgreementType { get; }

        /// <summary>
        /// Only the feature variant needs extra builder setup, which adds the feature value; the
        /// plain variant passes null as its builder configuration.
        /// </summary>
        protected override void StartConnection()
        {
            if (_context.Feature.HasValue)
            {
                StartConnection<PartnerSignOnFeatureRelatedMessageItem>(
                    builder => builder.With(_context.Feature.Value));
            }
            else
            {
                StartConnection<PartnerSignOnMessageItem>(null);
            }
        }
    }
}
