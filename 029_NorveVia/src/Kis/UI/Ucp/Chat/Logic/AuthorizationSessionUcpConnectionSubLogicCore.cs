/*
 * Runs the chat side of a UCP account authorization session: it pushes a start form prefilled with
 * an email, then turns callbacks from the authorization session service into chat messages
 * (captcha, second factor choice, secret code entry, code renewal, account creation, errors). The
 * constructor creates that service with this object as its handler, so user actions go out through
 * the service and results come back through the explicit interface members. State shared across
 * the flow is _ucpScenarioType and the context's EmailViewModel, which the start form, the
 * other-email action and StartAuthorization all read or write. Failed secret code checks go
 * through OnAuthFactorCheckError, which either re-prompts for the code or offers renewal through a
 * nested callback that loops back into the same method.
 */
#nullable enable
namespace NorveVia.Kis.UI.Ucp.Chat.Logic;

using System;
using System.Collections.Generic;
using System.Security;

using NorveVia.Kis.UI.Chat.Common.Services;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink;
using NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Kis.UI.UcpRegistration.ViewModelConverters;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;
using NorveVia.UI.Core.Shared.Ucp.Services.SecretCodeChallenge;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Email;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.Kis.UI.Ucp.Messages;
using NorveVia.Kis.UI.Ucp.Messages.Factories;
using NorveVia.Kis.UI.Ucp.Services;

