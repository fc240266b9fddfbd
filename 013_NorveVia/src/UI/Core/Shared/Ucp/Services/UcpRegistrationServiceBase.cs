/*
 * Drives the sign-up flow of the UCP client on top of the shared sign-session base. BeginSession
 * opens a sign-up session through the account accessor. SignUp then either asks the user for a
 * captcha or sends CreateAccount with the stored AccountData. Session callbacks record the last
 * error code and are passed on to the user callback through DoAfterSessionCreated. The last
 * registration data is kept in AccountData so that captcha answers and retries resend it. Every
 * sign-in callback throws NotSupportedException.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core.Utils;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Ucp.Execution;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.Ucp.ApiClient;
using NorveVia.UI.Framework.Utils;
using NorveVia.UI.Core.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    /// <summary>
    /// Represents UCP client that allow to create new account
    /// </summary>
    /// <remarks>
    /// <list type="number">
    /// <item>
    /// Implements base logic to create registration session, etc.
    /// </item>
    /// <item>
    /// Implmenets logic of error handling during the registration session
    /// </item>
    /// <item>
    /// Implements public <see cref="SignUp(UcpAccountRegistrationData)"/> for derived services
    /// </item>
    /// </list>
    /// </remarks>
    public abstract class UcpRegistrationServiceBase
        : UcpSignSessionServiceBase<IUcpRegistrationSessionCallback, ISignUpSession, UcpAccountRegistrationData>
    {
        private readonly IUcpAccountAccessor _accountAccessor;
        /// <summary>
        /// Used to convert native int codes and to compare them with the captcha result codes.
        /// </summary>
        private readonly IUcpResultCode<UcpResultCode> _resultCode;

        protected UcpRegistrationServiceBase(IUcpRegistrationSessionCallback userCallback, IUcpAccountAccessor accountAccessor,
            IUcpResultCode<UcpResultCode> resultCode) : base(userCallback,
            resultCode)
        {
            Guard.ArgumentIsNotNull(userCallback);
            Guard.ArgumentIsNotNull(resultCode);

            _accountAccessor = accountAccessor;
            _resultCode = resultCode;

            // An empty data object exists before any SignUp call, so SetCorporateAccount and
            // RetrySignUp have something to act on.
            AccountData = new UcpAccountRegistrationData();
            Reset();
        }

        public void SignUp(UcpAccountRegistrationData registrationData)
        {
            // Stored before the session call so that SendCaptchaToken and RetrySignUp reuse this
            // same object.
            AccountData = registrationData;

            DoWithSession(session =>
            {
                // When a captcha is pending and the data carries no token, the user is asked for a
                // captcha and no account request is sent. Clearing the flag lets the next SignUp
                // go through.
                if (ShouldShowSessionCaptcha && string.IsNullOrWhiteSpace(registrationData.CaptchaToken))
                {
                    ShouldShowSessionCaptcha = false;
                    // If the last recorded error was a wrong captcha answer, that code is reported
                    // again; otherwise the user sees the plain captcha-required code.
                    var resultCode = _resultCode.Equals(ErrorCode, _resultCode.WrongCaptchaResponse)
                        ? _resultCode.WrongCaptchaResponse
                        : _resultCode.CaptchaRequried;
                    OnCaptchaRequired(CaptchaParameters, resultCode);
                }
                else
                {
                    LastAsyncOperation = session.CreateAccount(CancellableCallback, registrationData);
                }
            });
        }

        public void RetrySignUp()
        {
            // Resends the last stored data, including any captcha type and token already written
            // into it.
            SignUp(AccountData);
        }

        public void SetCorporateAccount(bool isCorporate = true)
        {
            // Changes the stored data in place, so it affects RetrySignUp and captcha resends but
            // is replaced by the next SignUp argument.
            AccountData.IsCorporateAccount = isCorporate;
        }

        #region ISignUpSession

        public override void SendCaptchaToken(CaptchaType captchaType, string recognized)
        {
            DoWithSession(session =>
            {
                // The captcha answer is written into AccountData before the request, so a later
                // RetrySignUp sends it again.
                AccountData.CaptchaType = captchaType;
                AccountData.CaptchaToken = recognized;
                return session.CreateAccount(CancellableCallback, AccountData);
            });
        }

        public override void OnAccountCreated()
        {
            DoAfterSessionCreated(() => UserCallback.OnAccountCreated(AccountData));
        }

        public override void OnSignupCompleted()
        {
            DoAfterSessionCreated(() => UserCallback.OnRegistrationCompleted(AccountData));
        }

        public override void OnSignupError(int resultCode)
        {
            // ErrorCode is recorded before the shared error handling, so a following SignUp can
            // tell a wrong captcha answer apart from a first captcha request.
            ErrorCode = _resultCode.Cast(resultCode);
            OnSessionError(resultCode);
        }

        public override void OnCredentialsError(int resultCode)
        {
            DoAfterSessionCreated(() =>
            {
                // Base handling runs first, and then the converted code is stored and passed to
                // the user callback.
                base.OnCredentialsError(resultCode);
                ErrorCode = _resultCode.Cast(resultCode);
                UserCallback.OnCredentialsError(ErrorCode);
            });
        }

        #endregion

        #region ISignSessionBase

        public override void SessionCreated(UcpCaptchaParameters sessionParameters, ISignUpSession session)
        {
            OnSessionCreated(sessionParameters, session);
        }

        #endregion

        #region ISignInAccount

        /// <summary>
        /// This service handles only sign-up sessions, so this callback and every other sign-in
        /// callback in this region throw NotSupportedException.
        /// </summary>
        public override void SessionCreated(UcpCaptchaParameters sessionParameters, ISignInSession session)
        {
            throw new NotSupportedException();
        }

        public override void OnLoginCompleted()
        {
            throw new NotSupportedException();
        }

        public override void OnLoginError(int resultCode)
        {
            throw new NotSupportedException();
        }

        public override void OnLogoff(int resultCode)
        {
            throw new NotSupportedException();
        }

        public override void OnSecretCodeRequired(SecretCodeParams secretCode)
        {
            throw new NotSupportedException();
        }

        public override void OnSecretCodeRequired2(AuthFactorParams authFactor)
        {
            throw new NotSupportedException();
        }

        public override void OnSecredCodeError(int resultCode, Option<SecretCodeParams> secretCode)
        {
            throw new NotSupportedException();
        }

        public override void OnAuthFactorChanged(AuthFactorParams authFactor)
        {
            throw new NotSupportedException();
        }

        public override void OnAuthFactorChanged2(AuthFactorChangedResult result)
        {
            throw new NotSupportedException();
        }

        public override void OnAuthFactorChangedError(int error)
        {
            throw new NotSupportedException();
        }

        #endregion

        protected override void BeginSession()
        {
            // The pending operation is kept in LastAsyncOperation, in the same way as the
            // CreateAccount requests.
            LastAsyncOperation = _accountAccessor.CreateSignUpSessionAsync(CancellableCallback);
            Tracer.TraceInformation("Create sign-up session(register)");
        }

        protected override void OnCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
        {
            // The result code reaches the user together with the captcha parameters, so the user
            // can tell a first request from a wrong answer.
            DoAfterSessionCreated(() => UserCallback.OnRegistrationCaptchaRequired(captchaParameters, resultCode));
        }
    }
}
