using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core.Shared.Ucp.SensitiveData;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    // The account-authorization session and its callbacks, written from the 013 session controller and the
    // callbacks that implement them (members as they are called). Ids: CRC-32 of the dotted native name,
    // as their siblings' ids are.

    [Interface(Id = 1634328016u)]
    public interface IAccountAuthorizationSession : IUnknownInterface, IDisposable
    {
        ResultCode StartSessionAsync(AuthorizationSessionParams sessionParams, IStartAuthorizationSessionCallback callback, out IAsyncOperationController operationController);

        ResultCode RenewCaptchaAsync(ICaptchaRenewalCallback2 callback, out IAsyncOperationController operationController);

        ResultCode GetAccountStateAsync(Ciphertext userName, Option<CaptchaAnswer> captchaAnswer, IGetAccountStateCallback callback, out IAsyncOperationController operationController);

        ResultCode SelectAccountAsync(Ciphertext accountName, AuthFactorsSettings authFactorsSettings, Option<CaptchaAnswer> captchaAnswer, IAuthorizationSelectAccountCallback callback, out IAsyncOperationController operationController);

        ResultCode CreateAccountAsync(EncryptedCredentials credentials, Option<CaptchaAnswer> captchaAnswer, ICreateAccountCallback callback, out IAsyncOperationController operationController);

        ResultCode CheckAuthFactorAsync(Ciphertext secret, Option<CaptchaAnswer> captchaAnswer, ICheckAuthFactorCallback callback, out IAsyncOperationController operationController);

        ResultCode ResendOtpAsync(IResendOtpCallback callback, out IAsyncOperationController operationController);

        ResultCode ChangeAuthFactorAsync(string authFactor, IChangeAuthFactorCallback2 callback, out IAsyncOperationController operationController);

        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdateLocale(string locale);
    }

    [Interface(Id = 3939703297u)]
    public interface IAuthorizationSessionOperationWithError : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnError(int error, GenericErrorParams genericErrorParams);
    }

    [Interface(Id = 533154314u)]
    public interface IStartAuthorizationSessionCallback : IAuthorizationSessionOperationWithError
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnStartedSession(StartSessionResponse response);
    }

    [Interface(Id = 882872256u)]
    public interface IAuthorizationSessionOperationWithCaptcha : IAuthorizationSessionOperationWithError
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCaptchaError(int error, CaptchaErrorParams2 param);
    }

    [Interface(Id = 3703052166u)]
    public interface IAuthorizationSessionOperationWithCredentialsErrorCallback : IAuthorizationSessionOperationWithCaptcha
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCredentialsError(int error, CredentialsErrorParams2 parameters);
    }

    [Interface(Id = 3472071319u)]
    public interface IAuthorizationSelectAccountCallback : IAuthorizationSessionOperationWithCaptcha
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnSelectedAccount(SelectedAccountResponse response);
    }

    [Interface(Id = 2657666516u)]
    public interface IGetAccountStateCallback : IAuthorizationSessionOperationWithCaptcha
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnGetAccountState(AccountStateResponse response);
    }

    [Interface(Id = 226307619u)]
    public interface ICheckAuthFactorCallback : IAuthorizationSessionOperationWithCaptcha
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnSecretCodeError(int error, CheckAuthFactorResponse param);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnAuthFactorAccepted(CheckAuthFactorResponse response);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnAuthorized(AuthenticationToken token);
    }

    [Interface(Id = 810126111u)]
    public interface IChangeAuthFactorCallback2 : IAuthorizationSessionOperationWithError
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnAuthFactorChanged(ChangeAuthFactorResponse response);
    }

    [Interface(Id = 1882630742u)]
    public interface ICreateAccountCallback : IAuthorizationSessionOperationWithCredentialsErrorCallback
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCreatedAccount(AuthenticationToken token);
    }

    [Interface(Id = 2637507144u)]
    public interface IResendOtpCallback : IAuthorizationSessionOperationWithError
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnSecretCodeSent(SecretCodeResponse response);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnSecretCodeNotSent(int error, SecretCodeNotSentResponse response);
    }

    /// <summary>
    /// A new account's user name and password, each held as a Ciphertext (AccountAuthorizationSessionService
    /// fills it for IAccountAuthorizationSession.CreateAccountAsync). Written from its callers.
    /// </summary>
    public sealed class EncryptedCredentials
    {
        public Ciphertext UserName { get; set; }

        public Ciphertext Password { get; set; }
    }
}
