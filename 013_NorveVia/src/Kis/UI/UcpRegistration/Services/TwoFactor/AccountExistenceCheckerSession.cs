/*
 * Runs account existence checks on a native checker session and turns the native results into
 * calls on a callback the caller supplies. Both entry points wrap the caller's callback in the
 * nested adapter, and the native side calls that adapter back with success, error or captcha
 * error. The adapter converts raw int error codes through the shared result code converter and
 * maps native status and captcha service data into UI types. The plain check reports a failed
 * native start at once through the same adapter and returns null. The captcha check returns the
 * native call's result as a cancellable handle.
 */
using System;
using System.Linq;

using NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;

using IUcpAccountExistenceChecker = NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence.IUcpAccountExistenceChecker;
using NativeAccountExistenceChecker = NorveVia.Platform.NativeInterop.Eka.Ucp.IUcpAccountExistenceChecker;
using ICancellable = NorveVia.UI.Core.Shared.Ucp.ICancellable;
using ICaptchaSession = NorveVia.UI.Core.Shared.Ucp.ICaptchaSession;
using UcpCallbackBase = NorveVia.UI.Core.Shared.Ucp.UcpCallbackBase;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor;

/// <summary>
/// Represents an ucp account existence check session.
/// </summary>
public sealed class AccountExistenceCheckerSession
  : UcpSessionBase<NativeAccountExistenceChecker>, IUcpAccountExistenceChecker, ICaptchaSession
{
  /// <summary>
  /// Turns raw native int error codes into UcpResultCode values; it is shared with every adapter
  /// this session creates.
  /// </summary>
  private readonly IUcpResultCode<UcpResultCode> _resultCodeConverter;

  /// <summary>
  /// Initializes a new instance of the <see cref="AccountExistenceCheckerSession"/> class.
  /// </summary>
  /// <param name="nativeAccountExistenceCheckerSession">Native session used to perform ucp operation.</param>
  /// <param name="resultCodeConverter">Converter for ucp result codes.</param>
  public AccountExistenceCheckerSession(
    NativeAccountExistenceChecker nativeAccountExistenceCheckerSession,
    IUcpResultCode<UcpResultCode> resultCodeConverter)
    : base(nativeAccountExistenceCheckerSession, resultCodeConverter, ComponentTracer.Get(nameof(AccountExistenceCheckerSession)))
  {
    _resultCodeConverter = resultCodeConverter;
  }

  /// <inheritdoc/>
  public ICancellable CheckAccount(IUcpAccountExistenceCallback callback)
  {
    Guard.ArgumentIsNotNull(callback);

    Tracer.TraceDebug("Check account");

    // The adapter keeps the caller's callback and a converter delegate, so native int codes reach
    // the caller as UcpResultCode values.
    var accountCheckCallby = new AccountCheckCompletionCallbackAdapter(callback, code => _resultCodeConverter.Cast(code));
    ResultCode res = UcpNativeSession.CheckAccountAsync(accountCheckCallby, out IAsyncOperationController? controller);

    // A failed start produces no controller, so no cancellable handle can be returned.
    if (res != ResultCode.sOk)
    {
      Tracer.TraceError($"CheckAccountAsync failed with: {res}");
      // A start failure is reported through the same adapter as a later native error, so the
      // caller handles a single error path. The ResultCode is cast to int first, because the
      // adapter converts ints only.
      accountCheckCallby.OnError((int)res);
      return null;
    }

    return controller.ToCancellable();
  }

  /// <inheritdoc/>
  public ICancellable CheckAccountWithCaptcha(CaptchaType captchaType, string captchaToken, IUcpAccountExistenceCallback callback)
  {
    Guard.ArgumentIsNotNull(captchaToken);
    Guard.ArgumentIsNotNull(callback);

    // Only hCaptcha tokens are cut to their first seven characters for the trace, so "abcdefghij"
    // is logged as "abcdefg...". Other captcha types are logged in full. The full token is still
    // sent to the native call below.
    string actualCaptchaToken = captchaType switch
    {
      CaptchaType.hCaptcha => captchaToken[..7] + "...",
      _ => captchaToken
    };

    Tracer.TraceDebug($"Check account with {captchaType} captcha '{actualCaptchaToken}'");

    var accountCheckCallby = new AccountCheckCompletionCallbackAdapter(callback, _resultCodeConverter.Cast);
    // The captcha type's enum name becomes the string the native call expects. The native result
    // is wrapped as a cancellable handle without any result code check.
    return UcpNativeSession.CheckAccountWithCaptcha($"{captchaType}", captchaToken, accountCheckCallby).ToCancellable();
  }

  /// <summary>
  /// Bridges the native completion interface to the UI callback. It traces each outcome and
  /// forwards it once, converted.
  /// </summary>
  private sealed class AccountCheckCompletionCallbackAdapter : UcpCallbackBase, IAccountCheckCompletionCallback, IUnknownInterface
  {
    private readonly IUcpAccountExistenceCallback _callback;
    private readonly Func<int, UcpResultCode> _codeConverter;

    internal AccountCheckCompletionCallbackAdapter(IUcpAccountExistenceCallback callback, Func<int, UcpResultCode> codeConverter)
    {
      _callback = Guard.EnsureArgumentIsNotNull(callback);
      _codeConverter = Guard.EnsureArgumentIsNotNull(codeConverter);
    }

    public bool OnSuccess(AccountCheckResult result)
    {
      Guard.ArgumentIsNotNull(result);

      Tracer.TraceInformation($"Success check account. Status: '{result.AccountExistenceStatus}'");

      // The native status is converted with the Cast extension into the UI AccountExistenceStatus
      // enum before it is forwarded.
      _callback.OnSuccess(result.AccountExistenceStatus.Cast<AccountExistenceStatus>());
      return true;
    }

    public bool OnError(int error)
    {
      Tracer.TraceWarning($"Error check account. ErrorCode = '{error}'");

      _callback.OnError(_codeConverter.Invoke(error));
      return true;
    }

    /// <summary>
    /// Builds one CaptchaServiceSettings per available native captcha service. The type is
    /// converted with ToCaptchaType and the site key is taken from HCaptchaSitekey. An empty byte
    /// array is passed as the second captcha parameter.
    /// </summary>
    public bool OnCaptchaError(int error, CaptchaErrorParams param)
    {
      Tracer.TraceWarning($"Captcha error check account. ErrorCode = '{StructLogger.ToString(error)}', Param = '{StructLogger.ToString(param)}'");

      _callback.OnCaptchaError(
        _codeConverter.Invoke(error),
        new UcpCaptchaParameters(param.AvailableCaptchaServices
          .Select(captchaService => new CaptchaServiceSettings
          {
            Type = captchaService.CaptchaType.ToCaptchaType(),
            SiteKeyToken = captchaService.HCaptchaSitekey
          })
          .ToList(),
          Array.Empty<byte>()));

      return true;
    }
  }
}
