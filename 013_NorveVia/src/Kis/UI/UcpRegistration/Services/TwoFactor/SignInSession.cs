/*
 * Runs sign-in steps on a native sign-in session: password login, sending and renewing the secret
 * code, and changing the auth factor. Each method wraps the caller's callback in a native
 * completion callback. The login and secret code steps also give that callback the login data and
 * the registration-by-token service. Started operations come back as cancellable handles.
 */
using System;

using NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using ICancellable = NorveVia.UI.Core.Shared.Ucp.ICancellable;
using ICaptchaSession = NorveVia.UI.Core.Shared.Ucp.ICaptchaSession;
using IUcpSessionCallback = NorveVia.UI.Core.Shared.Ucp.IUcpSessionCallback;
using UcpLoginData = NorveVia.UI.Core.Shared.Ucp.UcpLoginData;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor;

/// <summary>
/// Represents an ucp sign in session.
/// </summary>
public sealed class SignInSession : UcpSessionBase<IUcpSignInSession>, NorveVia.UI.Core.Shared.Ucp.ISignInSession, ICaptchaSession
{
  /// <summary>
  /// Passed to the login and secret code completion callbacks, which need it to register by token
  /// on success.
  /// </summary>
  private readonly IUcpRegistrationByTokenService _registrationByTokenService;

  /// <summary>
  /// Initializes a new instance of the <see cref="SignInSession"/> class.
  /// </summary>
  /// <param name="ucpNativeSession">The native session.</param>
  /// <param name="registrationByTokenService">Ucp server registration by token service.</param>
  /// <param name="ucpResultCodeConverter">Converter for ucp result codes.</param>
  /// <param name="tracer">Tracer.</param>
  public SignInSession(
  IUcpSignInSession ucpNativeSession,
  IUcpRegistrationByTokenService registrationByTokenService,
  IUcpResultCode<UcpResultCode> ucpResultCodeConverter,
  ComponentTracer tracer)
  : base(ucpNativeSession, ucpResultCodeConverter, tracer)
  {
    _registrationByTokenService = Guard.EnsureArgumentIsNotNull(registrationByTokenService);
  }

  /// <inheritdoc/>
  public ICancellable SignIn(IUcpSessionCallback callback, UcpLoginData data)
  {
    // The captcha type is sent as its enum name. If LoginAccount returns null, SignIn returns null
    // too, because of the null-conditional ToCancellable call.
    return UcpNativeSession.LoginAccount(
      data.Login,
      data.Password,
      $"{data.CaptchaType}",
      data.CaptchaToken,
      new SignInSessionCompletedCallback(callback, data, _registrationByTokenService))?.ToCancellable();
  }

  /// <inheritdoc/>
  [Obsolete]
  public ICancellable RenewSecretCode(IUcpSessionCallback callback)
  {
    // This overload always throws NotSupportedException. Callers must use the overload that takes
    // ISecretCodeRenewalCompleteCallback.
    throw new NotSupportedException();
  }

  /// <inheritdoc />
  public ICancellable RenewSecretCode(ISecretCodeRenewalCompleteCallback callback)
  {
    // The native renewal callback gets the result code converter, so renewal errors reach the
    // caller as UcpResultCode values.
    return UcpNativeSession.RenewSecretCodeAsync(
      new UcpSecretCodeRenewalNativeCallback(callback, _ucpResultCodeConverter)).ToCancellable();
  }

  /// <inheritdoc/>
  public ICancellable SendSecretCode(IUcpSessionCallback callback, UcpLoginData data)
  {
    // Only the secret code goes to the native call. The full login data goes to the completion
    // callback, together with the registration-by-token service.
    return UcpNativeSession.SendSecretCodeAsync(
      data.SecretCode,
      new SignInWithSecretCodeCompletedCallback(callback, data, _registrationByTokenService)).ToCancellable();
  }

  /// <inheritdoc />
  public ICancellable ChangeAuthFactor(IUcpSessionCallback callback, string factor)
  {
    // Unlike the login steps, this completion callback gets only the caller's callback, with no
    // login data or registration service.
    return UcpNativeSession.ChangeAuthFactorAsync(factor, new ChangeAuthFactorCompletedCallback(callback)).ToCancellable();
  }
}
