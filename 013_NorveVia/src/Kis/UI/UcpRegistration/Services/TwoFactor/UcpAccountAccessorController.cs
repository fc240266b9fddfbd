/*
 * Wraps a native account accessor for the registration chat. Each asynchronous operation wraps the
 * caller's callback in an adapter, starts the native call and, on sOk, returns a cancellable built
 * from the native operation controller. When the start fails, the same adapter is given the
 * failure code at once, so the caller's callback sees the error before the method returns null.
 * The result code converter and registration-by-token service go to the session adapters.
 * Account-existence checkers are wrapped in an AccountExistenceCheckerSession that uses the same
 * converter.
 */
using NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;
using NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

using UcpAccountRegistrationData = NorveVia.UI.Core.Shared.Ucp.UcpAccountRegistrationData;
using NativeAccountRegistrationData = NorveVia.Platform.NativeInterop.Eka.Ucp.AccountCreationParameters;
using IUcpAccountExistenceChecker = NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence.IUcpAccountExistenceChecker;
using NativeUcpAccountExistenceChecker = NorveVia.Platform.NativeInterop.Eka.Ucp.IUcpAccountExistenceChecker;
using SharedCallback = NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor;

public sealed class UcpAccountAccessorController : IUcpAccountAccessorWithAccountExistenceChecker, IUcpAccountAccessor
{
    /// <summary>
    /// Shared by all instances, and traced under the UcpRegistrationChat component.
    /// </summary>
    private static readonly ComponentTracer Tracer =
        ComponentTracer.Get("UcpRegistrationChat", nameof(UcpAccountAccessorController));

    private readonly IAccountAccessor _nativeAccessor;
    private readonly IUcpRegistrationByTokenService _registrationByTokenService;
    private readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;

    /// <summary>
    /// All three dependencies are required, so a null argument fails here rather than on first use.
    /// </summary>
    public UcpAccountAccessorController(IAccountAccessor nativeAccessor,
                                        IUcpResultCode<UcpResultCode> ucpResultCodeConverter,
                                        IUcpRegistrationByTokenService registrationByTokenService)
    {
        _nativeAccessor = Guard.EnsureArgumentIsNotNull(nativeAccessor);
        _ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter);
        _registrationByTokenService = Guard.EnsureArgumentIsNotNull(registrationByTokenService);
    }

    public ICancellable CreateSignUpSessionAsync(
        ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession> callback)
    {
        Tracer.TraceInformation($"{nameof(CreateSignUpSessionAsync)}");
        CreateSignUpSessionCompletionCallback nativeCallback = new(callback, _ucpResultCodeConverter, _registrationByTokenService);

        // The operation controller is used only when the code is sOk.
        ResultCode resultCode = _nativeAccessor.CreateNewAccountByCredentialsAsync(nativeCallback, out IAsyncOperationController? nativeOperationController);
        if (resultCode == ResultCode.sOk) return nativeOperationController.ToCancellable();

        // A start failure goes through the adapter's normal completion path with a null session
        // and captcha, so the caller gets one error notification instead of an exception.
        nativeCallback.SignUpSessionCreated((int)resultCode, null, null);

        // A null return means the operation never started and the callback has already been
        // called.
        return null;
    }

    public ICancellable CreateSignInSessionAsync(
        ICreateSessionCallback<UcpCaptchaParameters, ISignInSession> callback)
    {
        Tracer.TraceInformation($"{nameof(CreateSignInSessionAsync)}");
        CreateSignInSessionCompletionCallback nativeCallback = new(callback, _registrationByTokenService, _ucpResultCodeConverter);

        ResultCode resultCode = _nativeAccessor.OpenAccountByTwoFactorAuthorizationAsync(
            nativeCallback, out IAsyncOperationController? nativeOperationController);
        if (resultCode == ResultCode.sOk) return nativeOperationController.ToCancellable();

        // Failures are handled as in sign-up: the callback is told before returning, and the
        // method returns null.
        nativeCallback.SignInSessionCreated((int)resultCode, null, null);

        return null;
    }

    public ICancellable CheckProfileExistenceAsync(string uisToken, IUcpProfileCompletionCallback callback)
    {
        Guard.ArgumentIsNotNull(uisToken);
        // This adapter takes only the caller's callback, unlike the session adapters.
        SharedCallback.CheckProfileExistenceCallback nativeCallback = new(callback);
        ResultCode resultCode = _nativeAccessor.CheckProfileExistenceAsync(uisToken,
                                                                           nativeCallback,
                                                                           out IAsyncOperationController? operationController);
        if (resultCode == ResultCode.sOk) return operationController.ToCancellable();
        // A start failure is reported through the adapter's OnError, with the raw result code as
        // an int.
        nativeCallback.OnError((int)resultCode);

        return null;
    }

    public ICancellable CreateProfileAsync(
        string uisToken,
        UcpAccountRegistrationData accountData,
        IUcpProfileCompletionCallback callback)
    {
        Guard.ArgumentIsNotNull(uisToken);
        Guard.ArgumentIsNotNull(accountData);
        SharedCallback.CreateProfileCallback nativeCallback = new(callback);
        // The shared registration data is converted to native creation parameters before the
        // native call.
        NativeAccountRegistrationData nativeAccountData = StructConverter.ToAccountCreationParameters(accountData);
        ResultCode resultCode = _nativeAccessor.CreateProfileAsync(uisToken,
                                                                   nativeAccountData,
                                                                   nativeCallback,
                                                                   out IAsyncOperationController? operationController);
        if (resultCode == ResultCode.sOk) return operationController.ToCancellable();
        nativeCallback.OnError((int)resultCode);

        return null;
    }

    public ResultCode MakeAccountChecker(string email, out IUcpAccountExistenceChecker accountExistenceChecker)
    {
        // A null, empty or whitespace email is rejected before any native call.
        Guard.ArgumentIsNotNullOrWhiteSpace(email);

        // The email is traced only in its sensitive-traces form.
        Tracer.TraceInformation($"Make account checker for '{email.ToSensitiveTracesRepresentation()}'");

        ResultCode resultCode = _nativeAccessor.CreateAccountExistenceChecker(email, out IAccountExistenceChecker? checker);
        if (resultCode != ResultCode.sOk)
        {
            Tracer.TraceError($"Failed to create AccountExistenceChecker with result = '{resultCode}'");
            // The out parameter is null on failure, so callers must check the returned code before
            // they use it.
            accountExistenceChecker = null;

            return resultCode;
        }

        // The native checker must be the interop checker type, and any other instance fails the
        // guard.
        NativeUcpAccountExistenceChecker nativeAccountExistenceChecker = Guard.EnsureIsInstanceOfType<NativeUcpAccountExistenceChecker>(checker);
        accountExistenceChecker = new AccountExistenceCheckerSession(nativeAccountExistenceChecker, _ucpResultCodeConverter);

        return resultCode;
    }
}
