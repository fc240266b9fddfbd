/*
 * Runs a chat-based account connection flow. When the auth form type is Modern, it first checks
 * whether the email has an account. Otherwise it shows legacy login or registration forms. It
 * pushes chat messages that carry this object as their command controller, and it handles
 * callbacks from the login, registration and account-existence sessions it gets from the services
 * factory. User input arrives through the IUcpCommandController methods and the nested handler
 * classes; session callbacks then push the next message (captcha, secret code, error or form) or
 * finish the chat. _ucpScenarioType is set as each form is pushed and decides where errors and
 * retries go. _currentSessionError drops repeated errors, and _isChatOnFinalizationStage lets only
 * one completion through.
 */
using System;

using System.Collections.Generic;
using System.Threading;

using NorveVia.Kis.UI.Chat.Common.Services;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;
using NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;
using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.CheckAccountExistenceFlow;
using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.Legacy;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.Loggers;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Email;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;
using AuthFactorParams = NorveVia.UI.Core.Shared.Ucp.AuthFactorParams;
using SecretCodeParams = NorveVia.UI.Core.Shared.Ucp.SecretCodeParams;
using UcpLoginData = NorveVia.UI.Core.Shared.Ucp.UcpLoginData;
using UcpAccountRegistrationData = NorveVia.UI.Core.Shared.Ucp.UcpAccountRegistrationData;

