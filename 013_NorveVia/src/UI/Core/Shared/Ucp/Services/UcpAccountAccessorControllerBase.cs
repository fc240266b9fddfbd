/*
 * Base for account accessor controllers: it starts account authorization sessions on a native
 * accessor and leaves sign-up, sign-in and profile operations to subclasses.
 * CreateAccountAuthorizationSessionAsync creates a native session, wraps the caller's callback in
 * a private native callback, and starts the session. On success the caller receives a controller
 * that the injected factory builds around that same native session; on failure the caller's error
 * handler is invoked. The returned cancellable lets the caller abort a pending start.
 */
using System;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services;

public abstract class UcpAccountAccessorControllerBase : BaseLogic, IUcpAccountAccessor
{
    protected UcpAccountAccessorControllerBase(
            IAccountAccessor nativeAccessor,
            Func<IAccountAuthorizationSession, AccountAuthorizationSessionController> accountAuthorizationSessionControllerFactory,
            ComponentTracer tracer)
        : base(tracer)
    {
        _nativeAccountAccessor = Guard.EnsureArgumentIsNotNull(nativeAccessor);
        _accountAuthorizationSessionControllerFactory = Guard.EnsureArgumentIsNotNull(accountAuthorizationSessionControllerFactory);
    }

    public ICancellable CreateAccountAuthorizationSessionAsync(
        ICreateSessionCallback<StartSessionResponse, AccountAuthorizationSessionController> callback)
    {
        Tracer.TraceMethodCall(nameof(CreateAccountAuthorizationSessionAsync));

        // The native session is created up front and captured by the success lambda, so the
        // controller produced later wraps the same session that was started.
        var accountAuthorizationSession = _nativeAccountAccessor.CreateAccountAuthorizationSession();
        var c = new StartAuthorizationSessionCallback(
            sessionParameters =>
            {
                callback.SessionCreated(
                    sessionParameters,
                    _accountAuthorizationSessionControllerFactory(accountAuthorizationSession));
            },
            callback.SessionCreationError);
        // A result other than sOk means the start never began. The error is then reported
        // synchronously through the same error handler the native callback uses, and an empty
        // cancellable is returned because there is no operation to cancel.
        var result = accountAuthorizationSession.StartSessionAsync(new AuthorizationSessionParams(), c, out var operationController);
        if (result != ResultCode.sOk)
        {
            Tracer.TraceMethodError($"StartSessionAsync not started with error: {result}", nameof(CreateAccountAuthorizationSessionAsync));
            callback.SessionCreationError(result);
            return CancellableExtensions.GetEmptyCancellableOperation();
        }

        return operationController.ToCancellable();
    }

    public abstract ICancellable CreateSignUpSessionAsync(ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession> callback);
    public abstract ICancellable CreateSignInSessionAsync(ICreateSessionCallback<UcpCaptchaParameters, ISignInSession> callback);
    public abstract ICancellable CheckProfileExistenceAsync(string uisToken, IUcpProfileCompletionCallback callback);
    public abstract ICancellable CreateProfileAsync(string uisToken, UcpAccountRegistrationData accountData, IUcpProfileCompletionCallback callback);

    protected readonly IAccountAccessor _nativeAccountAccessor;

    private readonly Func<IAccountAuthorizationSession, AccountAuthorizationSessionController> _accountAuthorizationSessionControllerFactory;

    /// <summary>
    /// Adapts the native start-session callback to two delegates. Both methods trace the outcome
    /// and always return true.
    /// </summary>
    private sealed class StartAuthorizationSessionCallback : UcpCallbackBase, IStartAuthorizationSessionCallback
    {
        public StartAuthorizationSessionCallback(
            Action<StartSessionResponse> onSessionCreatedHandler,
            Action<ResultCode> onSessionError)
        {
            _onSessionCreatedHandler = Guard.EnsureArgumentIsNotNull(onSessionCreatedHandler);
            _onSessionError = Guard.EnsureArgumentIsNotNull(onSessionError);
        }

        public bool OnStartedSession(StartSessionResponse response)
        {
            Tracer.TraceMethodInfo(StructLogger.ToString(response), nameof(OnStartedSession));

            _onSessionCreatedHandler(response);
            return true;
        }

        public bool OnError(int error, GenericErrorParams _)
        {
            Tracer.TraceMethodWarning(StructLogger.ToString(error), nameof(OnError));
            // The native side delivers the error as an int, which is cast here to ResultCode for
            // the caller's handler.
            _onSessionError((ResultCode) error);

            return true;
        }

        private readonly Action<StartSessionResponse> _onSessionCreatedHandler;
        private readonly Action<ResultCode> _onSessionError;
    }
}
