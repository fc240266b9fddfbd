/*
 * Runs the UCP account connection chat on top of ProductUcpConnectionSubLogicCore. It adds a
 * feature-specific check-account message, a completion flag that gates outgoing messages, and a
 * nested customization object whose lifecycle callbacks drive the scenario. When an account is
 * created or connected, OnScenarioCompleted waits until an owner id is known or a configured delay
 * runs out. It then sets the flag and pushes a success message and a call-to-action message
 * straight through the base. After that, further pushes are dropped, and stopping before
 * completion records back-navigation and unregisters a registered connection.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Chat.Common.Services;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Kis.UI.Ucp.Chat.Customization;
using NorveVia.Kis.UI.Ucp.Chat.Messages;
using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.CheckAccountExistenceFlow;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.Ucp.Services;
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
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Ucp.Chat.Logic
{
    /// <summary>
    /// Provides the UCP account connection chat scenario.
    /// </summary>
    internal sealed class ProductUcpConnectionChatSubLogic : ProductUcpConnectionSubLogicCore
    {
        /// <summary>
        /// Set only inside the continuation in OnScenarioCompleted. Once true, PushMessage drops
        /// every later message and StopUcpConnectionCore skips back-navigation statistics and
        /// unregistering.
        /// </summary>
        private bool _isScenarioCompleted;
        [NotNull]
        private readonly UcpConnectionChatParameters _context;
        /// <summary>
        /// Supplies the GetUcpOwnerIdDelayInterval span that bounds how long OnScenarioCompleted
        /// waits for an owner id.
        /// </summary>
        [NotNull]
        private readonly ITimesProvider _timesProvider;

        public ProductUcpConnectionChatSubLogic(
            [NotNull] ProductType productType,
            [NotNull] UcpConnectionChatParameters context,
            [NotNull] ITimesProvider timesProvider,
            [NotNull] UcpService ucpService,
            [NotNull] IUcpServicesFactory serviceFactory,
            [NotNull] UcpStatisticsSink ucpStatisticsSink,
            [NotNull] IMessageBuilder messageBuilder,
            [NotNull] UIStatisticsHandler uiStatistics,
            [NotNull] AgreementsManager agreementsManager,
            [NotNull] RegionSelectorService regionSelectorService,
            [NotNull] Func<ComponentTracer, CheckRegionSelectionService> checkRegionSelectionFactory,
            [NotNull] Func<string, EmailViewModel> emailViewModelFactory,
            [NotNull] UcpSingleSignOnService ucpSingleSignOnService,
            [NotNull] ISsoOptionsProvider ssoOptionsProvider,
            [NotNull] IUcpResultCode<UcpResultCode> resultCodeConverter,
            [NotNull] ValidatorsFactory validatorsFactory,
            [NotNull] UcpClientFacade ucpClientFacade,
            [NotNull] IAutotestEnvironment autotestEnvironment
        ) : base(productType, ucpService, serviceFactory, ucpStatisticsSink, messageBuilder, uiStatistics, agreementsManager,
                regionSelectorService, checkRegionSelectionFactory, emailViewModelFactory, ucpSingleSignOnService, ssoOptionsProvider,
                resultCodeConverter, validatorsFactory, ucpClientFacade, autotestEnvironment)
        {
            _context = Guard.EnsureArgumentIsNotNull(context, null, nameof(context));
            _timesProvider = Guard.EnsureArgumentIsNotNull(timesProvider, null, nameof(timesProvider));
            _isScenarioCompleted = false;

            // Assigned after both fields are set. The customization reads context and traces
            // through this instance while it is being constructed.
            ChatCustomization = new UcpConnectionChatCustomization(context, this, uiStatistics);
        }

        protected override CheckAccountMessageItem GetCheckAccountMessage(EmailViewModel emailViewModel)
        {
            // A non-null Feature selects the feature-related check-account message. It carries the
            // email model, a StartAuthorizationHandler bound to this logic and the feature value;
            // otherwise the base message is used.
            if (_context.Feature != null)
            {
                return MakeMessage<CheckAccountFeatureRelatedMessageItem>().With(emailViewModel).
                    With<IStartAuthorizationHandler>(new StartAuthorizationHandler(this)).
                    With(_context.Feature.Value);
            }

            return base.GetCheckAccountMessage(emailViewModel);
        }

        protected override void PushMessage(MessageItem message)
        {
            // Gate for all messages routed through this override. The completion messages call
            // base.PushMessage directly, so they are not blocked by the flag they set.
            if (!_isScenarioCompleted)
            {
                base.PushMessage(message);
            }
            else
            {
                Tracer.TraceWarning("Skip push message - scenario completed");
            }
        }

        /// <summary>
        /// Обработчик завершения сценария подключения к UCP.
        /// </summary>
        private void OnScenarioCompleted()
        {
            // Completed by whichever comes first: an AccountChanged event, the delay timer, or an
            // owner id already present. TrySetResult makes every later attempt a no-op.
            var accountCheckCompletionTask = new TaskCompletionSource();
            var getOwnerIdDelay = _timesProvider.GetTimeSpan(TimeId.GetUcpOwnerIdDelayInterval);

            void AccountChangedHandler(object sender, DataEventArgs<string> eventArgs)
            {
                Tracer.TraceDebug(
                    $"Account {eventArgs.Value} ownerdId has recieved from service inside {getOwnerIdDelay} delay");
                accountCheckCompletionTask.TrySetResult();
            }

            // Subscribed before OwnerId is checked, so an account change that arrives during the
            // check still completes the wait.
            UcpService.AccountChanged += AccountChangedHandler;

            // With an empty owner id, the handler and the timer race. For a 5-second delay and an
            // event at 2 seconds, the wait ends at 2 seconds. The timer still fires at 5 seconds,
            // but its TrySetResult returns false.
            if (string.IsNullOrEmpty(UcpService.OwnerId))
            {
                Tracer.TraceInformation($"Trying to wait {getOwnerIdDelay} before getting OwnerId");
                Task.Delay(getOwnerIdDelay).ContinueWith(_ =>
                {
                    Tracer.TraceDebug($"{getOwnerIdDelay} delay to get OwnerId is run out");
                    accountCheckCompletionTask.TrySetResult();
                });
            }
            else
            {
                // The owner id is already known, so the wait ends at once. The continuation below
                // still runs and removes the handler.
                accountCheckCompletionTask.TrySetResult();
            }

            // Runs once the wait ends, possibly on a thread-pool thread.
            accountCheckCompletionTask.Task.ContinueWith(_ =>
            {
                // Unsubscribes so later account changes no longer touch this completed wait.
                UcpService.AccountChanged -= AccountChangedHandler;
                // Set before pushing, so that any message pushed through the override from now on
                // is skipped.
                _isScenarioCompleted = true;

                // Reads OwnerId at this moment. If the delay ran out without an event, the value
                // may still be empty.
                base.PushMessage(
                    MakeMessage<UcpConnectionSuccessMessageItem>()
                        .With(UcpService.OwnerId));

                // The call-to-action variant follows the same Feature test used for the
                // check-account message.
                if (_context.Feature != null)
                {
                    base.PushMessage(
                        MakeMessage<UcpConnectionCallToActionFeatureBasedMessageItem>()
                            .With(_context));
                }
                else
                {
                    base.PushMessage(
                        MakeMessage<UcpConnectionCallToActionMessageItem>()
                            .With(_context));
                }
            });
        }

        /// <inheritdoc />
        protected override void StopUcpConnectionCore()
        {
            // Only a scenario left before completion counts as backing out of the chat.
            if (!_isScenarioCompleted)
            {
                _statisticsSink.ChatBackNavigation();

                // Unregisters only when the status reports a registered connection, so an
                // incomplete attempt leaves no registration behind.
                if (UcpConnectionStatusMethods.IsRegistered(UcpService.UcpConnectionStatus))
                {
                    Tracer.TraceInformation("Scenario was not completed. Unregistering UCP connection.");
                    UcpService.Unregister();
                }
            }

            // Base cleanup runs whether or not the scenario completed.
            base.StopUcpConnectionCore();
        }

        /// <summary>
        /// Реализация хэндлеров коллбэков обработчиков событий жизненного цикла чата UCP.
        /// </summary>
        private sealed class UcpConnectionChatCustomization : IUcpChatCustomization
        {
            /// <summary>
            /// Back-reference used for tracing and for forwarding completion and error callbacks to
            /// the sub-logic.
            /// </summary>
            private readonly ProductUcpConnectionChatSubLogic _owner;
            private readonly UIStatisticsHandler _uiStatistics;
            private readonly UcpRegistrationScenario _ucpRegistrationScenario;
            /// <summary>
            /// Falls back to Purchased when the parameters carry no agreement type.
            /// </summary>
            private readonly BrinenoAgreementType _brinenoAgreementType;

            /// <summary>
            /// Инициализирует экземпляр класса <see cref="UcpConnectionChatCustomization"/>.
            /// </summary>
            internal UcpConnectionChatCustomization(UcpConnectionChatParameters context,
                ProductUcpConnectionChatSubLogic owner, UIStatisticsHandler uiStatistics)
            {
                // Context is only checked and read here, not stored.
                Guard.ArgumentIsNotNull(context, null, nameof(context));

                _owner = Guard.EnsureArgumentIsNotNull(owner, null, nameof(owner));
                _uiStatistics = Guard.EnsureArgumentIsNotNull(uiStatistics, null, nameof(uiStatistics));

                _ucpRegistrationScenario = context.UcpRegistrationScenario;

                _owner.Tracer.TraceInformation($"Scenario: {_ucpRegistrationScenario}");
                _brinenoAgreementType = context.AgreementType ?? BrinenoAgreementType.Purchased;
            }

            /// <inheritdoc />
            public UcpAuthFormType AuthFormType { get; set; } = UcpAuthFormType.Modern;

            /// <inheritdoc />
            public BrinenoAgreementType BrinenoAgreementType => _brinenoAgreementType;

            /// <inheritdoc />
            public IReadOnlyList<SupportedCommand> Commands { get; } = new List<SupportedCommand>().AsReadOnly();

            /// <inheritdoc />
            public UcpRegistrationScenario GetScenario()
            {
                // Returns the scenario captured from the parameters at construction.
                return _ucpRegistrationScenario;
            }

            /// <inheritdoc />
            public void OnUcpAccountCreated(string account)
            {
                // Account creation and connection both end the scenario the same way. Each call
                // starts its own wait and pushes its own completion messages.
                _owner.OnScenarioCompleted();
            }

            /// <inheritdoc />
            public void OnUcpConnected()
            {
                _owner.OnScenarioCompleted();
            }

            /// <inheritdoc />
            public void OnRegistrationUcpError(UcpResultCode error)
            {
                // Tracing and statistics run before the error is forwarded to the sub-logic's
                // registration error handling.
                OnFailure(error);
                _owner.OnRegistrationUcpError(error);
            }

            /// <inheritdoc />
            public void OnLoginUcpError(UcpResultCode error)
            {
                // Login errors share the same trace and statistics tag as registration errors
                // before being forwarded.
                OnFailure(error);
                _owner.OnLoginUcpError(error);
            }

            /// <summary>
            /// Always false for this scenario.
            /// </summary>
            public bool IsNeedShowAccountMissed => false;

            private void OnFailure(UcpResultCode error)
            {
                // The error code is written in hexadecimal, for example 0x1F for 31.
                _owner.Tracer.TraceWarning($"Could not register. Error: 0x{error:X}");
                SendStatistics("RegistrationFailure");
            }

            private void SendStatistics(string tag)
            {
                // The page name is the nested type's full name plus the tag, e.g.
                // "NorveVia.Kis.UI.Ucp.Chat.Logic.ProductUcpConnectionChatSubLogic+UcpConnectionChatCustomization.RegistrationFailure",
                // since nested type names use "+".
                _uiStatistics.SendPageNavigationEvent(null, GetType().FullName + "." + tag);
            }
        }
    }
}
