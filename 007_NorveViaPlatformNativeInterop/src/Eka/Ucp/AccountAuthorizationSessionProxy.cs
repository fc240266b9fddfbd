/*
 * Adapts a native object to IAccountAuthorizationSession via BaseProxy, the interface that
 * IAccountAccessor.CreateAccountAuthorizationSession returns. Its asynchronous steps each take a
 * callback and return a ResultCode with an IAsyncOperationController out parameter. Every member
 * throws the exception from NativeObjectCall.Absent(), so no step starts and no controller is
 * handed out.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    using NorveVia.Platform.NativeInterop.Common;
    using NorveVia.UI.Core.Shared.Ucp.SensitiveData;
    using NorveVia.UI.Framework.Eka.Optional;

    unsafe internal class AccountAuthorizationSessionProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IAccountAuthorizationSession
    {
        internal AccountAuthorizationSessionProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }

        ResultCode IAccountAuthorizationSession.StartSessionAsync(AuthorizationSessionParams sessionParams, IStartAuthorizationSessionCallback callback, out IAsyncOperationController operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Needs only an ICaptchaRenewalCallback2, the same callback type that SessionBaseProxy's
        /// RenewCaptchaAsync takes. Here, though, the controller comes back through an out
        /// parameter rather than as the return value.
        /// </summary>
        ResultCode IAccountAuthorizationSession.RenewCaptchaAsync(ICaptchaRenewalCallback2 callback, out IAsyncOperationController operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Names and secrets in this class arrive as Ciphertext or EncryptedCredentials, and
        /// captcha answers are wrapped in Option&lt;CaptchaAnswer&gt;. None of these values is read
        /// before the throw.
        /// </summary>
        ResultCode IAccountAuthorizationSession.GetAccountStateAsync(Ciphertext userName, Option<CaptchaAnswer> captchaAnswer, IGetAccountStateCallback callback, out IAsyncOperationController operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        ResultCode IAccountAuthorizationSession.SelectAccountAsync(Ciphertext accountName, AuthFactorsSettings authFactorsSettings, Option<CaptchaAnswer> captchaAnswer, IAuthorizationSelectAccountCallback callback, out IAsyncOperationController operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        ResultCode IAccountAuthorizationSession.CreateAccountAsync(EncryptedCredentials credentials, Option<CaptchaAnswer> captchaAnswer, ICreateAccountCallback callback, out IAsyncOperationController operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        ResultCode IAccountAuthorizationSession.CheckAuthFactorAsync(Ciphertext secret, Option<CaptchaAnswer> captchaAnswer, ICheckAuthFactorCallback callback, out IAsyncOperationController operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        ResultCode IAccountAuthorizationSession.ResendOtpAsync(IResendOtpCallback callback, out IAsyncOperationController operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The target factor is a plain string, unlike the Ciphertext secret that
        /// CheckAuthFactorAsync takes.
        /// </summary>
        ResultCode IAccountAuthorizationSession.ChangeAuthFactorAsync(string authFactor, IChangeAuthFactorCallback2 callback, out IAsyncOperationController operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This is the one synchronous member, and it returns a bool rather than a ResultCode; the
        /// throw means no result is reported either way.
        /// </summary>
        bool IAccountAuthorizationSession.UpdateLocale(string locale) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
