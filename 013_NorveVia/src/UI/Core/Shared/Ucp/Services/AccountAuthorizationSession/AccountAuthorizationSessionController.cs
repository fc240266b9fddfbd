/*
 * Wraps a native account authorization session so UI code can start asynchronous account
 * operations (account state lookup, account selection and creation, auth-factor check and change,
 * OTP resend, captcha renewal) with managed callbacks, and gets back an ICancellable for each.
 * Every request builds a fresh native callback object through a Unity dependency-overrides builder
 * that injects the caller's managed callback. It then starts the native async call with that
 * callback. If the native call returns a non-default ResultCode, it calls OnError on the callback
 * it built and returns an empty cancellable. Most operations share the MakeRequest pipeline, while
 * captcha renewal has its own path because its callback's OnError takes only the code.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession.Callback;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Shared.Ucp.Services.Callback;
using System;
using System.Runtime.CompilerServices;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession
{
    /// <summary>
    /// Each call builds its own native callback, and the controller keeps only the native session
    /// and the container, so separate requests never share a callback object.
    /// </summary>
    public sealed class AccountAuthorizationSessionController :
        BaseLogic,
        ICaptchaSession
    {
        /// <summary>
        /// Used only to resolve native callback objects, with the caller's managed callbacks
        /// supplied as dependency overrides.
        /// </summary>
        private readonly IUnityContainer _unityContainer;

        /// <summary>
        /// Every request on this controller is forwarded to this native session.
        /// </summary>
        private readonly global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAuthorizationSession _nativeSession;

        public AccountAuthorizationSessionController(global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAuthorizationSession nativeAccountAuthorizationSession,
                                                     IUnityContainer container)
            : base(new ComponentTracerParameters(nameof(AccountAuthorizationSessionController)))
        {
            // Both dependencies are null-checked at construction, so later calls dereference them
            // without further checks.
            _nativeSession = nativeAccountAuthorizationSession.EnsureArgumentIsNotNull();
            _unityContainer = container.EnsureArgumentIsNotNull();
        }

        /// <summary>
        /// If the native call fails to start, the callback's error handler runs synchronously on
        /// the calling thread, before this method returns.
        /// </summary>
        public ICancellable RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback callback)
        {
            Tracer.TraceMethodCall();

            var nativeCallback = MakeCallback<UcpTextImageCaptchaRenewalNativeCallback, ITextImageCaptchaRenewalCallback>(callback);

            var result = _nativeSession.RenewCaptchaAsync(nativeCallback, out var operation);
            // The default ResultCode means the operation started; any other value means it did
            // not, and the out operation is not used.
            if (result != default(ResultCode))
            {
                Tracer.TraceError($"RenewCaptchaAsync not started with error: {result}");
                // The callback takes a raw int and converts it with its result-code converter
                // before passing it to the caller's OnCaptchaRenewalError.
                nativeCallback.OnError((int)result);
                // Returning an empty cancellable lets the caller handle a failed start the same
                // way as a started operation, with nothing native behind the cancel.
                return CancellableExtensions.GetEmptyCancellableOperation();
            }

            return operation.ToCancellable();
        }

        /// <summary>
        /// The encrypted user name and the optional captcha answer go to the native call unchanged,
        /// and the outcome arrives on userCallback through a GetAccountStateCallback.
        /// </summary>
        public ICancellable GetAccountState(SensitiveData.Ciphertext encryptedUserName,
                                            Option<CaptchaAnswer> captchaAnswer,
                                            IAccountAuthorizationSessionCallback userCallback)
        {
            Tracer.TraceMethodCall();

            // MakeRequest runs the first lambda to build the callback, then passes that same
            // instance to the second lambda, which starts the native call.
            return MakeRequest<GetAccountStateCallback>(
                                                        () => MakeCallback<GetAccountStateCallback>(userCallback),
                                                        getAccountStateCallback =>
                                                        {
                                                            var result = _nativeSession.GetAccountStateAsync(
                                                                                                             encryptedUserName,
                                                                                                             captchaAnswer,
                                                                                                             getAccountStateCallback,
                                                                                                             out var operation);
                                                            return (result, operation);
                                                        },
                                                        nameof(_nativeSession.GetAccountStateAsync));
        }

        /// <summary>
        /// The account name, factor settings and optional captcha answer are passed through, and
        /// the result is reported to userCallback through an AuthorizationSelectAccountCallback.
        /// </summary>
        public ICancellable SelectAccount(SensitiveData.Ciphertext accountName,
                                          AuthFactorsSettings authFactorsSettings,
                                          Option<CaptchaAnswer> captchaAnswer,
                                          IAccountAuthorizationSessionCallback userCallback)
        {
            Tracer.TraceMethodCall();

            return MakeRequest<AuthorizationSelectAccountCallback>(
                                                                   () => MakeCallback<AuthorizationSelectAccountCallback>(userCallback),
                                                                   selectAccountCallback =>
                                                                   {
                                                                       var result = _nativeSession.SelectAccountAsync(
                                                                                                                      accountName,
                                                                                                                      authFactorsSettings,
                                                                                                                      captchaAnswer,
                                                                                                                      selectAccountCallback,
                                                                                                                      out var operation);
                                                                       return (result, operation);
                                                                   },
                                                                   nameof(_nativeSession.SelectAccountAsync));
        }

        /// <summary>
        /// The credentials and optional captcha answer are passed through, and creation results
        /// reach userCallback through a CreateAccountCallback.
        /// </summary>
        public ICancellable CreateAccount(EncryptedCredentials credentials,
                                          Option<CaptchaAnswer> captchaAnswer,
                                          IAccountAuthorizationSessionCallback userCallback)
        {
            Tracer.TraceMethodCall();

            return MakeRequest<CreateAccountCallback>(
                                                      () => MakeCallback<CreateAccountCallback>(userCallback),
                                                      createAccountCallback =>
                                                      {
                                                          var result = _nativeSession.CreateAccountAsync(
                                                                                                         credentials,
                                                                                                         captchaAnswer,
                                                                                                         createAccountCallback,
                                                                                                         out var operation);
                                                          return (result, operation);
                                                      },
                                                      nameof(_nativeSession.CreateAccountAsync));
        }

        /// <summary>
        /// The encrypted secret is sent for checking, and the result reaches userCallback through a
        /// CheckAuthFactorCallback.
        /// </summary>
        public ICancellable CheckAuthFactor(SensitiveData.Ciphertext secret,
                                            Option<CaptchaAnswer> captchaAnswer,
                                            IAccountAuthorizationSessionCallback userCallback)
        {
            Tracer.TraceMethodCall();

            return MakeRequest<CheckAuthFactorCallback>(
                                                        () => MakeCallback<CheckAuthFactorCallback>(userCallback),
                                                        checkAuthFactorCallback =>
                                                        {
                                                            var result = _nativeSession.CheckAuthFactorAsync(
                                                                                                             secret,
                                                                                                             captchaAnswer,
                                                                                                             checkAuthFactorCallback,
                                                                                                             out var operation);
                                                            return (result, operation);
                                                        },
                                                        nameof(_nativeSession.CheckAuthFactorAsync));
        }

        /// <summary>
        /// Unlike the other requests, two separate managed callbacks are injected into one
        /// ResendOtpCallback: one for session errors and one for the renewed code.
        /// </summary>
        public ICancellable ResendOtp(IAccountAuthorizationSessionErrorCallback sessionErrorCallback,
                                      ISecretCodeRenewalCompleteCallback secretCodeRenewedCallback)
        {
            Tracer.TraceMethodCall();

            return MakeRequest<ResendOtpCallback>(
                                                  () => GetCallbackBuilder<ResendOtpCallback>().
                                                      With(sessionErrorCallback).
                                                      With(secretCodeRenewedCallback).
                                                      Build<ResendOtpCallback>(),
                                                  resendOtpCallback =>
                                                  {
                                                      var result = _nativeSession.ResendOtpAsync(resendOtpCallback, out var operation);
                                                      return (result, operation);
                                                  },
                                                  nameof(_nativeSession.ResendOtpAsync));
        }

        public ICancellable ChangeAuthFactor(string authFactor, IAccountAuthorizationSessionCallback userCallback)
        {
            Tracer.TraceMethodCall();
            // A null or empty factor fails here, before any callback is built or any native call
            // is made.
            authFactor.ArgumentIsNotNullOrEmpty();

            return MakeRequest<ChangeAuthFactorCallback>(
                                                         () => MakeCallback<ChangeAuthFactorCallback>(userCallback),
                                                         changeAuthFactorCallback =>
                                                         {
                                                             var result = _nativeSession.ChangeAuthFactorAsync(
                                                                                                               authFactor,
                                                                                                               changeAuthFactorCallback,
                                                                                                               out var operation);
                                                             return (result, operation);
                                                         },
                                                         nameof(_nativeSession.ChangeAuthFactorAsync));
        }

        /// <summary>
        /// Runs synchronously and returns the native session's result as is. The locale is asserted
        /// to be non-empty first.
        /// </summary>
        public bool UpdateLocale(string locale)
        {
            Guard.Assert(locale.IsNotNullOrEmpty());

            return _nativeSession.UpdateLocale(locale);
        }

        /// <summary>
        /// Shared start pipeline. The constraint requires callbacks to expose the two-argument
        /// OnError used on a failed start, and to be IUnknownInterface so the container can build
        /// them.
        /// </summary>
        private ICancellable MakeRequest<TNativeCallback>(
            Func<TNativeCallback> nativeCallbackFactory,
            Func<TNativeCallback, (ResultCode, IAsyncOperationController)> asyncOperation,
            [CallerMemberName] string? method = null)
            where TNativeCallback : IAuthorizationSessionOperationWithError, IUnknownInterface
        {
            var nativeCallback = nativeCallbackFactory();
            // The lambda returns the native result code together with the operation taken from the
            // native out parameter.
            var (result, operation) = asyncOperation(nativeCallback);

            if (result != default(ResultCode))
            {
                Tracer.TraceError($"{method} not started with error: {result}");
                // The error parameters carry no session state and no retry delay, since the
                // operation never started.
                nativeCallback.OnError((int)result, new GenericErrorParams
                {
                    SessionState = Option.None<AuthorizationSessionState>(),
                    RetryDelayInSecs = null
                });
                return CancellableExtensions.GetEmptyCancellableOperation();
            }

            // On success the operation must be non-null; a null operation here throws instead of
            // returning a cancellable.
            return operation.EnsureArgumentIsNotNull().ToCancellable();
        }

        /// <summary>
        /// Fixes the managed callback type to IAccountAuthorizationSessionCallback, which every
        /// single-callback request uses.
        /// </summary>
        private TNativeCallback MakeCallback<TNativeCallback>(IAccountAuthorizationSessionCallback callback)
            where TNativeCallback : IUnknownInterface
        {
            return MakeCallback<TNativeCallback, IAccountAuthorizationSessionCallback>(callback);
        }

        private TNativeCallback MakeCallback<TNativeCallback, TUserCallback>(TUserCallback callback)
            where TNativeCallback : IUnknownInterface
            where TUserCallback : class
        {
            // The builder's result after one override is returned as TNativeCallback directly, so
            // there is no explicit Build call as in ResendOtp.
            return GetCallbackBuilder<TNativeCallback>().With(callback);
        }

        /// <summary>
        /// A new builder is created for every callback, so overrides registered for one request
        /// never reach another request.
        /// </summary>
        private DependencyOverridesBuilder<TNativeCallback> GetCallbackBuilder<TNativeCallback>()
            where TNativeCallback : IUnknownInterface
        {
            return new DependencyOverridesBuilder<TNativeCallback>(_unityContainer);
        }
    }
}
