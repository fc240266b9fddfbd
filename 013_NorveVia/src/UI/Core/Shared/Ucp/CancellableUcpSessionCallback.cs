/*
 * Wraps an IUcpSessionCallback so that every sign-in, sign-up, second-factor and session
 * notification is forwarded to the wrapped object through CheckCanceled from the base class. Each
 * member builds a delegate that calls the same-named member on UcpCallbackImplementation and
 * passes it, with a label naming the call, to CheckCanceled. The class adds no state of its own:
 * the wrapped implementation stored by the base constructor is the only thing the members share.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp.Callbacks;

namespace NorveVia.UI.Core.Shared.Ucp
{
    /// <summary>
    /// Represents cancellable <see cref="IUcpSessionCallback"/> that wraps actual callback contract and provides
    /// cancellation acceptor for calls in the represented <see cref="IUcpSessionCallback"/> contract
    /// </summary>
    public sealed class CancellableUcpSessionCallback
        : CancellableUcpSessionCallbackWrapperBase<IUcpSessionCallback>, IUcpSessionCallback,
          ICreateSessionCallback<UcpCaptchaParameters, ISignInSession>, ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession>,
          IChangeAuthFactorCompletedCallback
    {
        /// <summary>
        /// The base constructor rejects a null implementation and traces its hash code, so every
        /// forwarding member below can dereference UcpCallbackImplementation without a null check.
        /// </summary>
        public CancellableUcpSessionCallback(IUcpSessionCallback impl)
            : base(impl)
        {
        }

        /// <summary>
        /// The explicit cast picks the sign-in form of SessionCreated on the wrapped object; if
        /// that object does not implement this interface, the cast throws when the delegate runs.
        /// </summary>
        public void SessionCreated(UcpCaptchaParameters captchaParameters, ISignInSession session)
            => CheckCanceled(() => ((ICreateSessionCallback<UcpCaptchaParameters, ISignInSession>)UcpCallbackImplementation).SessionCreated(captchaParameters, session), nameof(SessionCreated));

        /// <summary>
        /// Same as the sign-in overload, but the cast selects the sign-up interface, so the
        /// ISignUpSession argument reaches the matching method.
        /// </summary>
        public void SessionCreated(UcpCaptchaParameters captchaParameters, ISignUpSession session)
            => CheckCanceled(() => ((ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession>)UcpCallbackImplementation).SessionCreated(captchaParameters, session), nameof(SessionCreated));

        /// <summary>
        /// A method group is passed here instead of a lambda because the call takes no arguments;
        /// the delegate is bound to the wrapped object when this line runs.
        /// </summary>
        public void OnLoginCompleted() => CheckCanceled(UcpCallbackImplementation.OnLoginCompleted, nameof(OnLoginCompleted));

        public void OnLoginError(int resultCode) => CheckCanceled(() => UcpCallbackImplementation.OnLoginError(resultCode), nameof(OnLoginError));

        public void OnAccountCreated() => CheckCanceled(UcpCallbackImplementation.OnAccountCreated, nameof(OnAccountCreated));

        public void OnSignupCompleted() => CheckCanceled(UcpCallbackImplementation.OnSignupCompleted, nameof(OnSignupCompleted));

        public void OnSignupError(int resultCode) => CheckCanceled(() => UcpCallbackImplementation.OnSignupError(resultCode), nameof(OnSignupError));

        public void OnLogoff(int resultCode) => CheckCanceled(() => UcpCallbackImplementation.OnLogoff(resultCode), nameof(OnLogoff));

        public void OnSessionError(int resultCode) => CheckCanceled(() => UcpCallbackImplementation.OnSessionError(resultCode), nameof(OnSessionError));

        public void OnCaptchaError(int resultCode, UcpCaptchaParameters captchaParameters)
            => CheckCanceled(() => UcpCallbackImplementation.OnCaptchaError(resultCode, captchaParameters), nameof(OnCaptchaError));

        public void OnCredentialsError(int resultCode) => CheckCanceled(() => UcpCallbackImplementation.OnCredentialsError(resultCode), nameof(OnCredentialsError));

        public void OnSecretCodeRequired(SecretCodeParams secretCode) => CheckCanceled(() => UcpCallbackImplementation.OnSecretCodeRequired(secretCode), nameof(OnSecretCodeRequired));

        public void OnSecretCodeRequired2(AuthFactorParams authFactor) => CheckCanceled(() => UcpCallbackImplementation.OnSecretCodeRequired2(authFactor), nameof(OnSecretCodeRequired2));

        /// <summary>
        /// The optional secret-code parameters are forwarded unchanged, so an empty Option reaches
        /// the wrapped callback as empty.
        /// </summary>
        public void OnSecredCodeError(int resultCode, Option<SecretCodeParams> secretCode)
            => CheckCanceled(() => UcpCallbackImplementation.OnSecredCodeError(resultCode, secretCode), nameof(OnSecredCodeError));

        public void OnAuthFactorChanged(AuthFactorParams authFactor) => CheckCanceled(() => UcpCallbackImplementation.OnAuthFactorChanged(authFactor), nameof(OnAuthFactorChanged));

        public void OnAuthFactorChanged2(AuthFactorChangedResult result) => CheckCanceled(() => UcpCallbackImplementation.OnAuthFactorChanged2(result), nameof(OnAuthFactorChanged2));

        public void OnAuthFactorChangedError(int error) => CheckCanceled(() => UcpCallbackImplementation.OnAuthFactorChangedError(error), nameof(OnAuthFactorChangedError));

        /// <summary>
        /// Both callback interfaces declare SessionCreationError with the same signature, so
        /// explicit implementations are needed to route each one to the matching interface on the
        /// wrapped object.
        /// </summary>
        void ICreateSessionCallback<UcpCaptchaParameters, ISignInSession>.SessionCreationError(ResultCode resultCode)
            => CheckCanceled(() => ((ICreateSessionCallback<UcpCaptchaParameters, ISignInSession>)UcpCallbackImplementation).SessionCreationError(resultCode), "SessionCreationError");

        /// <summary>
        /// This shares the label "SessionCreationError" with the sign-in variant, so that label
        /// alone does not say which session type failed.
        /// </summary>
        void ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession>.SessionCreationError(ResultCode resultCode)
            => CheckCanceled(() => ((ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession>)UcpCallbackImplementation).SessionCreationError(resultCode), "SessionCreationError");
    }
}