/// <summary>
/// Отвечает за логику общения с УЦП в рамках сессии авторизации аккаунта
/// </summary>
internal abstract class AuthorizationSessionUcpConnectionSubLogicCore
    : ProductUcpConnectionSubLogicCoreBase
    , IUcpAccountAuthorizationSessionHandler
    , IUcpSessionBaseCallback
    , IStartAuthorizationHandler
{
    /// <summary>
    /// Session service built in the constructor with this object as handler; login, reset, factor
    /// change, locale update and account creation all go through it.
    /// </summary>
    private readonly AccountAuthorizationSessionService _authorizationSession;
    /// <summary>
    /// Context obtained once from the factory; MakeMessage attaches it to every message and it
    /// keeps the email view model between restarts of the start form.
    /// </summary>
    private readonly AccountAuthorizationSessionUcpConnectionContext _accountAuthorizationSessionContext;
    private readonly ValidatorsFactory _validatorsFactory;
    private readonly IAutotestEnvironment _autotestEnvironment;

    protected AuthorizationSessionUcpConnectionSubLogicCore(
        ProductType productType,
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
        : base(
            productType,
            ucpService,
            ucpStatisticsSink,
            messageBuilder,
            uiStatistics,
            agreementsManager,
            regionSelectorService,
            checkRegionSelectionFactory,
            ucpSingleSignOnService,
            ssoOptionsProvider,
            ucpClientFacade)
    {
        Guard.ArgumentIsNotNull(serviceFactory, nameof(serviceFactory));

        Guard.ArgumentIsNotNull(ucpStatisticsSink, nameof(ucpStatisticsSink));

        Guard.ArgumentIsNotNull(messageBuilder, nameof(messageBuilder));

        Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));

        Guard.ArgumentIsNotNull(ucpSingleSignOnService, nameof(ucpSingleSignOnService));

        Guard.ArgumentIsNotNull(ssoOptionsProvider, nameof(ssoOptionsProvider));

        Guard.ArgumentIsNotNull(checkRegionSelectionFactory, nameof(checkRegionSelectionFactory));

        Guard.ArgumentIsNotNull(resultCodeConverter, nameof(resultCodeConverter));

        _validatorsFactory = Guard.EnsureArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory));
        _autotestEnvironment = Guard.EnsureArgumentIsNotNull(autotestEnvironment, nameof(autotestEnvironment));

        // Passing this makes the object the handler the service reports to, which is what the
        // explicit IUcpAccountAuthorizationSessionHandler and IUcpSessionBaseCallback members
        // receive.
        _authorizationSession = serviceFactory.CreateAccountAuthorizationSessionService(this);
        _accountAuthorizationSessionContext = Guard.EnsureArgumentIsNotNull(accountAuthorizationSessionContextFactory, nameof(accountAuthorizationSessionContextFactory)).Invoke();
    }

    protected override void StartUcpConnectionCore()
    {
        Tracer.TraceMethodInfo("Start UCP connection logic");

        // Starting the connection only traces and pushes the start form; the session itself is
        // started later by StartAuthorization or StartAuthorizationWithSSO.
        PushStartUcpConnectionChatMessage();
    }

    /// <summary>
    /// Обработка выхода из модуля
    /// </summary>
    protected override void StopUcpConnectionCore()
    {
        Tracer.TraceInformation("Leave UCP connection logic");

        // Statistics are finished before base teardown runs.
        _statisticsSink.Finish();

        base.StopUcpConnectionCore();
    }

    protected override void PushStartUcpConnectionChatMessage()
    {
        // Resetting to NotConnected lets OnUcpConnected, in autotest mode, treat the next
        // connection as a completed login.
        _ucpScenarioType = UcpScenarioType.NotConnected;

        // The email comes from the context if its view model is valid; otherwise the facade login
        // is used only if it passes the Clr email validator, and it is then written into the
        // context. If neither holds, the context view model is used unchanged. Example: context
        // invalid, facade returns a login that validates as Ok, so the context Email becomes that
        // login and the form is prefilled with it.
        var emailViewModel = (_accountAuthorizationSessionContext.EmailViewModel.IsValid)
            ? _accountAuthorizationSessionContext.EmailViewModel
            : _ucpClientFacade.TryGetLogin()
                .If(mail => _validatorsFactory
                    .Email(EmailValidatorType.Clr)
                    .Validate(mail) == EmailValidationError.Ok)
                .Lift(mail =>
                {
                    _accountAuthorizationSessionContext.EmailViewModel.Email = mail;

                    return _accountAuthorizationSessionContext.EmailViewModel;
                })
                .UnwrapOrCreate(() => _accountAuthorizationSessionContext.EmailViewModel);

        Tracer.TraceMethodInfo($@"Login: {emailViewModel.Email.ToSensitiveTracesRepresentation()}");

        // An agreement message, if needed, is pushed before the start form so it appears above it.
        PushBrinenoAgreementLiteMessageIfNeeded(BrinenoAgreementLiteMessageItem.BrinenoAgreementLiteReason.Login);

        // Form-shown statistics are counted only when the current message is not already a start
        // form, so pushing the form again over itself is not counted twice.
        if (CurrentMessage is not StartAccountAuthorizationMessageItem)
        {
            _statisticsSink.CheckExistingFormShown();
        }

        PushMessage(CreateStartAuthorizationMessageItem(emailViewModel));
    }

    /// <summary>
    /// Virtual so derived logic can build a different start message; the result carries the email
    /// and this object as the handler that receives StartAuthorization calls.
    /// </summary>
    protected virtual StartAccountAuthorizationMessageItem CreateStartAuthorizationMessageItem(EmailViewModel emailViewModel)
    {
        return MakeMessage<StartAccountAuthorizationMessageItem>()
            .With(emailViewModel)
            .With<IStartAuthorizationHandler>(this);
    }

    protected override void OnUseOtherEmail(MessageItem requestingMessage)
    {
        // The session is reset and the stored address emptied before the start form is pushed
        // again for a different email.
        _authorizationSession.Reset();

        _accountAuthorizationSessionContext.EmailViewModel.Email = string.Empty;
        PushStartUcpConnectionChatMessage();
    }

    protected override void OnPushSelectSecondFactor(IList<AuthFactorType> availableAuthFactors)
    {
       // The user's choice of factor is passed straight to the session's ChangeAuthFactor.
       PushSelectSecondFactorMessage(availableAuthFactors, _authorizationSession.ChangeAuthFactor);
    }

    protected override void OnUcpConnected()
    {
        Tracer.TraceDebug($"UCP connected event received for {_ucpScenarioType} UCP scenario");

        // Only in autotest mode and only from NotConnected is the scenario promoted to LogIn; in
        // every other case a connected event just traces.
        if (_ucpScenarioType == UcpScenarioType.NotConnected && _autotestEnvironment.IsAutotestEnvironmentActive) //для автотестов
        {
            _ucpScenarioType = UcpScenarioType.LogIn;

            Tracer.TraceDebug("UCP connected - handle it like login completed for autotest mode");
        }
    }

    /// <summary>
    /// Every message built here gets the shared authorization context.
    /// </summary>
    protected override Builder<TMessageItem> MakeMessage<TMessageItem>()
    {
        return base.MakeMessage<TMessageItem>()
            .With(_accountAuthorizationSessionContext);
    }

    /// <summary>
    /// Session creation needs no reaction here.
    /// </summary>
    void IUcpSessionBaseCallback.OnSessionCreated()
    {
    }

    void IUcpSessionBaseCallback.OnSessionError(UcpResultCode resultCode)
    {
        // Session errors go to the base class error handling, like credential errors below.
        OnSessionError(resultCode);
    }

    void IUcpAccountAuthorizationSessionHandler.OnCaptchaRequired(ICaptchaChallengeController captchaChallengeController, UcpResultCode resultCode)
    {
        // The captcha controller and result code are handed to a captcha message specific to
        // authorization sessions.
        PushCaptchaChallengeMessage<AccountAuthorizationSessionCaptchaMessageItem>(captchaChallengeController, resultCode);
    }

    /// <summary>
    /// Account selection needs no reaction here.
    /// </summary>
    void IUcpAccountAuthorizationSessionHandler.OnAccountSelected(AuthorizationSessionState sessionState, Func<ISecretCodeChallengeController> secretCodeChallengeControllerProvider)
    {
    }

    void IUcpAccountAuthorizationSessionHandler.OnAuthFactorCheck(ISecretCodeChallengeController secretCodeChallengeController, AuthorizationSessionState sessionState)
    {
        // When registration pre-auth mode is present and its factors include email, the code entry
        // is forced to email only; otherwise the converted session state is shown as is.
        sessionState.RegistrationPreAuthMode
            .If(registrationPreAuth
                => registrationPreAuth.AvailableAuthFactors.Contains(AuthFactorType.Email.ConvertFromAuthFactorType()))
            .Do(registrationPreAuth =>
            {
                Tracer.TraceInformation("Registration PreAuth mode is active");

                var authFactorParams = sessionState.Convert();

                // The converted state must already report email as the active factor in this mode.
                Guard.Assert(authFactorParams.ActiveAuthFactor == AuthFactorType.Email, $@"{nameof(authFactorParams)}.{nameof(authFactorParams.ActiveAuthFactor)} == {nameof(AuthFactorType)}.{nameof(AuthFactorType.Email)}");

                // The available factor list holds only Email, so the entry message offers no other
                // factor; the secret code parameters come from the converted state.
                PushEnterSecretCodeMessage(
                        secretCodeChallengeController,
                        new AuthFactorParamsWithOptionalSecretCode(
                            AuthFactorType.Email,
                            new List<AuthFactorType>
                            {
                                AuthFactorType.Email
                            },
                            authFactorParams.SecretCodeParams),
                        UcpResultCode.UCP_SUCCESS);
            })
            .Otherwise(() =>
            {
                PushEnterSecretCodeMessage(
                    secretCodeChallengeController,
                    sessionState.Convert(),
                    UcpResultCode.UCP_SUCCESS);
            });
    }

    void IUcpAccountAuthorizationSessionHandler.OnAuthFactorCheckError(ISecretCodeChallengeController secretCodeChallengeController, AuthorizationSessionState sessionState)
    {
        // Session state is converted to factor parameters so the private handler can also be
        // called from the renewal callback.
        OnAuthFactorCheckError(
            secretCodeChallengeController,
            sessionState.Convert());
    }

    void IUcpAccountAuthorizationSessionHandler.OnCreateAccount()
    {
        // Marks the scenario as account creation before the registration form is shown.
        _ucpScenarioType = UcpScenarioType.CreateAccount;

        var createDialogMessageItem = MakeMessage<AlternateUcpRegistrationFormMessageItem>()
            .With<Action<UcpAccountRegistrationData, MessageItem?>>(
                (accountRegistrationData, requestingMessage) =>
                {
                    Tracer.TraceInformation($@"DoActionWithBrinenoAgreementRequest: IsCreateSessionDenied - {_ucpClientFacade.IsCreateSessionDenied}");

                    // Submitting the form goes through the agreement request, then a region
                    // request; when a region is chosen the locale is set to the locale, a hyphen
                    // and the country code, for example "en" and "US" give "en-US". With no region
                    // the locale is left as is, but the account is still created with the login,
                    // an empty SecureString and no captcha answer.
                    DoActionWithBrinenoAgreementRequest(
                        _ucpClientFacade.IsCreateSessionDenied,
                        () => RequestRegion(
                            selectedRegion =>
                            {
                                if (selectedRegion is { } nonNullSelectedRegion)
                                {
                                    _authorizationSession.UpdateLocale($"{nonNullSelectedRegion.LocaleInfo.Locale}-{nonNullSelectedRegion.Region.CountryCode}");
                                }

                                _authorizationSession.CreateAccount(accountRegistrationData.Login, new SecureString(), Option.None<CaptchaAnswer>());
                            }),
                        null,
                        requestingMessage,
                        false);
                })
            .With(UcpRegionViewModel.NoRegionSelectedModel)
            .Build();

        PushMessage(createDialogMessageItem);
    }

    void IUcpAccountAuthorizationSessionHandler.OnCredentialsError(UcpResultCode errorCode)
    {
        OnSessionError(errorCode);
    }

    void IStartAuthorizationHandler.StartAuthorization(EmailViewModel email)
    {
        // The entered email is stored in the context before login so later restarts of the start
        // form see it; waiting starts before SetLogin sends it with no captcha answer.
        _accountAuthorizationSessionContext.EmailViewModel = email;

        StartWaiting();

        _authorizationSession.SetLogin(email.Email, Option.None<CaptchaAnswer>());
    }

    void IStartAuthorizationHandler.StartAuthorizationWithSSO(IdentityProviderId identityProviderId)
    {
        PerformSingleSignOn(identityProviderId);
    }

    /// <summary>
    /// Обработка события, когда получен отказ в сбросе кодгого слова
    /// </summary>
    /// <param name="secretCodeChallengeController"></param>
    /// <param name="authFactorParams"></param>
    private void OnAuthFactorCheckError(ISecretCodeChallengeController secretCodeChallengeController, AuthFactorParamsWithOptionalSecretCode authFactorParams)
    {
        // Maps the failed check to a result code. With no secret code parameters the result is an
        // invalid code. Otherwise zero remaining attempts gives the limit-reached code, checked
        // before expiry, so an expired code with zero attempts still reports the limit; an expired
        // code gives UCP_EXPIRED; anything else is an invalid code.
        var processError = authFactorParams.SecretCodeParams.LiftToNullable(secretCodeParams =>
                {
                    if (secretCodeParams.RemainedIncorrectInputCount == 0)
                    {
                        return UcpResultCode.UCP_RESTORING_CODE_REQUEST_LIMIT_REACHED;
                    }
                    if (secretCodeParams.IsExpired)
                    {
                        return UcpResultCode.UCP_EXPIRED;
                    }
                    return UcpResultCode.UCP_INVALID_RESTORING_CODE;
                })
                .GetValueOrDefault(UcpResultCode.UCP_INVALID_RESTORING_CODE);

        // Renewal is offered only for limit or expiry errors and only when the active factor is
        // neither Totp nor RecoveryCode. Example: Email factor with 0 attempts left shows a
        // renewal message with the limit code; Totp with 0 attempts left re-prompts with
        // UCP_INVALID_RESTORING_CODE.
        if (processError != UcpResultCode.UCP_INVALID_RESTORING_CODE
            && authFactorParams.ActiveAuthFactor.NotIn(AuthFactorType.Totp, AuthFactorType.RecoveryCode))
        {
            PushMessage(MakeMessage<SecretCodeRenewRequiredMessageItem>()
                .With(processError)
                .With(authFactorParams)
                .With(secretCodeChallengeController)
                .With<ISecretCodeRenewalCompleteCallback>(new RenewedSecretCodeCallback(this, secretCodeChallengeController, authFactorParams)));
        }
        else
        {
            PushEnterSecretCodeMessage(secretCodeChallengeController, authFactorParams, UcpResultCode.UCP_INVALID_RESTORING_CODE);
        }
    }

    /// <summary>
    /// Carries the controller and the parameters of the failed check so the renewal outcome can be
    /// handled in the context of that check.
    /// </summary>
    private sealed class RenewedSecretCodeCallback : ISecretCodeRenewalCompleteCallback
    {
        private readonly AuthorizationSessionUcpConnectionSubLogicCore _ucpConnectionSubLogic;
        private readonly ISecretCodeChallengeController _secretCodeChallengeController;
        private readonly AuthFactorParamsWithOptionalSecretCode _originalAuthFactorParams;

        public RenewedSecretCodeCallback(AuthorizationSessionUcpConnectionSubLogicCore ucpConnectionSubLogic, ISecretCodeChallengeController secretCodeChallengeController, AuthFactorParamsWithOptionalSecretCode originalAuthFactorParams)
        {
            _ucpConnectionSubLogic = ucpConnectionSubLogic;
            _secretCodeChallengeController = secretCodeChallengeController;
            _originalAuthFactorParams = originalAuthFactorParams;
        }

        public void OnSecredCodeRenewalError(UcpResultCode error, uint secondsTillRenew)
        {
            // Rebuilds the parameters with the same factors and code fields, except that the fifth
            // argument becomes ServerTime plus secondsTillRenew, with ServerTime kept as the
            // sixth. Example: ServerTime 12:00:00 and 60 seconds give 12:01:00. The rebuilt
            // parameters then go through the same error handling again.
            var updatedParams = new AuthFactorParamsWithOptionalSecretCode(
                _originalAuthFactorParams.ActiveAuthFactor,
                _originalAuthFactorParams.AvailableAuthFactors,
                _originalAuthFactorParams.SecretCodeParams
                    .Lift(secretCode => new SecretCodeParams(
                        secretCode.DeliveryTarget,
                        secretCode.RemainedIncorrectInputCount,
                        secretCode.SecretCodeLength,
                        secretCode.SecretCodeExpirationTime,
                        secretCode.ServerTime.Add(TimeSpan.FromSeconds(secondsTillRenew)), secretCode.ServerTime)));

            _ucpConnectionSubLogic.OnAuthFactorCheckError(_secretCodeChallengeController, updatedParams);
        }

        public void OnSecretCodeRenewed(AuthFactorParamsWithOptionalSecretCode authFactorParamsWithOptinalSecretCode)
        {
            // A renewed code re-prompts for entry with the new parameters and a success result.
            _ucpConnectionSubLogic.PushEnterSecretCodeMessage(_secretCodeChallengeController, authFactorParamsWithOptinalSecretCode, UcpResultCode.UCP_SUCCESS);
        }
    }
}
