/*
 * Creates a new account on a native sign-up session. The caller's registration data is split into
 * login, password, creation parameters and captcha fields for the native call. Completion goes to
 * a callback that wraps the caller's callback with the same data and the registration-by-token
 * service.
 */
using NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using ICancellable = NorveVia.UI.Core.Shared.Ucp.ICancellable;
using ICaptchaSession = NorveVia.UI.Core.Shared.Ucp.ICaptchaSession;
using ISignUpSession = NorveVia.UI.Core.Shared.Ucp.ISignUpSession;
using IUcpSessionCallback = NorveVia.UI.Core.Shared.Ucp.IUcpSessionCallback;
using UcpAccountRegistrationData = NorveVia.UI.Core.Shared.Ucp.UcpAccountRegistrationData;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor;

/// <summary>
/// Represents an ucp sign up session.
/// </summary>
public sealed class SignUpSession : UcpSessionBase<IUcpSignUpSession>, ISignUpSession, ICaptchaSession
{
  /// <summary>
  /// Initializes a new instance of the <see cref="SignUpSession"/> class.
  /// </summary>
  /// <param name="ucpSession">The native ucp session.</param>
  /// <param name="ucpResultCodeConverter">Converter for ucp result codes.</param>
  /// <param name="registrationByTokenService">Ucp server registration by token service.</param>
  public SignUpSession(IUcpSignUpSession ucpSession, IUcpResultCode<UcpResultCode> ucpResultCodeConverter, IUcpRegistrationByTokenService registrationByTokenService)
    : base(ucpSession, ucpResultCodeConverter, ComponentTracer.Get(nameof(SignUpSession)))
  {
    // The guard rejects a null registration service when the session is built, not later when the
    // account is created.
    _registrationByTokenService = Guard.EnsureArgumentIsNotNull(registrationByTokenService);
  }

  /// <inheritdoc/>
  public ICancellable CreateAccount(IUcpSessionCallback callback, UcpAccountRegistrationData data)
  {
    // The captcha type is sent as its enum name. A null native result makes CreateAccount return
    // null instead of a handle.
    return UcpNativeSession.CreateAccount(
      data.Login,
      data.Password,
      data.ToAccountCreationParameters(),
      $"{data.CaptchaType}",
      data.CaptchaToken,
      new SignUpSessionCompleteCallback(callback, data, _registrationByTokenService))?.ToCancellable();
  }

  /// <summary>
  /// Set only in the constructor and passed to each sign-up completion callback.
  /// </summary>
  private readonly IUcpRegistrationByTokenService _registrationByTokenService;
}
