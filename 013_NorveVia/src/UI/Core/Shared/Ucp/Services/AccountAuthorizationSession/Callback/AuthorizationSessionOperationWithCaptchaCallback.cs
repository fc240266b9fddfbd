/*
 * Adds captcha handling to the generic session error handling, as a shared base for
 * authorization-session operation callbacks that a captcha challenge can interrupt. The native
 * error code is converted to the UI result code, and the offered captcha services are mapped into
 * UI settings. The user callback is then asked to show a captcha and is given the converted error.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession.Callback;

internal abstract class AuthorizationSessionOperationWithCaptchaCallback: AuthorizationSessionOperationWithErrorCallback<IAccountAuthorizationSessionCallback>,
   IAuthorizationSessionOperationWithCaptcha
{
   protected AuthorizationSessionOperationWithCaptchaCallback(IAccountAuthorizationSessionCallback userCallback,
                                                              IUcpResultCode<UcpResultCode> resultCodeConverter) : base(userCallback,
                                                                                                                        resultCodeConverter)
   {
   }

   public bool OnCaptchaError(int error,
                              CaptchaErrorParams2 param)
   {
      var operationError = _ucpResultCodeConverter.Cast(error);
      Tracer.TraceMethodWarning(StructLogger.ToString(error),
                                nameof(OnCaptchaError));
      // Each native captcha entry becomes one settings object holding its converted type and its
      // hCaptcha site key. ToList materializes the list before it is handed on, so its order and
      // count match the native list.
      var captchaServices = param.AvailableCaptchaServices.Select(captchaSettings => new CaptchaServiceSettings
                                                                  {
                                                                     Type        = StructConverter.ToCaptchaType(captchaSettings.CaptchaType),
                                                                     SiteKeyToken = captchaSettings.HCaptchaSitekey
                                                                  })
                                 .ToList();
      _userCallback.OnCaptchaRequired(new UcpCaptchaParameters(captchaServices,
                                                               Array.Empty<byte>()),
                                      operationError);
      return true;
   }
}
