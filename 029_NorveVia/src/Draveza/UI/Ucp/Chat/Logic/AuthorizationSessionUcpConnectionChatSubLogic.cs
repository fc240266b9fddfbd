/*
 * Runs the chat version of connecting a UCP account during an authorization session, on top of a
 * shared base sub-logic. The constructor builds a nested customization object that gives the chat
 * its registration scenario and agreement type. That object sends success callbacks back to the
 * owner and sends failures to tracing and statistics. On success the owner waits until an owner id
 * is available or a delay runs out, marks the scenario completed, and pushes a success message and
 * a call-to-action message. After completion, ordinary message pushes are dropped. Stopping before
 * completion records back navigation and unregisters a registered connection.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Chat.Common.Services;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.Ucp.Chat.Customization;
using NorveVia.Kis.UI.Ucp.Chat.Messages;
using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.Ucp.Services.Customization;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Statistics;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Ucp.Chat.Logic
{
    /// <devdoc>
    /// Логика подключения к ucp-аккаунту в чате
    /// </devdoc>
    internal sealed class AuthorizationSessionUcpConnectionChatSubLogic : AuthorizationSessionUcpConnectionSubLogicCore
    {
        /// <summary>
        /// Set to true only inside the completion continuation of OnScenarioCompleted; PushMessage
        /// and StopUcpConnectionCore both branch on it.
        /// </summary>
        private bool _isScenarioCompleted;

        private readonly UcpConnectionChatParameters _context;
        private readonly ITimesProvider _timesProvider;

        public AuthorizationSessionUcpConnectionChatSubLogic(ProductType productType,
            UcpConnectionChatParameters context,
            ITimesProvider timesProvider,
            UcpService ucpService,
            IUcpServicesFactory serviceFactory,
            UcpStatisticsSink ucpStatisticsSink,
            IMessageBuilder messageBuilder,
            UIStatisticsHandler uiStatistics,
            AgreementsManager agreementsManager,
            RegionSelectorService regionSelectorService,
            Func<ComponentTracer, CheckRegionSelectionService> checkRegionSelectionFactory,
            Func<AccountAuthorizationSessionUcpConnectionContext> accountAuthorizationSessionContextFactory,
            UcpSingleSignOnService ucpSingleSignOnService,
            ISsoOptionsProvider ssoOptionsProvider,
            IUcpResultCode<UcpResultCode> resultCodeConverter,
            ValidatorsFactory validatorsFactory,
            UcpClientFacade ucpClientFacade,
            IAutotestEnvironment autotestEnvironment)
            : base(productType,
                ucpService,
                serviceFactory,
                ucpStatisticsSink,
                messageBuilder,
                uiStatistics,
                agreementsManager,
                regionSelectorService,
                checkRegionSelectionFactory,
                accountAuthorizationSessionContextFactory,
                ucpSingleSignOnService,
                ssoOptionsProvider,
                resultCodeConverter,
                validatorsFactory,
                ucpClientFacade,
                autotestEnvironment)
        {
            _context = context.EnsureArgumentIsNotNull(nameof(context));
            _timesProvider = timesProvider.EnsureArgumentIsNotNull(nameof(timesProvider));
            _isScenarioCompleted = false;
            // Passing this lets the customization's success callbacks reach OnScenarioCompleted
            // and use the base class Tracer, which the base constructor has already set up.
            ChatCustomization = new UcpConnectionChatCustomization(context, this, uiStatistics);
        }

        private sealed class UcpConnectionChatCustomization : IUcpChatCustomization
        {
            private readonly AuthorizationSessionUcpConnectionChatSubLogic _owner;
            private readonly UIStatisticsHandler _uiStatistics;
            private readonly UcpRegistrationScenario _ucpRegistrationScenario;

            internal UcpConnectionChatCustomization(UcpConnectionChatParameters context,
                AuthorizationSessionUcpConnectionChatSubLogic owner,
                UIStatisticsHandler uiStatistics)
            {
                // The parameters object is only checked here, not kept; the scenario and agreement
                // type are read from it once below.
                context.ArgumentIsNotNull(nameof(context));
                _owner = owner.EnsureArgumentIsNotNull(nameof(owner));
                _uiStatistics = uiStatistics.EnsureArgumentIsNotNull(nameof(uiStatistics));

                _ucpRegistrationScenario = context.UcpRegistrationScenario;
                _owner.Tracer.TraceInformation($"Scenario: {_ucpRegistrationScenario}");
                // A null agreement type falls back to Full.
                BrinenoAgreementType = context.AgreementType ?? BrinenoAgreementType.Full;
            }

            public UcpAuthFormType AuthFormType { get; set; } = UcpAuthFormType.EmailForm;

            public bool IsNeedShowAccountMissed { get; } = false;

            public BrinenoAgreementType BrinenoAgreementType { get; }

            /// <summary>
            /// An empty list, so this customization adds no chat commands.
            /// </summary>
            public IReadOnlyList<SupportedCommand> Commands { get; } = Array.Empty<SupportedCommand>().AsReadOnly();

            public UcpRegistrationScenario GetScenario() => _ucpRegistrationScenario;

            /// <summary>
            /// Creating a new account and connecting an existing one both end in the same
            /// completion path; the account string is not used.
            /// </summary>
            public void OnUcpAccountCreated(string account)
                => _owner.OnScenarioCompleted();

            public void OnUcpConnected()
                => _owner.OnScenarioCompleted();

            public void OnRegistrationUcpError(UcpResultCode error)
                => OnFailure(error);

            public void OnLoginUcpError(UcpResultCode error)
                => OnFailure(error);

            /// <summary>
            /// Registration and login errors share one trace message and one statistics tag;
            /// neither error stops or resets the flow.
            /// </summary>
            private void OnFailure(UcpResultCode error)
            {
                // The code is printed as eight hex digits, for example 255 becomes 0x000000FF.
                _owner.Tracer.TraceWarning($"Could not register. Error: 0x{error:X8}");
                SendStatistics("RegistrationFailure");
            }

            /// <summary>
            /// The event name is the nested type's full name, which contains a '+' before
            /// UcpConnectionChatCustomization, followed by a dot and the tag; the pages argument is
            /// passed as null.
            /// </summary>
            private void SendStatistics(string tag) => _uiStatistics.SendPageNavigationEvent(pages: null!, $"{GetType().FullName}.{tag}");
        }

        protected override StartAccountAuthorizationMessageItem CreateStartAuthorizationMessageItem(
            EmailViewModel emailViewModel)
        {
            // With a feature set, the start message carries that feature and this object as its
            // IStartAuthorizationHandler; otherwise the base message is used.
            if (_context.Feature.HasValue)
            {
                return MakeMessage<StartAccountAuthorizationFeatureReleatedMessageItem>()
                    .With(emailViewModel).With<IStartAuthorizationHandler>(this)
                    .With(_context.Feature.Value);
            }
            else
            {
                return base.CreateStartAuthorizationMessageItem(emailViewModel);
            }
        }

        protected override void PushMessage(MessageItem message)
        {
            // Once the scenario is completed, pushes from the base flow are dropped; the
            // completion messages call base.PushMessage directly, so they are not filtered here.
            if (!_isScenarioCompleted)
            {
                base.PushMessage(message);
            }
            else
            {
                Tracer.TraceWarning("Skip push message - scenario completed");
            }
        }

        private void OnScenarioCompleted()
        {
            // Whichever comes first releases this source: an owner id that is already present, an
            // AccountChanged event, or the delay. TrySetResult makes any later signal a no-op.
            var accountCheckCompletionTask = new TaskCompletionSource();
            var getOwnerIdDelay = _timesProvider.GetTimeSpan(TimeId.Delay3sec);

            // The handler is subscribed before OwnerId is checked, so an account change that
            // arrives between the check and the wait is still caught.
            UcpService.AccountChanged += OnAccountChanged;
            if (string.IsNullOrEmpty(UcpService.OwnerId))
            {
                Tracer.TraceInformation($"Trying to wait {getOwnerIdDelay} before getting OwnerId");

                // The delay completes the source even if no owner id ever arrives, so the success
                // message can then carry an empty or null OwnerId.
                Task.Delay(getOwnerIdDelay).ContinueWith(_ =>
                {
                    Tracer.TraceDebug($"{getOwnerIdDelay} delay to get OwnerId is run out");
                    accountCheckCompletionTask.TrySetResult();
                });
            }
            else
            {
                accountCheckCompletionTask.TrySetResult();
            }

            // The handler is removed first so later account changes do nothing. The flag is set
            // before pushing, so pushes routed through PushMessage after this point are skipped.
            // OwnerId is read at this moment.
            accountCheckCompletionTask.Task.ContinueWith(_ =>
            {
                UcpService.AccountChanged -= OnAccountChanged;

                _isScenarioCompleted = true;

                base.PushMessage(MakeMessage<UcpConnectionSuccessMessageItem>().With(UcpService.OwnerId));

                // The call-to-action variant follows the same feature check as
                // CreateStartAuthorizationMessageItem, so feature-based starts get feature-based
                // follow-ups.
                if (_context.Feature.HasValue)
                {
                    base.PushMessage(MakeMessage<UcpConnectionCallToActionFeatureBasedMessageItem>().With(_context));
                }
                else
                {
                    base.PushMessage(MakeMessage<UcpConnectionCallToActionMessageItem>().With(_context));
                }
            });

            // A local function that captures the completion source; any account change counts as
            // arrival, and the value is only traced.
            void OnAccountChanged(object sender, DataEventArgs<string> eventArgs)
            {
                Tracer.TraceDebug($"Account {eventArgs.Value} ownerdId has recieved from service inside {getOwnerIdDelay} delay");
                accountCheckCompletionTask.TrySetResult();
            }
        }

        protected override void StopUcpConnectionCore()
        {
            // Leaving before completion is reported as back navigation, and a connection that is
            // already registered is unregistered so no half-finished link remains; the base stop
            // runs in every case.
            if (!_isScenarioCompleted)
            {
                _statisticsSink.ChatBackNavigation();
                if (UcpService.UcpConnectionStatus.IsRegistered())
                {
                    Tracer.TraceInformation("Scenario was not completed. Unregistering UCP connection.");
                    UcpService.Unregister();
                }
            }

            base.StopUcpConnectionCore();
        }
    }
}
