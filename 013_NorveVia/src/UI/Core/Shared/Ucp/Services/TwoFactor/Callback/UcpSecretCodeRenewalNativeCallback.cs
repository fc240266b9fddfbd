/*
 * Adapts native secret-code renewal notifications to the UI renewal callback. Three kinds of
 * notice arrive: an older renewal notice carrying only secret code parameters, a newer one
 * carrying a status and auth factor data, and a plain error. Successes are turned into
 * renewed-code data through StructConverter. Failures become a converted UcpResultCode plus a
 * retry delay in seconds, which is 0 when no delay can be derived.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.UI.Core.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;

/// <summary>
/// Handles SecretCode requests.In particular, a generation of a new secret code.
/// </summary>
public sealed class UcpSecretCodeRenewalNativeCallback: UcpCallbackBase,
                                                        ISecretCodeRenewalCallback2
{
   private readonly ISecretCodeRenewalCompleteCallback _secretCodeRenewalCallback;
   private readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;

   public UcpSecretCodeRenewalNativeCallback(ISecretCodeRenewalCompleteCallback secretCodeRenewalCallback,
                                             IUcpResultCode<UcpResultCode>      resultCodeConverter)
   {
      Guard.ArgumentIsNotNull(secretCodeRenewalCallback);

      _secretCodeRenewalCallback = Guard.EnsureArgumentIsNotNull(secretCodeRenewalCallback);
      _ucpResultCodeConverter    = Guard.EnsureArgumentIsNotNull(resultCodeConverter);
   }

   bool ISecretCodeRenewalCallback2.OnSecretCodeRenewed(NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams secretCode)
   {
      Tracer.TraceMethodInfo(StructLogger.ToString(secretCode),
                             nameof(ISecretCodeRenewalCallback2.OnSecretCodeRenewed));

      // The older notice carries no factor information, so the object is built with the default
      // AuthFactorType, a list holding only Phone, and the converted secret code wrapped in an
      // option.
      _secretCodeRenewalCallback.OnSecretCodeRenewed(new(default(AuthFactorType),
                                                         new List<AuthFactorType> { AuthFactorType.Phone },
                                                          Option.FromReference(StructConverter.Convert(secretCode))));

      return true;
   }

   bool ISecretCodeRenewalCallback2.OnSecretCodeRenewed2(int             status,
                                                         NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorParams authFactor)
   {
      Tracer.TraceMethodInfo($"Result={StructLogger.ToString(status)}; AuthFactor={StructLogger.ToString(authFactor)}",
                             nameof(ISecretCodeRenewalCallback2.OnSecretCodeRenewed2));

      var cast = _ucpResultCodeConverter.Cast(status);
      // Only the default value of UcpResultCode takes the renewal path; any other converted status
      // is reported through the renewal error method.
      if (cast == default(UcpResultCode))
      {
         _secretCodeRenewalCallback.OnSecretCodeRenewed(StructConverter.Convert(authFactor));
      }
      else
      {
         var code = authFactor.SecretCodeParams;
         // The delay is renew time minus server time, truncated to whole seconds by the cast: a
         // renew time 30.8 seconds after the server time gives 30. Without a server time the delay
         // is 0.
         var secretCodeRetryDelayInSecs = code.ServerTime != null
                                             ? (uint)(code.SecretCodeRenewTime - code.ServerTime).Value.TotalSeconds
                                             : 0;

         _secretCodeRenewalCallback.OnSecredCodeRenewalError(cast, secretCodeRetryDelayInSecs);
      }

      return true;
   }

   bool ISecretCodeRenewalCallback2.OnError(int resultCode)
   {
      Tracer.TraceMethodWarning(StructLogger.ToString(resultCode), nameof(ISecretCodeRenewalCallback2.OnError));
      // A plain error carries no parameters, so the retry delay is reported as 0.
      _secretCodeRenewalCallback.OnSecredCodeRenewalError(_ucpResultCodeConverter.Cast(resultCode), 0);
      return true;
   }
}
