/*
 * Wraps a native sign-in session so that UI code can start a login, renew or send a secret code,
 * and change the authentication factor. Each call returns the native operation as an ICancellable.
 * Login and secret-code submission hand their completion callbacks the login data, the
 * deanonymization service and the three factories. Renewal and factor change only wrap the UI
 * callback. The native session itself comes from the base class as UcpNativeSession.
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
using ISignInSession = NorveVia.UI.Core.Shared.Ucp.ISignInSession;
using IUcpSessionCallback = NorveVia.UI.Core.Shared.Ucp.IUcpSessionCallback;
using UcpLoginData = NorveVia.UI.Core.Shared.Ucp.UcpLoginData;

/// <summary>
/// SignInSession
/// </summary>
public sealed class SignInSession : UcpSessionBase<IUcpSignInSession>, ISignInSession
{
    private readonly DeanonymizationService _deanonymizationService;
    /// <summary>
    /// This class never invokes the factories; they are only passed unchanged into the completion
    /// callbacks.
    /// </summary>
    private readonly Func<IUcpClient> _ucpClientFactory;
    private readonly Func<UcpAccountStatusEventSubscription> _ucpAccountStatusEventSubscription;
    private readonly Func<UcpConnectionStatusEventSubscription> _ucpConnectionStatusEventSubscription;
    
    public SignInSession(
        IUcpSignInSession ucpSession,
        DeanonymizationService deanonymizationService, 
        IUcpResultCode<UcpResultCode> ucpResultCodeConverter,
        Func<IUcpClient> ucpClientFactory,
        Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription,
        Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription): base(ucpSession, ucpResultCodeConverter, ComponentTracer.Get("SignInSession"))
    {
        // The guard's return value is what gets stored, so each dependency is checked and assigned
        // in one step.
        _ucpClientFactory = Guard.EnsureArgumentIsNotNull(ucpClientFactory, nameof (ucpClientFactory));
        _deanonymizationService = Guard.EnsureArgumentIsNotNull(deanonymizationService, nameof (deanonymizationService));
        _ucpAccountStatusEventSubscription = Guard.EnsureArgumentIsNotNull(ucpAccountStatusEventSubscription, nameof (ucpAccountStatusEventSubscription));
        _ucpConnectionStatusEventSubscription = Guard.EnsureArgumentIsNotNull(ucpConnectionStatusEventSubscription, nameof (ucpConnectionStatusEventSubscription));
    }

    public ICancellable SignIn(IUcpSessionCallback callback, UcpLoginData data)
    {
        // The captcha type is turned into text by string interpolation, which calls its ToString,
        // while the token is passed as is.
        var controller = UcpNativeSession.LoginAccount(
            data.Login, data.Password, $"{data.CaptchaType}", data.CaptchaToken,
            new SignInSessionCompletedCallback(callback, data, _deanonymizationService, _ucpClientFactory,  _ucpAccountStatusEventSubscription, _ucpConnectionStatusEventSubscription));

        // The native login can return no controller, and the null-conditional then returns null
        // instead of throwing, so callers of SignIn must accept a null ICancellable.
        return controller?.ToCancellable();
    }

    public ICancellable RenewSecretCode(IUcpSessionCallback callback)
    {
        // Only the UI callback is wrapped here, so a renewal carries no login data or factories.
        return UcpNativeSession.RenewSecretCodeAsync(new UcpSecretCodeRenewalNativeCallback(callback)).ToCancellable();
    }

    public ICancellable SendSecretCode(IUcpSessionCallback callback, UcpLoginData data)
    {

        // Only the secret code goes to the native call; the whole login data travels in the
        // callback so completion can use it.
        return UcpNativeSession.SendSecretCodeAsync(data.SecretCode,
            new SignInWithSecretCodeCompletedCallback(callback, data, _deanonymizationService, _ucpClientFactory, _ucpAccountStatusEventSubscription, _ucpConnectionStatusEventSubscription)).ToCancellable();
    }

    public ICancellable ChangeAuthFactor(IUcpSessionCallback callback, string factor)
    {
        // The factor string is forwarded untouched; nothing here checks its value.
        return UcpNativeSession.ChangeAuthFactorAsync(factor, new ChangeAuthFactorCompletedCallback(callback)).ToCancellable();
    }
}