namespace NorveVia.Kis.UI.Ucp.Chat.Logic
{
	/// <summary>
	/// The constructor passes this same instance to the services factory as the callback target of
	/// the login and registration sessions and both contexts, and later of each account-existence
	/// checker. Every session callback therefore lands here and shares the instance state.
	/// </summary>
	internal abstract class ProductUcpConnectionSubLogicCore : ProductUcpConnectionSubLogicCoreBase,
		IUcpCommandController,
		IUcpLoginSessionCallback,
		IUcpRegistrationSessionCallback,
		IUcpAccountExistenceCheckerSessionCallback
	{
		#region Inner classes

		/// <summary>
		/// Attached to each check-account message by GetCheckAccountMessage. It sends an entered
		/// email into the agreement-gated existence check and a chosen identity provider into
		/// single sign-on.
		/// </summary>
		protected sealed class StartAuthorizationHandler : IStartAuthorizationHandler
		{
			public StartAuthorizationHandler(ProductUcpConnectionSubLogicCore connectionLogic)
			{
				_connectionLogic = Guard.EnsureArgumentIsNotNull(connectionLogic);
			}

			#region IStartAuthorizationHandler

			public void StartAuthorization(EmailViewModel email)
			{
				_connectionLogic.Tracer.TraceInformation("Check account existence");
				// Goes through the EmailViewModel overload, so the agreement request runs before
				// the existence check starts.
				_connectionLogic.CheckAccountExistence(email);
			}

			public void StartAuthorizationWithSSO(IdentityProviderId identityProviderId)
			{
				_connectionLogic.PerformSingleSignOn(identityProviderId);
			}
			#endregion

			#region fields
			private readonly ProductUcpConnectionSubLogicCore _connectionLogic;
			#endregion fields
		}

		/// <summary>
		/// A new instance is created for each enter-secret-code message. Every call forwards to a
		/// private method that asserts the Login scenario, so this controller is only usable while
		/// a login is active.
		/// </summary>
		private sealed class SecretCodeChallengeController: ISecretCodeChallengeController
		{
			public SecretCodeChallengeController(ProductUcpConnectionSubLogicCore ucpConnectionLogic)
			{
				_ucpConnectionLogic = ucpConnectionLogic;
			}

			#region ISecretCodeChallengeController

			public void SendSecretCode(System.Security.SecureString secretCode)
			{
				// The SecureString is turned into a plain string here. SendSecreteCode then starts
				// waiting before handing it to the login session.
				_ucpConnectionLogic.SendSecreteCode(secretCode.ToSimpleString());
			}

			public void RenewSecretCode(ISecretCodeRenewalCompleteCallback callback)
			{
				_ucpConnectionLogic.RenewSecretCode(callback);
			}

			public void ChangeAuthFactor(AuthFactorType authFactor)
			{
				_ucpConnectionLogic.ChangeAuthFactor(authFactor);
			}

			#endregion

		#region fields

		private readonly ProductUcpConnectionSubLogicCore _ucpConnectionLogic;

		#endregion
		}
		#endregion Inner classes

		#region construction & destruction

		/// <summary>
		/// The base receives most dependencies. This constructor checks the extra ones for null and
		/// builds the activation context, registration context, login session and registration
		/// session up front, so those four exist for the whole lifetime of the instance.
		/// </summary>
		protected ProductUcpConnectionSubLogicCore(
			ProductType productType,
			UcpService ucpService,
			IUcpServicesFactory serviceFactory,
			UcpStatisticsSink ucpStatisticsSink,
			IMessageBuilder messageBuilder,
			UIStatisticsHandler uiStatistics,
			AgreementsManager agreementsManager,
			RegionSelectorService regionSelectorService,
			Func<ComponentTracer, CheckRegionSelectionService> checkRegionSelectionFactory,
			Func<string, EmailViewModel> emailViewModelFactory,
			UcpSingleSignOnService ucpSingleSignOnService,
			ISsoOptionsProvider ssoOptionsProvider,
			IUcpResultCode<UcpResultCode> resultCodeConverter,
			ValidatorsFactory validatorsFactory,
			UcpClientFacade ucpClientFacade,
			IAutotestEnvironment autotestEnvironment)
			: base(productType, ucpService, ucpStatisticsSink, messageBuilder, uiStatistics, agreementsManager, regionSelectorService, checkRegionSelectionFactory, ucpSingleSignOnService, ssoOptionsProvider, ucpClientFacade)
		{
			Guard.ArgumentIsNotNull(serviceFactory, nameof(serviceFactory));
			Guard.ArgumentIsNotNull(ucpStatisticsSink, nameof(ucpStatisticsSink));
			Guard.ArgumentIsNotNull(messageBuilder, nameof(messageBuilder));
			Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
			Guard.ArgumentIsNotNull(ucpSingleSignOnService, nameof(ucpSingleSignOnService));
			Guard.ArgumentIsNotNull(resultCodeConverter, nameof(resultCodeConverter));
			_validatorsFactory = Guard.EnsureArgumentIsNotNull(validatorsFactory);
			_autotestEnvironment = Guard.EnsureArgumentIsNotNull(autotestEnvironment);
			_emailViewModelFactory = Guard.EnsureArgumentIsNotNull(emailViewModelFactory);

			_serviceFactory = serviceFactory;
			_messageBuilder = messageBuilder;
			// Each factory call receives this, which makes the instance the callback target of the
			// created object.
			_activationContext = _serviceFactory.CreateActivationContext(this);
			_registrationContext = _serviceFactory.CreateRegistrationContext(this);
			_loginSession = _serviceFactory.CreateLoginService(this);
			_registrationSession = _serviceFactory.CreateRegistrationService(this);
			_agreementsManager = agreementsManager;
			_ucpSingleSignOnService = ucpSingleSignOnService;
			_resultCodeConverter = resultCodeConverter;

			// The statistics sink starts with construction and is finished only in
			// StopUcpConnectionCore.
			_statisticsSink.Start();
		}
		#endregion construction & destruction

		#region ProductUcpConnectionSubLogicCoreBase

		/// <summary>
		/// Pre-fills the login session from the login stored in the client facade, then shows the
		/// first form.
		/// </summary>
		protected override void StartUcpConnectionCore()
		{
			Tracer.TraceInformation("Enter UCP connection logic");

			NorveVia.UI.Framework.Eka.Optional.Option<string> currentLogin = _activationContext.UcpClientFacade.TryGetLogin();
			// The stored login is only used if it is present and passes email validation.
			// Otherwise the form starts without a pre-filled login.
			if (currentLogin.HasValue && _validatorsFactory.Email().Validate(currentLogin.Value) == EmailValidationError.Ok)
			{
				_loginSession.SetLogin(currentLogin.Value);
			}

			// The login is logged through ToSensitiveTracesRepresentation and is empty when no
			// login was stored.
			Tracer.TraceInformation($"Start BRINENO registration chat. Login: {currentLogin.GetStringOrEmpty().ToSensitiveTracesRepresentation()}");
			PushStartUcpConnectionChatMessage();
		}

		/// <summary>
		/// Tears the flow down: finishes statistics, resets the login and registration sessions,
		/// and discards the account-existence checker.
		/// </summary>
		protected override void StopUcpConnectionCore()
		{
			Tracer.TraceInformation("Leave UCP connection logic");

			_statisticsSink.Finish();
			_loginSession?.Reset();
			_registrationSession?.Reset();
			_accountExistenceCheckerSession.Do(session => session.Reset());
			// Setting None means the next CheckAccountExistence call creates a fresh checker
			// rather than reusing a reset one.
			_accountExistenceCheckerSession = NorveVia.UI.Framework.Eka.Optional.Option<UcpAccountExistenceCheckerService>.None;

			base.StopUcpConnectionCore();
		}

		/// <summary>
		/// The first message is the same one used by retries and by "use other email", so every
		/// restart goes through the same form choice.
		/// </summary>
		protected override void PushStartUcpConnectionChatMessage()
		{
			PushCheckAccountOrLoginMessage();
		}
		#endregion

		#region IUcpCommandController
		/// <summary>
		/// Opens the forgotten-password link through the activation context and records the event.
		/// No session state changes.
		/// </summary>
		public void PasswordForgotten()
		{
			_activationContext.OpenUrlService.TryOpenUrl(_activationContext.ProductUrlProvider.UcpForgottenPasswordLink());
			_statisticsSink.PasswordForgot();
		}

		/// <summary>
		/// Entry point for a submitted login form. It asserts the Login scenario, so the form must
		/// have been pushed by a path that set that scenario.
		/// </summary>
		public void Login(UcpLoginData data)
		{
			Guard.ArgumentIsNotNull(data, nameof(data));
			Guard.Assert(_ucpScenarioType == UcpScenarioType.Login, "Login scenario must be active");
			Guard.ArgumentIsNotNull(_loginSession, nameof(_loginSession));
			Tracer.TraceInformation($"Login user '{data.Login.ToSensitiveTracesRepresentation()}'," +
								   $" Captcha '{data.CaptchaToken}'" +
								   $" SecretCode {(data.SecretCode?.Length > 0 ? "not" : "is")} empty");
			// Clearing the last error lets OnSessionError handle this attempt's error even if it
			// has the same code as the previous one. Without it, a second identical failure would
			// be skipped and no error message would appear.
			_currentSessionError = null;
			StartWaiting();
			_loginSession.SignIn(data);
			Tracer.TraceInformation("Do login");
			_statisticsSink.BrinenoAccountConnectionAttempt();
		}

		/// <summary>
		/// Registration counterpart of Login. It asserts the Registration scenario and likewise
		/// clears the remembered error before signing up.
		/// </summary>
		public void Register(UcpAccountRegistrationData data)
		{
			Guard.ArgumentIsNotNull(data, nameof(data));
			Guard.Assert(_ucpScenarioType == UcpScenarioType.Registration, "Registration scenario must be active");
			Guard.ArgumentIsNotNull(_registrationSession, nameof(_registrationSession));
			Tracer.TraceInformation($"Register new account: {data}");
			_currentSessionError = null;
			StartWaiting();
			_registrationSession.SignUp(data);
			Tracer.TraceInformation("Do registration");
			_statisticsSink.BrinenoAccountConnectionAttempt();
		}

		/// <summary>
		/// Chooses how to retry. After an SSO error it restarts from the first form. If a login
		/// session exists and the failure did not come from the existence check, it retries in
		/// place. Otherwise it renews the session and either logs in again or shows the form.
		/// </summary>
		public void RetryLogin(MessageItem requestingMessage)
		{
			TraceCall();
			switch (requestingMessage)
			{
				case SingleSignOnErrorMessageItem:
					Tracer.TraceInformation($"Retry after SSO error");
					PushCheckAccountOrLoginMessage();
					return;
			}
			Guard.ArgumentIsNotNull(_loginSession, nameof(_loginSession));
			// _isAccountExistenceCheckError is set when the existence check failed or reported a
			// missing account. In that case an existing session is not retried and a new one is
			// created instead.
			if (_loginSession.IsSessionCreated && !_isAccountExistenceCheckError)
			{
				Tracer.TraceInformation($"RetryLogin");
				Guard.Argument(_ucpScenarioType == UcpScenarioType.Login, "Login scenario must be active");
				_loginSession.RetrySignIn();
			}
			else
			{
				Tracer.TraceInformation($"CreateLoginSession retry");
				RenewLoginSession();
				// After renewal, a login scenario whose account data still holds a login and a
				// non-empty password is resubmitted through Login. Missing either value sends the
				// user back to the first form.
				if (_ucpScenarioType.IsLogin() && !string.IsNullOrEmpty(_loginSession.AccountData.Login) && _loginSession.AccountData.Password?.Length > 0)
				{
					var accountData = new UcpLoginData
					{
						Login = _loginSession.AccountData.Login,
						Password = _loginSession.AccountData.Password
					};
					Login(accountData);
				}
				else
				{
					PushCheckAccountOrLoginMessage();
				}
			}
		}

		/// <summary>
		/// In Modern mode a registration retry returns to the check-account form. In Legacy mode it
		/// retries an existing session, or it creates a new session and shows the legacy
		/// registration form again.
		/// </summary>
		public void RetryRegister()
		{
			Guard.Argument(_ucpScenarioType == UcpScenarioType.Registration, "Registration scenario must be active");
			Guard.ArgumentIsNotNull(_registrationSession, nameof(_registrationSession));
			if (ShouldCheckExistense)
			{
				PushCheckAccountOrLoginMessage();
			}
			else if (_registrationSession.IsSessionCreated)
			{
				Tracer.TraceInformation($"RetryRegistration");
				_registrationSession.RetrySignUp();
			}
			else
			{
				Tracer.TraceInformation($"CreateRegistrationSession retry");
				RenewRegistrationSession();
				PushRegistrationMessage();
			}
		}

		/// <summary>
		/// Starts over with a new registration session. An email is copied into it only when valid,
		/// so an invalid entry leaves the login field empty on the registration form.
		/// </summary>
		public void BeginRegistration(EmailViewModel email)
		{
			TraceCall();
			Guard.ArgumentIsNotNull(_registrationSession, nameof(_registrationSession));
			RenewRegistrationSession();
			if (email.IsValid)
			{
				_registrationSession.AccountData.Login = email.Email;
			}
			PushRegistrationMessage();
		}

		/// <summary>
		/// Unlike BeginRegistration, this keeps the current registration session and only marks it
		/// as corporate before showing the form.
		/// </summary>
		public void BeginCorporateRegistration()
		{
			TraceCall();
			Guard.ArgumentIsNotNull(_registrationSession, nameof(_registrationSession));
			_registrationSession.SetCorporateAccount(true);
			PushRegistrationMessage();
		}
		
		void IUcpCommandControllerBase.RequestRegion(Action<UcpRegionViewModel> onSubmit) => RequestRegion(onSubmit);
		
		/// <summary>
		/// Region loading failures are shown as a login or registration error depending on the
		/// scenario. Any other scenario, including the existence check, throws.
		/// </summary>
		protected override void PushOnRegionLoadFailureMessage(UcpResultCode errorCode, Action onRetry)
		{
			switch (_ucpScenarioType)
			{
				case UcpScenarioType.Login:
					PushLoginErrorMessage(errorCode, onRetry);	
					break;
				case UcpScenarioType.Registration:
					PushRegistrationErrorMessage(errorCode, onRetry);
					break;
				default:
					throw new UnexpectedValueException(_ucpScenarioType);
			}
		}

		void IUcpCommandController.DoActionWithBrinenoAgreementRequest(bool shouldCheckAgreement, Action onAgreementAccepted, Action onAgreementRejected, MessageItem requestingMessage, bool bringToTop)
			=> DoActionWithBrinenoAgreementRequest(shouldCheckAgreement, onAgreementAccepted, onAgreementRejected, requestingMessage, bringToTop);

		void IUcpCommandController.StartWaiting() => StartWaiting();

		/// <summary>
		/// Decides where "use another email" leads based on the message the user clicked from. It
		/// always unregisters first, then returns to the first form, renews sessions, or reshows
		/// the registration form.
		/// </summary>
		protected override void OnUseOtherEmail(MessageItem requestingMessage)
		{
			Guard.ArgumentIsNotNull(requestingMessage, nameof(requestingMessage));
			Tracer.TraceMethodInfo($"requestingMessage: {requestingMessage.GetType().Name}", nameof(OnUseOtherEmail));

			UcpService.Unregister();

			// These messages need no session change before the first form is shown again. A
			// registration form counts here only in Legacy mode.
			if ((requestingMessage is UcpRegistrationFormBaseMessageItem &&
				ChatCustomization.AuthFormType == UcpAuthFormType.Legacy) ||
				requestingMessage is LoginEnterCaptchaMessageItem ||
				requestingMessage is ExistingAccountLoginMessageItem ||
				requestingMessage is AlternateUcpRegistrationFormMessageItem ||
				requestingMessage is CheckAccountCaptchaMessageItem ||
				requestingMessage is SingleSignOnProfileCreateMessageItem)
			{
				Tracer.TraceMethodInfo("push check account or login message", nameof(OnUseOtherEmail));
				PushCheckAccountOrLoginMessage();
			}
			else if (requestingMessage is LoginErrorMessageItem ||
				requestingMessage is EnterSecretCodeMessageItem ||
				requestingMessage is SelectRegionMessageItem ||
				requestingMessage is AccountMissedMessageItem)
			{
				Guard.ArgumentIsNotNull(_loginSession, nameof(_loginSession));
				// _isSignSessionInitialized becomes true once any login session was created. In
				// that case a new session is forced; otherwise a plain reset is enough.
				if (_isSignSessionInitialized)
				{
					Tracer.TraceMethodInfo("renew login session and push check account or login message", nameof(OnUseOtherEmail));
					RenewLoginSession();
				}
				else
				{
					Tracer.TraceMethodInfo("reset login session and push check account or login message", nameof(OnUseOtherEmail));
					_loginSession.Reset();
				}
				PushCheckAccountOrLoginMessage();
			}
			else if (requestingMessage is RegistrationErrorMessageItem && _isSignSessionInitialized && ShouldCheckExistense)
			{
				// In Modern mode with an initialized session, a registration error leads back to
				// the check-account form with both sessions renewed.
				Tracer.TraceMethodInfo("renew login and registration sessions and push check account or login message", nameof(OnUseOtherEmail));
				RenewLoginSession();
				RenewRegistrationSession();
				PushCheckAccountOrLoginMessage();
			}
			else if (requestingMessage is RegistrationErrorMessageItem || requestingMessage is RegistrationEnterCaptchaMessageItem)
			{
				// Reached for a registration error when the branch above did not match, and for a
				// registration captcha. It shows the registration form again, which is the
				// check-account form in Modern mode.
				Tracer.TraceMethodInfo("push registration message", nameof(OnUseOtherEmail));
				PushRegistrationMessage();
			}
			else
			{
				Tracer.TraceMethodWarning($"unable to use another email for requesting message {requestingMessage.GetType().Name}", nameof(OnUseOtherEmail));
			}
		}
		#endregion IUcpCommandController

		#region IUcpLoginSessionCallback

		/// <summary>
		/// Sets the flag read by OnUseOtherEmail. Nothing in this class ever clears it again.
		/// </summary>
		public void OnSessionCreated()
		{
			TraceCall();
			_isSignSessionInitialized = true;
		}

		void IUcpSessionBaseCallback.OnSessionError(UcpResultCode error) => OnSessionError(error);

		/// <summary>
		/// Filters repeated errors, handles an existing email, then passes the error to the chat
		/// customization for the current scenario.
		/// </summary>
		protected override void OnSessionError(UcpResultCode error)
		{
			Tracer.TraceMethodInfo($"{error}", nameof(OnSessionError));
			// With no remembered error (null), every error passes. The same code twice in a row is
			// handled only once until Login, Register or a session renewal clears the field.
			if (error == _currentSessionError)
			{
				Tracer.TraceInformation($"Skip processing session error {error} since it was already processed");
				return;
			}

			_currentSessionError = error;

			// An existing email is handled the same way in every scenario, by showing the
			// registration path again instead of an error message.
			if (error == UcpResultCode.EmailAlreadyExist)
			{
				_statisticsSink.EmailAlreadyExistsError();
				PushRegistrationMessage();
				return;
			}

			switch (_ucpScenarioType)
			{
				case UcpScenarioType.Login:
					ChatCustomization.OnLoginUcpError(error);
					break;

				case UcpScenarioType.Registration:
					ChatCustomization.OnRegistrationUcpError(error);
					break;

				// Errors during the existence check are only logged here; the checker reports its
				// own failures through OnCheckAccountError.
				case UcpScenarioType.CheckAccountExistence:
					Tracer.TraceWarning($"Session error {error} in unknown scenario type");
					break;

				default:
					throw new UnexpectedValueException(_ucpScenarioType);
			}
		}

		/// <summary>
		/// Login and registration completion share one flag. CompareExchange switches it from 0 to
		/// 1 only for the first caller, so a later completion of either kind returns at once. For
		/// example, after OnRegistrationCompleted ran, the flag is 1 and this method only logs a
		/// warning.
		/// </summary>
		public void OnLoginCompleted()
		{
			if (Interlocked.CompareExchange(ref _isChatOnFinalizationStage, 1, 0) != 0)
			{
				Tracer.TraceWarning("Chat is already in finalization stage");
				return;
			}

			TraceCall();
			// Completion goes through the base region existence check. The lambda runs only when
			// that check finishes and reports the connection to the chat customization.
			CompleteLoginThroughRegionExistenceCheck(
				() =>
				{
					Tracer.TraceInformation($"Complete login scenario");
					ChatCustomization.OnUcpConnected();
				});
		}

		/// <summary>
		/// Older callback without factor details. It builds parameters with Phone as both the
		/// current and the only available factor. It does not store them in _authFactorParams.
		/// </summary>
		public void OnSecretCodeRequired(UcpLoginData loginData, SecretCodeParams secretCode)
		{
			Tracer.TraceMethodCall(nameof(OnSecretCodeRequired));
			_statisticsSink.ConnectionResult(LoginResult.SecretCodeRequired);
			var authFactor = new AuthFactorParams(StructConverter.ConvertFromAuthFactorType(AuthFactorType.Phone), new List<string> { StructConverter.ConvertFromAuthFactorType(AuthFactorType.Phone) }, secretCode);
			var controller = new SecretCodeChallengeController(this);
			PushEnterSecretCodeMessage(controller, authFactor, UcpResultCode.Success);
		}

		public void OnSecretCodeRequired2(UcpLoginData loginData, AuthFactorParams authFactor)
		{
			Tracer.TraceMethodCall(nameof(OnSecretCodeRequired2));
			_statisticsSink.ConnectionResult(LoginResult.SecretCodeRequired);

			var controller = new SecretCodeChallengeController(this);
			PushEnterSecretCodeMessage(controller, authFactor, UcpResultCode.Success);

			// The parameters are stored after the message is pushed. OnSecretCodeError,
			// OnWrongSecretCode and OnChangeAuthFactorError reuse them.
			_authFactorParams = authFactor;
		}

		/// <summary>
		/// Shows the secret code entry again with the error code. It takes the stored factor
		/// parameters when they exist and falls back to a Phone-only set otherwise.
		/// </summary>
		public void OnSecretCodeError(UcpLoginData loginData, SecretCodeParams secretCode, UcpResultCode resultCode)
		{
			TraceCall($"{nameof(OnSecretCodeError)}({resultCode})");
			_statisticsSink.SecretCodeError(resultCode);

			AuthFactorParams authFactor;
			if (_authFactorParams == null)
			{
				// Supporting old logic without 2FA feature
				authFactor = new AuthFactorParams("Phone", new List<string> { "Phone" }, secretCode);
			}
			else
			{
				authFactor = _authFactorParams;
				// This changes the stored object in place, so later callbacks see the latest
				// secret code parameters.
				authFactor.SecretCodeParams = secretCode;
			}

			var controller = new SecretCodeChallengeController(this);
			PushEnterSecretCodeMessage(controller, authFactor, resultCode);
		}

		/// <summary>
		/// Expects factor parameters stored by OnSecretCodeRequired2. It updates their secret code
		/// parameters and shows the entry again with the result code.
		/// </summary>
		public void OnWrongSecretCode(UcpLoginData loginData, SecretCodeParams secretCode, UcpResultCode resultCode)
		{
			TraceCall($"{nameof(OnWrongSecretCode)}({resultCode})");
			Guard.ArgumentIsNotNull(_authFactorParams, nameof(_authFactorParams));
			_statisticsSink.WrongSecretCode();

			_authFactorParams.SecretCodeParams = secretCode;

			var controller = new SecretCodeChallengeController(this);
			PushEnterSecretCodeMessage(controller, _authFactorParams, resultCode);
		}

		/// <summary>
		/// In Modern mode it shows a wrong-password text and the existing-account login form for
		/// the email kept in the activation context. In Legacy mode it goes back through the
		/// first-form choice, which ends at the legacy login form.
		/// </summary>
		public void OnWrongCredentials(UcpResultCode resultcode)
		{
			TraceCall($"{nameof(OnWrongCredentials)}({resultcode})");
			_statisticsSink.ConnectionResult(LoginResult.WrongCredentials);
			if (ShouldCheckExistense)
			{
				PushMessage(new TextMessageItem(ChatTextMessages.WrongPassword));
				PushLoginWithExistingEmailMessage(_activationContext.EmailViewModel);
			}
			else
			{
				PushCheckAccountOrLoginMessage();
			}
		}

		/// <summary>
		/// Only CaptchaRequired is counted as a captcha result. Any other code still shows the
		/// captcha challenge and passes the code along with it.
		/// </summary>
		void IUcpLoginSessionCallback.OnLoginCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
		{
			TraceCall($"{nameof(IUcpLoginSessionCallback.OnLoginCaptchaRequired)}: {resultCode} ({StructLogger.ToString(captchaParameters)})");

			if (resultCode == UcpResultCode.CaptchaRequired)
			{
				_statisticsSink.ConnectionResult(LoginResult.CaptchaRequired);
			}

			PushLoginCaptchaMessage(captchaParameters, resultCode);
		}
		#endregion

		#region IUcpRegistrationSessionCallback

		/// <summary>
		/// Shares the finalization flag with OnLoginCompleted, so only the first completion reports
		/// the new account.
		/// </summary>
		public void OnRegistrationCompleted(UcpAccountRegistrationData registrationData)
		{
			if (Interlocked.CompareExchange(ref _isChatOnFinalizationStage, 1, 0) != 0)
			{
				Tracer.TraceWarning("Chat is already in finalization stage");
				return;
			}

			TraceCall($"{nameof(OnRegistrationCompleted)}({registrationData})");
			ChatCustomization.OnUcpAccountCreated(registrationData.Login);
			// Uses a separate once-only flag, so the connected statistic is sent at most once per
			// instance.
			SendSuccessfulConnectionCompleteStatistics();
		}

		/// <summary>
		/// An existing email sends the user back to the registration path. Any other credentials
		/// error shows a registration error message whose retry is RetryRegister.
		/// </summary>
		public void OnCredentialsError(UcpResultCode resultCode)
		{
			TraceCall($"{nameof(OnCredentialsError)}({resultCode})");
			if (resultCode == UcpResultCode.EmailAlreadyExist)
			{
				_statisticsSink.EmailAlreadyExistsError();
				PushRegistrationMessage();
				return;
			}

			PushRegistrationErrorMessage(resultCode, RetryRegister);
		}

		/// <summary>
		/// Only logged. The chat moves forward on OnRegistrationCompleted, not here.
		/// </summary>
		public void OnAccountCreated(UcpAccountRegistrationData registrationData)
		{
			TraceCall();
		}

		void IUcpRegistrationSessionCallback.OnRegistrationCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
		{
			TraceCall($"{nameof(IUcpRegistrationSessionCallback.OnRegistrationCaptchaRequired)}: {resultCode} ({StructLogger.ToString(captchaParameters)})");

			if (resultCode == UcpResultCode.CaptchaRequired)
			{
				_statisticsSink.ConnectionResult(LoginResult.CaptchaRequired);
			}

			PushRegistrationCaptchaMessage(captchaParameters, resultCode);
		}
		#endregion

		#region IUcpAccountExistenceCheckerSessionCallback

		/// <summary>
		/// Turns the existence result into the next form. Active goes to login, NotFound goes to
		/// registration (optionally after an account-missed prompt), and Federation goes to the
		/// legacy flow. Any other status pushes nothing.
		/// </summary>
		void IUcpAccountExistenceCheckerSessionCallback.OnSuccess(AccountExistenceStatus status, string email)
		{
			EmailViewModel emailViewModel = _emailViewModelFactory.Invoke(email);
			_statisticsSink.AccountExistenceCheckComplete(status);
			switch (status)
			{
				case AccountExistenceStatus.Active:
					// The scenario is set before the push because
					// PushLoginWithExistingEmailMessage asserts a login scenario.
					_ucpScenarioType = UcpScenarioType.Login;
					PushLoginWithExistingEmailMessage(emailViewModel);
					break;
				case AccountExistenceStatus.NotFound:
					if (ChatCustomization.IsNeedShowAccountMissed)
					{
						// Marking an existence error means a later RetryLogin creates a new login
						// session instead of retrying the old one. The email is stored so the
						// account-missed and later forms can use it.
						_isAccountExistenceCheckError = true;
						_activationContext.EmailViewModel = emailViewModel;
						PushAccountMissedMessage(emailViewModel,
							createProfile: () =>
								{
									// The Registration scenario is set only when the user chooses
									// to create a profile, because
									// PushAlternateRegistrationMessage asserts it. The form
									// appears after a region is chosen.
									_ucpScenarioType = UcpScenarioType.Registration;
									RequestRegion(region =>
									{
										PushAlternateRegistrationMessage(emailViewModel, region);
									});
								},
							retryConnect: () => CheckAccountExistence(email));
					}
					else
					{
						_ucpScenarioType = UcpScenarioType.Registration;
						RequestRegion(region =>
						{
							PushAlternateRegistrationMessage(emailViewModel, region);
						});
					}
					break;
				case AccountExistenceStatus.Federation:
					// A federated account cannot use the modern forms, so the flow switches to
					// Legacy for the rest of the chat.
					SwitchToDefaultLoginFlow(emailViewModel);
					break;
			}
		}

		void IUcpAccountExistenceCheckerSessionCallback.OnCheckAccountError(UcpResultCode errorCode, string email)
		{
			OnCheckAccountError(errorCode, email);
		}

		/// <summary>
		/// The captcha controller is bound to the current existence checker, so solving it
		/// continues that same check.
		/// </summary>
		void IUcpAccountExistenceCheckerSessionCallback.OnCheckAccountCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
		{
			TraceCall($"{nameof(IUcpAccountExistenceCheckerSessionCallback.OnCheckAccountCaptchaRequired)}: {resultCode} ({StructLogger.ToString(captchaParameters)})");
			if (resultCode == UcpResultCode.CaptchaRequired)
			{
				_statisticsSink.ConnectionResult(LoginResult.CaptchaRequired);
			}

			PushAccountCheckCaptchaMessage(captchaParameters, resultCode);
		}
		#endregion

		#region IUcpAuthFactorDialogCallback
		/// <summary>
		/// Shows the error as a separate message, then reopens secret code entry with the stored
		/// factor parameters and a Success code.
		/// </summary>
		public void OnChangeAuthFactorError(UcpResultCode resultCode)
		{
			var errorCodeModel = MakeMessage<ErrorSecretCodeMessageItem>()
				.With(resultCode)
				.Build();
			PushMessage(errorCodeModel);

			Guard.ArgumentIsNotNull(_authFactorParams, nameof(_authFactorParams));
			var controller = new SecretCodeChallengeController(this);
			PushEnterSecretCodeMessage(controller, _authFactorParams, UcpResultCode.Success);
		}
		#endregion IUcpAuthFactorDialogCallback

		/// <summary>
		/// Errors at the start of the region check are always shown as login errors, whatever the
		/// current scenario.
		/// </summary>
		protected override void PushOnStartRegionCheckErrorMessage(UcpResultCode errorCode, Action retryAction)
		{
			PushLoginErrorMessage(errorCode, retryAction);
		}
		protected override void OnPushSelectSecondFactor(IList<AuthFactorType> availableAuthFactors)
		{
			// The chosen factor goes to ChangeAuthFactor, which asserts the Login scenario and
			// starts waiting.
			PushSelectSecondFactorMessage(availableAuthFactors, ChangeAuthFactor);
		}

		/// <summary>
		/// Acts only when an autotest environment is active and the existence check is still the
		/// scenario. In that case the connection is treated as a completed login. In all other
		/// cases the event is just logged.
		/// </summary>
		protected override void OnUcpConnected()
		{
			Tracer.TraceDebug($"UCP connected event received for {_ucpScenarioType} UCP scenario");
			if (_ucpScenarioType == UcpScenarioType.CheckAccountExistence &&
				_autotestEnvironment.IsAutotestEnvironmentActive)
			{
				_ucpScenarioType = UcpScenarioType.Login;
				Tracer.TraceDebug($"UCP connected - handle it like login completed for autotest mode");
				OnLoginCompleted();
			}
		}

		/// <summary>
		/// Virtual so subclasses can supply their own check-account message. Each call attaches a
		/// new StartAuthorizationHandler bound to this instance.
		/// </summary>
		protected virtual CheckAccountMessageItem GetCheckAccountMessage(EmailViewModel emailViewModel)
			=> MakeMessage<CheckAccountMessageItem>()
				.With(emailViewModel)
				.With<IStartAuthorizationHandler>(new StartAuthorizationHandler(this));

		/// <summary>
		/// Every message built through this class carries the command controller and both contexts.
		/// Forms can therefore call back into this instance and read the shared email and region.
		/// </summary>
		protected override Builder<TMessageItem> MakeMessage<TMessageItem>() =>
			base.MakeMessage<TMessageItem>()
				.With<IUcpCommandController>(this)
				.With(_activationContext)
				.With(_registrationContext);

		/// <summary>
		/// Retry passes null, which matches no case in RetryLogin's switch, so it goes on to the
		/// session-based retry logic.
		/// </summary>
		protected void OnLoginUcpError(UcpResultCode error) => PushLoginErrorMessage(error, () => RetryLogin(null));

		protected void OnRegistrationUcpError(UcpResultCode error) => PushRegistrationErrorMessage(error, RetryRegister);

		#region private

		/// <summary>
		/// Despite the name, Modern mode shows the check-account form here; only Legacy mode shows
		/// a registration form. The agreement-lite message, if needed, comes first.
		/// </summary>
		private void PushRegistrationMessage()
		{
			PushBrinenoAgreementLiteMessageIfNeeded(BrinenoAgreementLiteMessageItem.BrinenoAgreementLiteReason.Login);

			if (ShouldCheckExistense)
			{
				PushCheckAccountMessage();
			}
			else
			{
				PushLegacyRegistrationMessage();
			}
		}

		private void PushLegacyRegistrationMessage()
		{
			TraceCall();
			Guard.ArgumentIsNotNull(_registrationSession, nameof(_registrationSession));

			// The scenario is set before the form is shown so Register's assertion holds when the
			// user submits.
			_ucpScenarioType = UcpScenarioType.Registration;
			_statisticsSink.OnRegistrationFormShown(UcpAuthFormType.Legacy);
			// The form is filled from the registration session's account data and last error.
			// keepPassword: false is passed for the password.
			var ucpRegistrationFormMessage = BuildRegistrationFormMessageItem<LegacyUcpRegistrationFormMessageItem>()
				.With(new DataApplyParameters<UcpAccountRegistrationData>(_registrationSession.AccountData, _registrationSession.ErrorCode, keepPassword: false))
				.Build();

			Tracer.TraceInformation($"Legacy registration: {ucpRegistrationFormMessage}");
			PushMessage(ucpRegistrationFormMessage);
		}

		private void PushAccountCheckCaptchaMessage(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
		{
			// A captcha for the existence check needs a live checker. The assertion fails after
			// StopUcpConnectionCore has discarded it.
			Guard.Assert(_accountExistenceCheckerSession.HasValue);
			PushCaptchaChallengeMessage<CheckAccountCaptchaMessageItem>(_serviceFactory.CreateCaptchaChallengeController(_accountExistenceCheckerSession.Value, captchaParameters), resultCode);
		}

		private void PushLoginCaptchaMessage(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
		{
			Guard.ArgumentIsNotNull(_loginSession, nameof(_loginSession));
			PushCaptchaChallengeMessage<LoginEnterCaptchaMessageItem>(_serviceFactory.CreateCaptchaChallengeController(_loginSession, captchaParameters), resultCode);
		}

		private void PushRegistrationCaptchaMessage(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
		{
			Guard.ArgumentIsNotNull(_registrationSession, nameof(_registrationSession));
			PushCaptchaChallengeMessage<RegistrationEnterCaptchaMessageItem>(_serviceFactory.CreateCaptchaChallengeController(_registrationSession, captchaParameters), resultCode);
		}

		/// <summary>
		/// Common restart point. It clears the existence-error mark, resets the registration
		/// session, shows the agreement-lite message if needed, then picks the check-account or
		/// legacy login form by auth form type.
		/// </summary>
		private void PushCheckAccountOrLoginMessage()
		{
			TraceCall();
			Guard.ArgumentIsNotNull(_registrationSession, nameof(_registrationSession));
			_isAccountExistenceCheckError = false;
			_registrationSession.Reset();
			PushBrinenoAgreementLiteMessageIfNeeded(BrinenoAgreementLiteMessageItem.BrinenoAgreementLiteReason.Login);

			if (ShouldCheckExistense)
			{
				PushCheckAccountMessage();
			}
			else
			{
				PushLegacyLoginMessage();
			}
		}

		/// <summary>
		/// Fills the legacy login form from the login session's account data and last error, and
		/// sets the Login scenario just before pushing so Login's assertion holds on submit.
		/// </summary>
		private void PushLegacyLoginMessage()
		{
			TraceCall();
			Guard.ArgumentIsNotNull(_loginSession, nameof(_loginSession));
			_statisticsSink.OnLoginFormShown(UcpAuthFormType.Legacy);
			var message = BuildActivationFormMessageItem<LegacyUcpActivationFormMessageItem>()
				.With(new DataApplyParameters<UcpLoginData>(_loginSession.AccountData, _loginSession.ErrorCode, keepPassword: false))
				.Build();

			Tracer.TraceInformation($"Legacy login: {message}");
			_ucpScenarioType = UcpScenarioType.Login;
			PushMessage(message);
		}

		private void PushCheckAccountMessage()
		{
			TraceCall();
			var message = MakeCheckAccountMessage();

			Tracer.TraceInformation($"Check account: {message}");
			// Setting this scenario is what OnSessionError and OnUcpConnected read to recognize
			// the existence-check stage.
			_ucpScenarioType = UcpScenarioType.CheckAccountExistence;
			PushMessage(message);
		}

		/// <summary>
		/// Gates the check behind the agreement request when ShouldAcceptAgreement is set. A
		/// rejection has no handler (null).
		/// </summary>
		private void CheckAccountExistence(EmailViewModel emailViewModel)
		{
			Guard.ArgumentIsNotNull(emailViewModel, nameof(emailViewModel));

			DoActionWithBrinenoAgreementRequest(_ucpClientFacade.ShouldAcceptAgreement, () =>
				{
					Tracer.TraceInformation($"Continue check account existence");
					emailViewModel.OnLostKeyboardFocus();
					CheckAccountExistence(emailViewModel.Email);
				},
				null);
		}
		/// <summary>
		/// Requires a non-empty email. Any previous checker is reset before a new one is created
		/// and started, so results come from the newest checker.
		/// </summary>
		private void CheckAccountExistence(string email)
		{
			Guard.ArgumentIsNotNullOrEmpty(email, nameof(email));
			
			StartWaiting();
			_accountExistenceCheckerSession.Do(session => session.Reset());
			_accountExistenceCheckerSession = Option.FromReference(_serviceFactory.CreateAccountExistenceCheckerService(this, email));
			_accountExistenceCheckerSession.Do(session => session.CheckAccount());
		}

		/// <summary>
		/// Treats "operation not supported" as a signal to switch to the legacy flow with the given
		/// email. Any other error marks an existence error and shows a login error whose retry goes
		/// through RetryLogin.
		/// </summary>
		private void OnCheckAccountError(UcpResultCode error, string email)
		{
			TraceCall($"{nameof(OnCheckAccountError)}(error: {error})");
			_statisticsSink.AccountExistenceCheckComplete(error);
			if (error == UcpResultCode.UcpResultOperationNotSupported)
			{
				EmailViewModel emailViewModel = _emailViewModelFactory.Invoke(email);
				_activationContext.EmailViewModel = emailViewModel;
				SwitchToDefaultLoginFlow(emailViewModel);
				return;
			}

			_isAccountExistenceCheckError = true;
			OnLoginUcpError(error);
		}

		private CheckAccountMessageItem MakeCheckAccountMessage()
		{
			Guard.ArgumentIsNotNull(_registrationSession, nameof(_registrationSession));
			// The form-shown statistic is recorded only when the check-account form is not already
			// the current message, so reshowing it is not counted twice.
			if (CurrentMessage is not CheckAccountMessageItem)
			{
				_statisticsSink.CheckExistingFormShown();
			}

			// The email field is pre-filled from the registration session's login, which may be
			// empty after that session was reset.
			var emailViewModel = _emailViewModelFactory.Invoke(_registrationSession.AccountData.Login);
			return GetCheckAccountMessage(emailViewModel);
		}

		private void PushLoginWithExistingEmailMessage(EmailViewModel email)
		{
			// Stores the email in the activation context. The message attaches that context
			// through MakeMessage, so the form reads the email from there.
			Guard.Assert(_ucpScenarioType.IsLogin(), $"Unexpected {_ucpScenarioType} ucp scenario for Login session");
			Tracer.TraceMethodInfo($"email={email?.Email.ToSensitiveTracesRepresentation() ?? string.Empty}", nameof(PushLoginWithExistingEmailMessage));
			_activationContext.EmailViewModel = email;

			_statisticsSink.OnLoginFormShown(UcpAuthFormType.Modern);
			var message = BuildActivationFormMessageItem<ExistingAccountLoginMessageItem>().Build();

			PushMessage(message);
		}

		private Builder<TUcpActivationFormMessageItem> BuildActivationFormMessageItem<TUcpActivationFormMessageItem>()
			where TUcpActivationFormMessageItem : UcpActivationFormBaseMessageItem
		{
			// The submit action asks for agreement when IsCreateSessionDenied is set and calls
			// Login only on acceptance. The second action lets the form start registration through
			// BeginRegistration.
			return MakeMessage<TUcpActivationFormMessageItem>()
				.With<Action<UcpLoginData, MessageItem>>((accountData, requestingMessage) =>
				{
					Tracer.TraceInformation($"DoActionWithBrinenoAgreementRequest: " +
						$"IsCreateSessionDenied - {_ucpClientFacade.IsCreateSessionDenied}");
					DoActionWithBrinenoAgreementRequest(_ucpClientFacade.IsCreateSessionDenied, () => Login(accountData), null, requestingMessage);
				})
				.With<Action<EmailViewModel>>(BeginRegistration);
		}

		private Builder<TUcpRegistrationFormMessageItem> BuildRegistrationFormMessageItem<TUcpRegistrationFormMessageItem>()
			where TUcpRegistrationFormMessageItem : UcpRegistrationFormBaseMessageItem
		{
			// The submit action is gated the same way as the login form and calls Register only on
			// acceptance.
			return MakeMessage<TUcpRegistrationFormMessageItem>()
				.With<Action<UcpAccountRegistrationData, MessageItem>>((accountRegistrationData, requestingMessage) =>
				{
					Tracer.TraceInformation($"DoActionWithBrinenoAgreementRequest: " +
						$"IsCreateSessionDenied - {_ucpClientFacade.IsCreateSessionDenied}");
					DoActionWithBrinenoAgreementRequest(_ucpClientFacade.IsCreateSessionDenied, () => Register(accountRegistrationData), null, requestingMessage);
				});
		}

		private void PushAlternateRegistrationMessage(EmailViewModel email, UcpRegionViewModel region)
		{
			Tracer.TraceMethodCall(nameof(PushAlternateRegistrationMessage));
			Guard.Assert(_ucpScenarioType.IsRegistration(), $"Unexpected {_ucpScenarioType} ucp scenario for Registration session");
			// The registration context is updated before building so the form attached to it
			// starts with this email and region. A null region is shown as the no-region model.
			_registrationContext.UpdateEmail(email);
			_registrationContext.UpdateRegion(region);

			PushMessage(BuildRegistrationFormMessageItem<AlternateUcpRegistrationFormMessageItem>()
				.With<UcpConnectionContext>(_registrationContext)
				.With(region ?? UcpRegionViewModel.NoRegionSelectedModel)
				.Build());
			_statisticsSink.OnRegistrationFormShown(UcpAuthFormType.Modern);
		}

		private void SwitchToDefaultLoginFlow(EmailViewModel email)
		{
			TraceCall();
			Guard.ArgumentIsNotNull(_loginSession, nameof(_loginSession));
			// Setting Legacy makes ShouldCheckExistense false for the rest of the chat. The
			// following PushCheckAccountOrLoginMessage therefore shows the legacy login form,
			// pre-filled with the email when it is valid.
			ChatCustomization.AuthFormType = UcpAuthFormType.Legacy;
			_statisticsSink.SwitchToDefaultFlow();

			if (email.IsValid)
			{
				_loginSession.SetLogin(email.Email);
			}

			PushCheckAccountOrLoginMessage();
		}

		private void RenewLoginSession()
		{
			TraceCall();
			Guard.ArgumentIsNotNull(_loginSession, nameof(_loginSession));
			// While session creation is denied by the agreement state, the existing session is
			// left as it is and only an error is logged.
			if (_ucpClientFacade.IsCreateSessionDenied)
			{
				Tracer.TraceError("Could not create logon session due to agreement");
				return;
			}

			// Clears the remembered error so the new session's first error is not skipped, then
			// resets and forces a new session.
			_currentSessionError = null;
			_loginSession.Reset();
			_loginSession.ForceBeginSession();
		}

		private void RenewRegistrationSession()
		{
			TraceCall();
			Guard.ArgumentIsNotNull(_registrationSession, nameof(_registrationSession));
			// Same guard as RenewLoginSession. No registration session is recreated while creation
			// is denied.
			if (_ucpClientFacade.IsCreateSessionDenied)
			{
				Tracer.TraceError("Could not create registration session due to agreement");
				return;
			}

			_currentSessionError = null;
			_registrationSession.Reset();
			_registrationSession.ForceBeginSession();
		}

		private void SendSuccessfulConnectionCompleteStatistics()
		{
			// CompareExchange from 0 to 1 lets only the first caller send the statistic, recording
			// the scenario and form type active at that moment.
			if (Interlocked.CompareExchange(ref _isRegistrationProductConnectedStatisticSent, 1, 0) == 0)
			{
				var _scenario = _ucpScenarioType;
				Tracer.TraceInformation($"Sending product connected statistic for {_scenario} scenario");
				_statisticsSink.ProductConnectedToBrineno(_scenario, ChatCustomization.AuthFormType);
			}
		}
		#endregion private

		#region private properties
		/// <summary>
		/// Modern mode uses the existence check and the modern forms; any other form type uses the
		/// legacy forms.
		/// </summary>
		private bool ShouldCheckExistense => ChatCustomization.AuthFormType == UcpAuthFormType.Modern;
		#endregion

		/// <summary>
		/// Called by SecretCodeChallengeController. The result goes to the supplied callback, not
		/// through this class.
		/// </summary>
		private void RenewSecretCode(ISecretCodeRenewalCompleteCallback callback)
		{
			Guard.Assert(_ucpScenarioType == UcpScenarioType.Login, "Login scenario must be active");
			Guard.ArgumentIsNotNull(_loginSession, nameof(_loginSession));
			Tracer.TraceMethodCall(nameof(RenewSecretCode));
			_loginSession.RenewSecretCode(callback);
		}

		/// <summary>
		/// Starts waiting before sending. The outcome comes back through OnLoginCompleted or the
		/// secret code error callbacks.
		/// </summary>
		private void SendSecreteCode(string secretCode)
		{
			Guard.Assert(_ucpScenarioType == UcpScenarioType.Login, "Login scenario must be active");
			Guard.ArgumentIsNotNull(_loginSession, nameof(_loginSession));
			Tracer.TraceMethodCall(nameof(SendSecreteCode));
			StartWaiting();
			_loginSession.SendSecretCode(secretCode);
		}

		/// <summary>
		/// Shared by the secret code controller and the second-factor selection message. A failure
		/// comes back through OnChangeAuthFactorError.
		/// </summary>
		private void ChangeAuthFactor(AuthFactorType authFactor)
		{
			Guard.Assert(_ucpScenarioType == UcpScenarioType.Login, "Login scenario must be active");
			Guard.ArgumentIsNotNull(_loginSession, nameof(_loginSession));
			Tracer.TraceMethodCall(nameof(ChangeAuthFactor));
			StartWaiting();
			_loginSession.ChangeAuthFactor(authFactor);
		}

		#region Fields

		// sessions
		private bool _isSignSessionInitialized;
		/// <summary>
		/// Created once in the constructor. Renewal resets it and forces a new session on the same
		/// object.
		/// </summary>
		private readonly UcpLoginService _loginSession;
		private readonly UcpRegistrationService _registrationSession;
		/// <summary>
		/// None until the first existence check and again after stop. Each new check replaces it.
		/// </summary>
		private NorveVia.UI.Framework.Eka.Optional.Option<UcpAccountExistenceCheckerService> _accountExistenceCheckerSession = NorveVia.UI.Framework.Eka.Optional.Option<UcpAccountExistenceCheckerService>.None;

		// misc
		private bool _isAccountExistenceCheckError;
		/// <summary>
		/// Shared with every message through MakeMessage; its email is set by the existence flow
		/// and the login forms.
		/// </summary>
		private readonly UcpActivationContext _activationContext;
		private readonly UcpRegistrationContext _registrationContext;
		/// <summary>
		/// Used as 0/1 so Interlocked.CompareExchange can switch it exactly once.
		/// </summary>
		private int _isRegistrationProductConnectedStatisticSent;
		/// <summary>
		/// Used as 0/1. It turns to 1 on the first login or registration completion and is never
		/// reset here.
		/// </summary>
		private int _isChatOnFinalizationStage;
		/// <summary>
		/// Last error handled by OnSessionError. Null means the next error is always processed.
		/// </summary>
		private UcpResultCode? _currentSessionError;

		private readonly AgreementsManager _agreementsManager;
		private readonly RegionSelectorService _regionSelectorService;
		private readonly CheckRegionSelectionService _checkRegionSelectionService;
		private readonly IUcpServicesFactory _serviceFactory;
		private readonly IMessageBuilder _messageBuilder;
		private readonly UcpSingleSignOnService _ucpSingleSignOnService;
		private readonly IUcpResultCode<UcpResultCode> _resultCodeConverter;
		private readonly ValidatorsFactory _validatorsFactory;

		private bool _isSingleSignOnRegionAlreadySelected = false;
		private readonly IAutotestEnvironment _autotestEnvironment;
		/// <summary>
		/// Set by OnSecretCodeRequired2 and changed in place by later secret code callbacks. It
		/// stays null when only the older OnSecretCodeRequired callback was used.
		/// </summary>
		private AuthFactorParams _authFactorParams;
		/// <summary>
		/// Builds an EmailViewModel from a raw email string for forms and context updates.
		/// </summary>
		private readonly Func<string, EmailViewModel> _emailViewModelFactory;

		#endregion
	}
}
