/*
 * Checks whether an account exists for one email and reports the outcome to a session-level user
 * callback. BeginSession asks the factory for a checker bound to the email. If that fails, it
 * reports the converted error together with the email. The service is itself the
 * IUcpAccountExistenceCallback that receives check results, held inside a cancellable wrapper that
 * OnCancel cancels. Plain and captcha checks both run through DoWithSession, and every result
 * handler reaches the user callback through DoAfterSessionCreated.
 */
using NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

using IUcpAccountExistenceChecker = NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence.IUcpAccountExistenceChecker;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor;

/// <summary>
/// The service which wraps callback and session from SDK.
/// Service makes account accessor and checker instances;
/// di and callback converting.
/// </summary>
public sealed class UcpAccountExistenceCheckerService : UcpSessionServiceBaseWithCaptchaController<
  IUcpAccountExistenceCheckerSessionCallback,
  IUcpAccountExistenceCallback,
  IUcpAccountExistenceChecker>,
  IUcpAccountExistenceCallback,
  ICaptchaController
{
  /// <summary>
  /// Built over this instance, so checker results come back to the explicit interface handlers
  /// below, and it is what OnCancel cancels.
  /// </summary>
  private readonly CancellableUcpAccountExistenceCallback _callback;
  private readonly IUcpAccountAccessorWithAccountExistenceChecker _ucpAccountCheckerFactory;
  private readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;
  /// <summary>
  /// Fixed for the life of the service. It is used to create the checker and is passed back with
  /// success and error results.
  /// </summary>
  private readonly string _email;

  /// <summary>
  /// Initializes a new instance of the <see cref="UcpAccountExistenceCheckerService"/> class.
  /// </summary>
  /// <param name="userCallback">Callback which encapsulates on success, captha required and error.</param>
  /// <param name="ucpAccountCheckerFactory">Ucp account checher factory.</param>
  /// <param name="ucpResultCodeConverter">Converter for ucp result codes.</param>
  /// <param name="email">User email.</param>
  public UcpAccountExistenceCheckerService(
    IUcpAccountExistenceCheckerSessionCallback userCallback,
    IUcpAccountAccessorWithAccountExistenceChecker ucpAccountCheckerFactory,
    IUcpResultCode<UcpResultCode> ucpResultCodeConverter,
    string email)
    : base(userCallback, ComponentTracer.Get(nameof(UcpAccountExistenceCheckerService)))
  {
    // Created before the guards run, so it exists even if a later argument check throws.
    _callback = new(this);
    _ucpAccountCheckerFactory = Guard.EnsureArgumentIsNotNull(ucpAccountCheckerFactory);
    _ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter);
    _email = Guard.EnsureArgumentIsNotNullOrEmpty(email);
  }

  /// <inheritdoc/>
  public void CheckAccount()
  {
    DoWithSession(session => session.CheckAccount(_callback));
  }

  /// <inheritdoc/>
  public void SendCaptchaToken(CaptchaType captchaType, string captchaToken)
  {
    // Sends the solved captcha on the same session, with the same result callback as the plain
    // check.
    DoWithSession(session => session.CheckAccountWithCaptcha(captchaType, captchaToken, _callback));
  }

  /// <inheritdoc/>
  protected override void BeginSession()
  {
    // The checker comes through an out parameter and is used only when the result is sOk.
    ResultCode res = _ucpAccountCheckerFactory.MakeAccountChecker(_email, out IUcpAccountExistenceChecker accountChecker);
    if (res == ResultCode.sOk)
    {
      // The guard makes a null checker that comes with sOk throw instead of being stored as the
      // session.
      OnSessionCreated(Guard.EnsureArgumentIsNotNull(accountChecker));
      return;
    }

    Tracer.TraceError($"Failed to create check account existence session with error {res}");
    // The failure is passed both to the session base and, as a converted UcpResultCode with the
    // email, to the user callback.
    SessionCreationError(res);
    UserCallback.OnCheckAccountError(_ucpResultCodeConverter.Cast((int)res), _email);
  }

  /// <inheritdoc/>
  protected override void OnCancel() => _callback.Cancel();

  /// <summary>
  /// Explicit implementation, so these handlers are reached through the interface, as _callback
  /// does, and not as public members of the service.
  /// </summary>
  void IUcpAccountExistenceCallback.OnSuccess(AccountExistenceStatus result)
  {
    DoAfterSessionCreated(() => UserCallback.OnSuccess(result, _email));
  }

  /// <summary>
  /// The captcha parameters come first here, although the native order puts the error code first.
  /// The user callback is asked for a captcha, not told of an error.
  /// </summary>
  void IUcpAccountExistenceCallback.OnCaptchaError(
      UcpResultCode errorCode,
      UcpCaptchaParameters ucpCaptchaParameters)
  {
    DoAfterSessionCreated(() => UserCallback.OnCheckAccountCaptchaRequired(ucpCaptchaParameters, errorCode));
  }

  /// <summary>
  /// Reports the error with the email, in the same form as a failed session creation in
  /// BeginSession.
  /// </summary>
  void IUcpAccountExistenceCallback.OnError(UcpResultCode errorCode)
  {
    DoAfterSessionCreated(() => UserCallback.OnCheckAccountError(errorCode, _email));
  }
}
