/*
 * Starts account creation on a native sign-up session and returns it as an ICancellable. The
 * registration data feeds both the native call and the completion callback. The callback also
 * receives the deanonymization service and the three factories stored at construction. The base
 * class, built with the session and the result-code converter, supplies UcpNativeSession.
 */
namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor;

using System;
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using ICancellable = NorveVia.UI.Core.Shared.Ucp.ICancellable;
using ISignUpSession = NorveVia.UI.Core.Shared.Ucp.ISignUpSession;
using IUcpSessionCallback = NorveVia.UI.Core.Shared.Ucp.IUcpSessionCallback;
using UcpAccountRegistrationData = NorveVia.UI.Core.Shared.Ucp.UcpAccountRegistrationData;

/// <summary>
/// SignUpSession
/// </summary>
public sealed class SignUpSession : UcpSessionBase<IUcpSignUpSession>, ISignUpSession
{
    private readonly DeanonymizationService _deanonymizationService;
    /// <summary>
    /// These factories are held only to be passed to the completion callback; this class never
    /// calls them.
    /// </summary>
    private readonly Func<IUcpClient> _ucpClientFactory;
    private readonly Func<UcpAccountStatusEventSubscription> _ucpAccountStatusEventSubscription;
    private readonly Func<UcpConnectionStatusEventSubscription> _ucpConnectionStatusEventSubscription;

    public SignUpSession(
        IUcpSignUpSession ucpSession,
        DeanonymizationService deanonymizationService, 
        IUcpResultCode<UcpResultCode> ucpResultCodeConverter,
        Func<IUcpClient> ucpClientFactory,
        Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription, 
        Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription
    ): base(ucpSession, ucpResultCodeConverter, ComponentTracer.Get(nameof(SignUpSession)))
    {
        // The base constructor has already run with the session and converter before these checks,
        // and all four dependencies are checked before any field is assigned.
        Guard.ArgumentIsNotNull(ucpClientFactory);
        Guard.ArgumentIsNotNull(deanonymizationService);
        Guard.ArgumentIsNotNull(ucpAccountStatusEventSubscription);
        Guard.ArgumentIsNotNull(ucpConnectionStatusEventSubscription);

        _ucpClientFactory = ucpClientFactory;
        _deanonymizationService = deanonymizationService;
        _ucpAccountStatusEventSubscription = ucpAccountStatusEventSubscription;
        _ucpConnectionStatusEventSubscription = ucpConnectionStatusEventSubscription;
    }
    
    public ICancellable CreateAccount(IUcpSessionCallback callback, UcpAccountRegistrationData data)
    {
        // Login and password are passed separately, and the remaining registration fields go
        // through ToAccountCreationParameters. The captcha type becomes text through
        // interpolation.
        var controller = UcpNativeSession.CreateAccount(
            data.Login, data.Password, data.ToAccountCreationParameters(), $"{data.CaptchaType}", data.CaptchaToken,
            new SignUpSessionCompleteCallback(callback, data, _deanonymizationService, _ucpClientFactory, _ucpAccountStatusEventSubscription, _ucpConnectionStatusEventSubscription));

        // A missing native controller yields a null ICancellable rather than an exception, so
        // callers must handle null.
        return controller?.ToCancellable();
    }
}
