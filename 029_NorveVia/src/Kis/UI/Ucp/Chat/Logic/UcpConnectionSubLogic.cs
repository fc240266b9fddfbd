/*
 * Binds a chat session to the UCP connection service and gates chat actions behind a Brineno
 * agreement prompt. Start stores the chat, subscribes to connection status changes, replays the
 * current status if already connected, and then hands over to the subclass through
 * StartUcpConnectionCore; Stop runs the subclass teardown, unsubscribes and drops the chat. Every
 * change to Connected sends a page navigation statistics event and then calls the OnUcpConnected
 * hook. Agreement checks share one per-instance list of types accepted in this session, and every
 * prompt or follow-up goes through PushMessage, so the OnMessagePushing hook sees each message.
 */
namespace NorveVia.Kis.UI.Ucp.Chat.Logic
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using System.Linq;

    using NorveVia.Kis.UI.Chat.Common;
    using NorveVia.Kis.UI.Chat.Common.Services;
    using NorveVia.Kis.UI.Chat.ViewModel.Messages;
    using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;
    using NorveVia.Kis.UI.Ucp.Services;
    using NorveVia.Platform.NativeInterop.Enums.Ucp;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Core.Shared.Ucp.Settings;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services.Statistics;
    using BrinenoAgreementType = NorveVia.Platform.NativeInterop.Eka.Bl.BrinenoAgreementType;
    using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;
    using Option = NorveVia.UI.Framework.Eka.Optional.Option;

    abstract class UcpConnectionSubLogic : ISubLogic, IHelp
    {
        /// <summary>
        /// Seeded with Unknown, so a checked request for Unknown never prompts. Entries are only
        /// added, never removed, and the list lives as long as this instance, not just one
        /// Start/Stop cycle.
        /// </summary>
        readonly List<BrinenoAgreementType> _acceptedAgreementsInCurrentSession = new List<BrinenoAgreementType>
        {
            BrinenoAgreementType.Unknown,
        };

        /// <summary>
        /// Null before Start and after Stop; CurrentMessage and PushMessage use null-conditional
        /// access, so they do nothing with the chat while it is null.
        /// </summary>
        protected IChat _chat;
        readonly UIStatisticsHandler _uiStatistics;
        readonly AgreementsManager _agreementsManager;

        public UcpConnectionSubLogic(UcpService ucpService, UIStatisticsHandler uiStatistics, AgreementsManager agreementsManager)
        {
            Guard.ArgumentIsNotNull(ucpService, nameof(ucpService));
            Guard.ArgumentIsNotNull(uiStatistics, nameof(uiStatistics));
            Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));

            Tracer = ComponentTracer.Get("Chat", this);
            UcpService = ucpService;
            _uiStatistics = uiStatistics;
            _agreementsManager = agreementsManager;
        }

        /// <summary>
        /// The handler is subscribed before the status is read, and if the service is already
        /// connected a synthetic event is raised at once. OnConnected and OnUcpConnected therefore
        /// run before StartUcpConnectionCore whenever the connection came up before Start.
        /// </summary>
        public void Start(IChat chat)
        {
            Guard.ArgumentIsNotNull(chat, nameof(chat));

            Tracer.TraceInformation(nameof(Start));
            _chat = chat;
            _chat.IsBusy = true;

            UcpService.ConnectionStatusChanged += OnConnectionStateChanged;

            if (UcpService.UcpConnectionStatus.IsConnected())
            {
                OnConnectionStateChanged(UcpService, new DataEventArgs<UcpConnectionStatus>(UcpService.UcpConnectionStatus));
            }

            StartUcpConnectionCore();
        }

        /// <summary>
        /// The subclass teardown runs first, while the handler is still subscribed and _chat is
        /// still set, so it can still push messages.
        /// </summary>
        public void Stop()
        {
            Tracer.TraceInformation(nameof(Stop));
            StopUcpConnectionCore();

            UcpService.ConnectionStatusChanged -= OnConnectionStateChanged;

            _chat = null;
        }

        string IHelp.HelpTopicId => "BrinenoRegistration";

        abstract protected void StartUcpConnectionCore();

        virtual protected void StopUcpConnectionCore()
        {
        }

        protected ComponentTracer Tracer { get; }

        protected UcpService UcpService { get; }

        /// <summary>
        /// With an explicit argument, as in OnConnectionStateChanged, a Connected status traces as
        /// "WebUcpConnectionChatSubLogic.OnConnectionStateChanged(Connected)" for the web subclass.
        /// </summary>
        protected void TraceCall([CallerMemberName] string message = "") => Tracer.TraceInformation($"{GetType().Name}.{message}");

        abstract protected Builder<TMessageItem> MakeMessage<TMessageItem>() where TMessageItem : MessageItem;

        protected MessageItem CurrentMessage => _chat?.CurrentSystemMessage;

        /// <summary>
        /// The hook runs even when no chat is attached; in that case the message is then dropped.
        /// </summary>
        virtual protected void PushMessage(MessageItem message)
        {
            Guard.ArgumentIsNotNull(message, nameof(message));

            Tracer.TraceMethodInfo($"{message.GetType()}");
            OnMessagePushing(message);
            _chat?.PushMessage(message);
        }

        virtual protected void OnMessagePushing(MessageItem message)
        {
        }

        /// <summary>
        /// The cases run as follows. If shouldCheckAgreement is false or the type is already in the
        /// session list, nothing is shown and isWaitingForAccept is false. If the type is
        /// MyDaldarioLite or MyDaldarioWithNoUpdates, it is persisted as MyDaldarioLite without a
        /// prompt and the flag is false. Any other type shows a prompt and sets the flag to true.
        /// onAccept is only invoked through that prompt, so when the flag is false the caller must
        /// go on by itself.
        /// </summary>
        protected void DoWithBrinenoAgreementRequest(
            bool shouldCheckAgreement,
            BrinenoAgreementType brinenoAgreementType,
            Action onAccept,
            Action onReject,
            out bool isWaitingForAccept,
            bool bringToTop = false,
            MessageItem requestingMessage = null)
        {
            Guard.ArgumentIsNotNull(onAccept, nameof(onAccept));

            Tracer.TraceInformation(
                $"{nameof(DoWithBrinenoAgreementRequest)}: "
                + $"BrinenoAgreementType - {brinenoAgreementType}, "
                + $"ShouldCheckAgreement - {shouldCheckAgreement}");

            if (shouldCheckAgreement && !_acceptedAgreementsInCurrentSession.Contains(brinenoAgreementType))
            {
                // Lite and WithNoUpdates are accepted without asking. They are recorded as
                // MyDaldarioLite, not MyDaldario, and also marked for this session.
                if (brinenoAgreementType == BrinenoAgreementType.MyDaldarioLite || brinenoAgreementType == BrinenoAgreementType.MyDaldarioWithNoUpdates)
                {
                    Tracer.TraceInformation("User already accepted MyDaldarioLite agreement");
                    AcceptAgreement(AgreementType.MyDaldarioLite);
                    isWaitingForAccept = false;
                }
                else
                {
                    Tracer.TraceInformation("Need to accept MyDaldario agreement");
                    isWaitingForAccept = true;
                    // If the user accepts, MyDaldario is persisted and recorded for the session
                    // before the caller's onAccept runs. A rejection only reaches onReject after
                    // the second, necessary-accept prompt is also rejected.
                    RequestBrinenoAgreement(
                        requestingMessage,
                        brinenoAgreementType,
                        onAccept:
                        () =>
                        {
                            AcceptAgreement(AgreementType.MyDaldario);
                            Tracer.TraceInformation("User accepted MyDaldario agreement");
                            onAccept();
                        },
                        onReject:
                        () =>
                        {
                            Tracer.TraceInformation("User rejected MyDaldario agreement");
                            onReject?.Invoke();
                        },
                        bringToTop);
                }
            }
            else
            {
                Tracer.TraceInformation("No need to check MyDaldario agreement");
                isWaitingForAccept = false;
            }

            // Captures brinenoAgreementType from the enclosing call. The agreement is persisted
            // synchronously and only then marked for the session.
            void AcceptAgreement(AgreementType agreementType)
            {
                _agreementsManager.AcceptAgreementSync(agreementType);
                SetAgreementAcceptedForCurrentSession(brinenoAgreementType);
            }
        }

        /// <summary>
        /// Rejecting this first prompt does not end the flow. It pushes a
        /// NecessaryAcceptAgreementMessageItem whose accept path is the same onAgreementAccepted,
        /// and only rejecting that message calls onReject. So accepting on either prompt re-pushes
        /// requestingMessage and then calls onAccept.
        /// </summary>
        void RequestBrinenoAgreement(
            MessageItem requestingMessage,
            BrinenoAgreementType brinenoAgreementType,
            Action onAccept,
            Action onReject,
            bool bringToTop)
        {
            Guard.ArgumentIsNotNull(onAccept, nameof(onAccept));

            var message = MakeMessage<BrinenoAgreementMessageItem>()
                .With(brinenoAgreementType)
                .With("customAgreementPath", null)
                .With("tierId", 0U)
                .With("targetFeatureSet", default(NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet))
                .With(Option.FromReference(this as NorveVia.Kis.UI.Chat.Services.IConfirmChatInterrupt))
                .With(Option.None<UI.HybridLicenseActivation.Chat.ViewModel.IWizardViewModel>())
                .Build();
            message.BringChatWindowToTop = bringToTop;
            Action onAgreementAccepted = () =>
            {
                // Re-pushing the message that triggered the request puts it back in the chat after
                // the agreement messages, before the caller continues.
                if (requestingMessage != null)
                {
                    PushMessage(requestingMessage);
                }
                onAccept();
            };
            message.OnAccept = onAgreementAccepted;
            message.OnReject = () =>
            {
                var necessaryMessage = MakeNecessaryAcceptAgreementMessage(
                    brinenoAgreementType,
                    onAccept: onAgreementAccepted,
                    onReject: () =>
                    {
                        if (onReject != null)
                        {
                            onReject();
                        }
                    });
                PushMessage(necessaryMessage);
            };

            PushMessage(message);
        }

        void SetAgreementAcceptedForCurrentSession(BrinenoAgreementType brinenoAgreementType)
        {
            Tracer.TraceInformation($"Agreement {brinenoAgreementType} was accepted for current session");
            _acceptedAgreementsInCurrentSession.Add(brinenoAgreementType);
        }

        NecessaryAcceptAgreementMessageItem MakeNecessaryAcceptAgreementMessage(BrinenoAgreementType brinenoAgreementType, Action onAccept, Action onReject)
        {
            var message = MakeMessage<NecessaryAcceptAgreementMessageItem>()
                .With(brinenoAgreementType)
                .Build();
            message.OnAccept = onAccept;
            message.OnReject = onReject;
            return message;
        }

        /// <summary>
        /// Any status other than Connected is only traced.
        /// </summary>
        void OnConnectionStateChanged(object sender, DataEventArgs<UcpConnectionStatus> e)
        {
            TraceCall($"{nameof(OnConnectionStateChanged)}({e.Value})");
            if (e.Value == UcpConnectionStatus.Connected)
            {
                OnConnected();
            }
        }

        void OnConnected()
        {
            // The owner id is traced only through its sensitive-traces representation.
            TraceCall($"{nameof(OnConnected)}(). Login: {UcpService.OwnerId.ToSensitiveTracesRepresentation()}");

            // The page name uses the runtime type. For the web sub-logic it is
            // "NorveVia.Kis.UI.Ucp.Chat.Logic.WebUcpConnectionChatSubLogic.Registered".
            _uiStatistics.SendPageNavigationEvent(null, $"{GetType().FullName}.Registered");
            OnUcpConnected();
        }

        /// <summary>
        /// Called after the statistics event on each change to Connected, including the replay in
        /// Start.
        /// </summary>
        virtual protected void OnUcpConnected()
        {
        }
    }
}
