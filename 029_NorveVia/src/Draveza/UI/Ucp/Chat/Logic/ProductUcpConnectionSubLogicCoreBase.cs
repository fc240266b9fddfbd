/*
 * Runs the chat side of connecting a product to a UCP account. It builds chat messages for login,
 * registration, second factor, captcha, region selection and agreement steps, and it reacts to
 * single sign-on callbacks. Every message starts in MakeMessage, which adds the scenario, the
 * statistics sink, the commands and this object as command controller; OnMessagePushing then
 * stamps customization data before the base push. Derived classes must set ChatCustomization
 * before any message is built, because both paths read it. _ucpScenarioType and
 * _isSingleSignOnRegionAlreadySelected carry single sign-on state from PerformSingleSignOn,
 * through profile creation, to OnRegistered.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NorveVia.Kis.UI.Chat.Common.Services;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
using NorveVia.Kis.UI.Ucp.Chat.Customization;
using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services.Statistics;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;

namespace NorveVia.Kis.UI.Ucp.Chat.Logic
{
    internal abstract class ProductUcpConnectionSubLogicCoreBase : UcpConnectionSubLogic, IUcpCommandControllerBase, IUcpSingleSignOnCallback<UcpResultCode>
    {
        /// <summary>
        /// PushCaptchaChallengeMessage compares the result code with this value; a match skips the
        /// captcha error message and the CaptchaError statistic.
        /// </summary>
        private const UcpResultCode IntentionalSecondFactorResultCode = unchecked((UcpResultCode)0xA2CE0038);

        /// <summary>
        /// Set to Login by PerformSingleSignOn and to Registration when a profile must be created.
        /// It is read only when the one-time connected statistic is sent, so that statistic reports
        /// whichever value was set last.
        /// </summary>
        protected UcpScenarioType _ucpScenarioType;
        protected readonly UcpStatisticsSink _statisticsSink;
        protected readonly UcpClientFacade _ucpClientFacade;
        private readonly RegionSelectorService _regionSelectorService;
        private readonly CheckRegionSelectionService _checkRegionSelectionService;
        private readonly IMessageBuilder _messageBuilder;
        private readonly UcpSingleSignOnService _ucpSingleSignOnService;
        /// <summary>
        /// Set when the user picks a region during single sign-on profile creation, and cleared by
        /// PerformSingleSignOn. OnRegistered reads it to decide whether to skip the region
        /// existence check.
        /// </summary>
        private bool _isSingleSignOnRegionAlreadySelected = false;
        /// <summary>
        /// Holds 0 or 1 as an int so Interlocked.CompareExchange can flip it atomically. Nothing
        /// resets it, so the connected statistic goes out at most once per instance.
        /// </summary>
        private int _isRegistrationProductConnectedStatisticSent;

        /// <summary>
        /// Only the last three guarded parameters use plain checks; the rest are checked and
        /// assigned in one step. ucpService, uiStatistics and agreementsManager go unchecked to the
        /// base constructor.
        /// </summary>
        protected ProductUcpConnectionSubLogicCoreBase(
            ProductType productType,
            UcpService ucpService,
            UcpStatisticsSink ucpStatisticsSink,
            IMessageBuilder messageBuilder,
            UIStatisticsHandler uiStatistics,
            AgreementsManager agreementsManager,
            RegionSelectorService regionSelectorService,
            Func<ComponentTracer, CheckRegionSelectionService> checkRegionSelectionFactory,
            UcpSingleSignOnService ucpSingleSignOnService,
            ISsoOptionsProvider ssoOptionsProvider,
            UcpClientFacade ucpClientFacade)
            : base(ucpService, uiStatistics, agreementsManager)
        {
            Guard.ArgumentIsNotNull(ucpSingleSignOnService);
            Guard.ArgumentIsNotNull(ssoOptionsProvider);
            Guard.ArgumentIsNotNull(checkRegionSelectionFactory);

            ProductType = productType;

            // Provider loading is requested during construction, before the guarded fields below
            // are assigned.
            ssoOptionsProvider.RequestSsoProviders();

            _messageBuilder = Guard.EnsureArgumentIsNotNull(messageBuilder);
            _statisticsSink = Guard.EnsureArgumentIsNotNull(ucpStatisticsSink);
            _regionSelectorService = Guard.EnsureArgumentIsNotNull(regionSelectorService);
            // The factory receives a tracer for the "Chat" component, so region checks are traced
            // under that name.
            _checkRegionSelectionService = checkRegionSelectionFactory.Invoke(ComponentTracer.Get("Chat", nameof(CheckRegionSelectionService)));
            _ucpSingleSignOnService = ucpSingleSignOnService;
            _ucpClientFacade = Guard.EnsureArgumentIsNotNull(ucpClientFacade);

            // Started last, after every field it could depend on has been assigned.
            _statisticsSink.Start();
        }

        ProductType ProductType { get; }

        /// <summary>
        /// The explicit interface members are reachable from message view models, because
        /// MakeMessage hands this object to each message as IUcpCommandControllerBase. They only
        /// forward to the protected hooks.
        /// </summary>
        void IUcpCommandControllerBase.UseOtherEmail(MessageItem requestingMessage)
        {
            OnUseOtherEmail(requestingMessage);
        }

        void IUcpCommandControllerBase.SelectSecondFactor(IList<AuthFactorType> availableAuthFactors)
        {
            OnPushSelectSecondFactor(availableAuthFactors);
        }

        void IUcpCommandControllerBase.RequestRegion(Action<UcpRegionViewModel> onSubmit)
        {
            RequestRegion(onSubmit);
        }

        /// <summary>
        /// Stopping the connection also cancels any single sign-on in progress.
        /// </summary>
        protected override void StopUcpConnectionCore()
        {
            _ucpSingleSignOnService.CancelSingleSignOn();
        }

        /// <summary>
        /// Throws on a null or empty list. The message keeps onChangedAuthFactor and calls it when
        /// the user picks a factor.
        /// </summary>
        protected void PushSelectSecondFactorMessage(IList<AuthFactorType> availableAuthFactors, Action<AuthFactorType> onChangedAuthFactor)
        {
            Guard.ArgumentCollectionIsNotNullOrEmpty(availableAuthFactors);

            var messageItem = MakeMessage<SelectSecondFactorMessageItem>()
                .With(onChangedAuthFactor)
                .With(availableAuthFactors)
                .Build();

            PushMessage(messageItem);
        }

        /// <summary>
        /// When ProductType.IsZennonix() is true, onSubmit runs at once with null and no region UI
        /// appears, so every callback must accept a null region. Otherwise the chat turns busy and
        /// a region message is pushed once the service has loaded the regions. On a load failure
        /// the failure message gets a retry that calls this method again with the same onSubmit, so
        /// each retry click starts a fresh request.
        /// </summary>
        protected void RequestRegion(Action<UcpRegionViewModel> onSubmit)
        {
            Guard.ArgumentIsNotNull(onSubmit);

            if (ProductType.IsZennonix())
            {
                onSubmit(null);
                return;
            }

            StartWaiting();
            _regionSelectorService.RequestRegion(() =>
            {
                var message = MakeMessage<SelectRegionMessageItem>()
                    .With<RegionSelectorService>(_regionSelectorService)
                    .With<Action<UcpRegionViewModel>>(onSubmit)
                    .Build();
                PushMessage(message);
            },
                errorCode => PushOnRegionLoadFailureMessage(errorCode, () => RequestRegion(onSubmit)));
        }

        /// <summary>
        /// Wraps the base agreement request with the agreement type from the customization. A
        /// rejection first runs the caller's optional handler and then restarts the whole scenario
        /// by pushing the start message.
        /// </summary>
        protected void DoActionWithBrinenoAgreementRequest(bool shouldCheckAgreement,
            Action onAgreementAccepted,
            Action onAgreementRejected = null,
            MessageItem requestingMessage = null,
            bool bringToTop = false)
        {
            DoWithBrinenoAgreementRequest(
                shouldCheckAgreement,
                ChatCustomization.BrinenoAgreementType,
                onAgreementAccepted,
                () =>
                {
                    onAgreementRejected?.Invoke();
                    Tracer.TraceInformation("Restart scenario");
                    PushStartUcpConnectionChatMessage();
                },
                out var waitingRequired,
                bringToTop,
                requestingMessage);

            // When the base reports that no waiting is needed, acceptance happens here at once.
            // Otherwise it is left to the agreement request flow.
            if (!waitingRequired)
            {
                onAgreementAccepted();
            }
        }

        protected void StartWaiting()
        {
            // Does nothing while no chat is attached.
            if (_chat != null)
            {
                _chat.IsBusy = true;
            }
        }

        protected abstract void PushStartUcpConnectionChatMessage();

        protected abstract void OnUseOtherEmail(MessageItem requestingMessage);

        protected abstract void OnPushSelectSecondFactor(IList<AuthFactorType> availableAuthFactors);

        protected abstract void PushOnRegionLoadFailureMessage(UcpResultCode errorCode, Action onRetry);

        protected abstract void OnSessionError(UcpResultCode errorCode);

        /// <summary>
        /// The controller's own accept and reject methods become the callbacks. bringToTop raises
        /// the chat window because this request comes from an external sign-in flow.
        /// </summary>
        void IUcpSingleSignOnCallback<UcpResultCode>.OnBrinenoAgreementRequested(ISingleSignOnBrinenoAgreementController brinenoAgreementController)
        {
            Guard.ArgumentIsNotNull(brinenoAgreementController);

            TraceCall(nameof(IUcpSingleSignOnCallback<UcpResultCode>.OnBrinenoAgreementRequested) + "()");

            DoActionWithBrinenoAgreementRequest(
                _ucpClientFacade.ShouldAcceptAgreement,
                brinenoAgreementController.OnAgreementAccepted,
                brinenoAgreementController.OnAgreementRejected,
                bringToTop: true);
        }

        void IUcpSingleSignOnCallback<UcpResultCode>.OnUisTokenReceived()
        {
            // After the token arrives the chat shows itself as busy and comes to the top while the
            // login finishes.
            TraceCall(nameof(IUcpSingleSignOnCallback<UcpResultCode>.OnUisTokenReceived) + "()");

            StartWaiting();

            _chat.BringToTopViaSwitchTopmost();
        }

        void IUcpSingleSignOnCallback<UcpResultCode>.OnError(IdentityProviderId identityProviderId, UcpResultCode errorCode)
        {
            TraceCall(nameof(IUcpSingleSignOnCallback<UcpResultCode>.OnError) + $"(identityProviderId: {identityProviderId}, errorCode: {errorCode})");

            var messageItem = MakeMessage<SingleSignOnErrorMessageItem>()
                .With(errorCode)
                .With(identityProviderId)
                .Build();

            // Errors from single sign-on raise the chat window so the user sees the failure.
            messageItem.BringChatWindowToTop = true;

            PushMessage(messageItem);
        }

        /// <summary>
        /// Creates a profile when single sign-on finds no account. If the customization asks for
        /// the account-missed prompt, the user first chooses between creating a profile and
        /// retrying. Retrying cancels profile creation and restarts the scenario.
        /// </summary>
        void IUcpSingleSignOnCallback<UcpResultCode>.OnProfileCreateRequested(IdentityProviderId identityProviderId, ISingleSignOnProfileCreateController profileCreateController)
        {
            Guard.ArgumentIsNotNull(profileCreateController);

            TraceCall(nameof(IUcpSingleSignOnCallback<UcpResultCode>.OnProfileCreateRequested) + $"(identityProviderId: {identityProviderId})");

            // The scenario switches to Registration before the region request, so a later
            // connected statistic counts as registration. A null region, as with a Zennonix
            // product, becomes Option.None in the message.
            void RequestRegionForAccountCreation(IdentityProviderId providerId, ISingleSignOnProfileCreateController createController)
            {
                _ucpScenarioType = UcpScenarioType.Registration;

                RequestRegion(region =>
                {
                    // Set before the message is pushed, so OnRegistered can complete without
                    // running the region check again.
                    _isSingleSignOnRegionAlreadySelected = true;

                    var messageItem = MakeMessage<SingleSignOnProfileCreateMessageItem>()
                        .With(providerId)
                        .With(region != null ? Option.Some(region) : Option.None<UcpRegionViewModel>())
                        .With(createController)
                        .Build();

                    PushMessage(messageItem);
                });
            }

            if (ChatCustomization.IsNeedShowAccountMissed)
            {
                PushAccountMissedMessage(
                    null,
                    createProfile: () => RequestRegionForAccountCreation(identityProviderId, profileCreateController),
                    retryConnect: () =>
                    {
                        profileCreateController.CancelProfileCreation();

                        PushStartUcpConnectionChatMessage();
                    });
            }
            else
            {
                RequestRegionForAccountCreation(identityProviderId, profileCreateController);
            }
        }

        void IUcpSingleSignOnCallback<UcpResultCode>.OnRegistered()
        {
            TraceCall(nameof(IUcpSingleSignOnCallback<UcpResultCode>.OnRegistered) + $"()");

            // When a region was already chosen, completion goes straight to
            // CompleteLoginSsoScenario. Otherwise the region existence check runs first, sending
            // the connected statistic and asking for a region if needed.
            if (_isSingleSignOnRegionAlreadySelected)
            {
                CompleteLoginSsoScenario();
            }
            else
            {
                CompleteLoginThroughRegionExistenceCheck(CompleteLoginSsoScenario);
            }
        }

        /// <summary>
        /// Pushes the error with its retry action and then records two statistics. The scenario is
        /// fixed to Login whatever _ucpScenarioType holds.
        /// </summary>
        protected void PushLoginErrorMessage(UcpResultCode errorCode, Action retryAction)
        {
            var messageItem = MakeMessage<LoginErrorMessageItem>()
                .With(errorCode)
                .With(retryAction)
                .Build();

            PushMessage(messageItem);
            _statisticsSink.LoginResult(LoginResult.ConnectionError, errorCode);
            _statisticsSink.BrinenoConnectionError(UcpScenarioType.Login, errorCode, ChatCustomization.AuthFormType);
        }

        /// <summary>
        /// Same as the login variant, but records RegistrationError and tags the connection error
        /// with the Registration scenario.
        /// </summary>
        protected void PushRegistrationErrorMessage(UcpResultCode errorCode, Action retryAction)
        {
            var messageItem = MakeMessage<RegistrationErrorMessageItem>()
                .With(errorCode)
                .With(retryAction)
                .Build();

            PushMessage(messageItem);
            _statisticsSink.RegistrationError(errorCode);
            _statisticsSink.BrinenoConnectionError(UcpScenarioType.Registration, errorCode, ChatCustomization.AuthFormType);
        }

        /// <summary>
        /// The two type checks are independent, so a message matching both types gets the scenario
        /// and also the agreement type and commands. The base push runs only after this stamping.
        /// </summary>
        protected override void OnMessagePushing(MessageItem messageItem)
        {
            Guard.ArgumentIsNotNull(messageItem);

            if (messageItem is UcpBaseMessageItem ucpBaseMessageItem)
            {
                ucpBaseMessageItem.Scenario = ChatCustomization.GetScenario();
                Tracer.TraceInformation($"Forward from WizardCustomization to {messageItem.GetType().Name}: Scenario - {ucpBaseMessageItem.Scenario}");
            }

            if (messageItem is UcpFormBaseMessageItem registrationFormBaseMessageItem)
            {
                registrationFormBaseMessageItem.BrinenoAgreementType = ChatCustomization.BrinenoAgreementType;
                registrationFormBaseMessageItem.Commands = ChatCustomization.Commands;
                Tracer.TraceInformation($"Forward from WizardCustomization to " +
                    $"{messageItem.GetType().Name}: BrinenoAgreementType - {registrationFormBaseMessageItem.BrinenoAgreementType}");
            }

            base.OnMessagePushing(messageItem);
        }

        /// <summary>
        /// Every message builder starts with the current scenario, the statistics sink, the command
        /// list and this controller, and callers add only the values specific to their message.
        /// ChatCustomization is read here, so it must be set first.
        /// </summary>
        protected override Builder<TMessageItem> MakeMessage<TMessageItem>() =>
            _messageBuilder.BuildMessage<TMessageItem>()
                .With(ChatCustomization.GetScenario())
                .With<UcpStatisticsSink>(_statisticsSink)
                .With<IReadOnlyList<SupportedCommand>>(ChatCustomization.Commands)
                .With<IUcpCommandControllerBase>(this);

        /// <summary>
        /// Never assigned in this class; derived classes must set it.
        /// </summary>
        protected IUcpChatCustomization ChatCustomization { get; set; }

        /// <summary>
        /// For a Zennonix product the check is skipped and completion runs at once. Otherwise an
        /// undefined region leads to a region request whose chosen value is ignored, because
        /// completion needs only the selection step. Each success path sends the one-time connected
        /// statistic and then calls onComplete.
        /// </summary>
        protected void CompleteLoginThroughRegionExistenceCheck(Action onComplete)
        {
            Guard.ArgumentIsNotNull(onComplete);

            TraceCall(nameof(CompleteLoginThroughRegionExistenceCheck) + $"()");

            if (ProductType.IsZennonix())
            {
                SendSuccessfulConnectionCompleteStatistics();
                onComplete();
                return;
            }

            // If the check fails, an error message offers a retry that runs the same check once
            // more. A failure on that retry goes to OnSessionError instead of a second retry
            // prompt.
            _checkRegionSelectionService.StartRegionCheck(
                    isRegionDefined =>
                    {
                        if (!isRegionDefined)
                        {
                            RequestRegion(_ =>
                            {
                                SendSuccessfulConnectionCompleteStatistics();
                                onComplete();
                            });
                        }
                        else
                        {
                            SendSuccessfulConnectionCompleteStatistics();
                            onComplete();
                        }
                    },
                    errorCode => PushOnStartRegionCheckErrorMessage(
                        (UcpResultCode)errorCode, () => _checkRegionSelectionService.StartRegionCheck(isRegionDefined =>
                        {
                            if (!isRegionDefined)
                            {
                                RequestRegion(_ =>
                                {
                                    SendSuccessfulConnectionCompleteStatistics();
                                    onComplete();
                                });
                            }
                            else
                            {
                                SendSuccessfulConnectionCompleteStatistics();
                                onComplete();
                            }
                        }, sessionErrorCode => OnSessionError((UcpResultCode)sessionErrorCode))));
        }

        private void SendSuccessfulConnectionCompleteStatistics()
        {
            // Only the first caller swaps 0 to 1 and sends. The scenario is copied to a local, so
            // the trace and the sink report the same value.
            if (Interlocked.CompareExchange(ref _isRegistrationProductConnectedStatisticSent, 1, 0) == 0)
            {
                var ucpScenarioType = _ucpScenarioType;
                Tracer.TraceInformation($"Sending product connected statistic for {ucpScenarioType} scenario");
                _statisticsSink.ProductConnectedToBrineno(ucpScenarioType, ChatCustomization.AuthFormType);
            }
        }

        /// <summary>
        /// Hook that the region existence check uses to show its error. The retry action runs the
        /// check again.
        /// </summary>
        [Obsolete("Use PushOnRegionLoadFailureMessage")]
        protected abstract void PushOnStartRegionCheckErrorMessage(UcpResultCode errorCode, Action retryAction);
        /// <summary>
        /// Unless the code equals IntentionalSecondFactorResultCode, a captcha error statistic is
        /// recorded and an error message is pushed before the challenge, so it shows above the new
        /// captcha. The challenge message itself is always pushed.
        /// </summary>
        protected void PushCaptchaChallengeMessage<TCaptchaMessageItem>(
            ICaptchaChallengeController captchaChallengeController,
            UcpResultCode resultCode)
            where TCaptchaMessageItem : CaptchaChallengeMessageItem
        {
            if (resultCode != IntentionalSecondFactorResultCode)
            {
                _statisticsSink.CaptchaError(resultCode);
                PushMessage(MakeMessage<ErrorCaptchaMessageItem>()
                    .With(resultCode));
            }

            PushMessage(MakeMessage<TCaptchaMessageItem>()
                .With(captchaChallengeController));
        }

        protected void PushEnterSecretCodeMessage(
            ISecretCodeChallengeController secretCodeChallengeController,
            AuthFactorParamsWithOptionalSecretCode authFactorParams,
            UcpResultCode error)
        {
            // Any code other than Success adds an error message ahead of the new entry form.
            if (error != UcpResultCode.Success)
            {
                PushMessage(MakeMessage<ErrorSecretCodeMessageItem>()
                    .With(error));
            }

            var messageItem = MakeMessage<EnterSecretCodeMessageItem>()
                .With(secretCodeChallengeController)
                .With(authFactorParams)
                .Build();

            PushMessage(messageItem);
            // Recorded on every push, including repeats after a wrong code.
            _statisticsSink.ShowSecondFactor();
        }

        protected void PushBrinenoAgreementLiteMessageIfNeeded(
            BrinenoAgreementLiteMessageItem.BrinenoAgreementLiteReason reason = BrinenoAgreementLiteMessageItem.BrinenoAgreementLiteReason.Login)
        {
            // Pushes nothing for agreement types other than Login and Registration. When no reason
            // is given, the reason defaults to Login.
            if (ChatCustomization.BrinenoAgreementType.In(BrinenoAgreementType.Login, BrinenoAgreementType.Registration))
            {
                PushMessage(MakeMessage<BrinenoAgreementLiteMessageItem>()
                    .With(reason)
                    .With(ChatCustomization.BrinenoAgreementType));
            }
        }


        private void PushSingleSignOnMessage(IdentityProviderId identityProviderId)
        {
            // The message's cancel callback stops the single sign-on and restarts the connection
            // scenario.
            var messageItem = MakeMessage<SingleSignOnMessageItem>()
                .With(identityProviderId)
                .With(() =>
                {
                    _ucpSingleSignOnService.CancelSingleSignOn();
                    PushStartUcpConnectionChatMessage();
                })
                .Build();

            PushMessage(messageItem);
        }

        private void CompleteLoginSsoScenario()
        {
            Tracer.TraceInformation("Complete SSO scenario");
            // Completion is delegated entirely to the customization.
            ChatCustomization.OnUcpConnected();
        }

        /// <summary>
        /// The message goes out first. The scenario and region flag are then reset before the
        /// service starts, so callbacks from this run never see state from an earlier one. This
        /// object is passed as the callback target.
        /// </summary>
        protected void PerformSingleSignOn(IdentityProviderId identityProviderId)
        {
            PushSingleSignOnMessage(identityProviderId);
            _ucpScenarioType = UcpScenarioType.Login;
            _isSingleSignOnRegionAlreadySelected = false;
            _ucpSingleSignOnService.PerformSingleSignOn(identityProviderId, this);
        }

        protected void PushAccountMissedMessage(EmailViewModel email, Action createProfile, Action retryConnect)
        {
            // A null email traces as an empty string, and a real address is traced only through
            // its sensitive representation.
            Tracer.TraceMethodInfo($"email: {email?.Email.ToSensitiveTracesRepresentation() ?? string.Empty}");
            // The two callbacks are registered under the names "createProfile" and "retryAction",
            // which the message looks them up by.
            var messageItem = MakeMessage<AccountMissedMessageItem>()
                .With(email?.Email ?? string.Empty)
                .With(nameof(createProfile), createProfile)
                .With("retryAction", retryConnect);
            PushMessage(messageItem);
            _statisticsSink.LoginResult(LoginResult.ConnectionError, UcpResultCode.UPC_ERROR_SESSION_WAIT_TIMEOUT);
        }

        private void CancelSingleSignOnAndRestartUcpConnection()
        {
            _ucpSingleSignOnService.CancelSingleSignOn();
            PushStartUcpConnectionChatMessage();
        }
    }
}
