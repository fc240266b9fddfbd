/*
 * Adapts the native captcha and secret-code renewal callbacks to a UI-core session callback. Each
 * handler logs its input, converts native data to UI-core types, forwards it, and returns true.
 * The handlers are explicit interface implementations, so callers reach them only through the
 * native interfaces. This also keeps apart the two OnError methods, which report to different
 * UI-core error methods.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using EkaInterface = NorveVia.Platform.NativeInterop.Eka.Ucp;
using SecretCodeParams = NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback
{
    public class UcpNativeCallback : UcpCallbackBase ,EkaInterface.ICaptchaRenewalCallback2, EkaInterface.ISecretCodeRenewalCallback2
    {
        public UcpNativeCallback(NorveVia.UI.Core.Ucp.IUcpSessionCallback callback)
        {
            Guard.ArgumentIsNotNull(callback);
            Callback = callback;
        }

        /// <summary>
        /// Protected so that derived callbacks can forward to the same UI-core callback.
        /// </summary>
        protected NorveVia.UI.Core.Ucp.IUcpSessionCallback Callback { get; }

        bool EkaInterface.ICaptchaRenewalCallback2.OnCaptchaRenewed(EkaInterface.Captcha newCaptcha)
        {
            Guard.ArgumentIsNotNull(newCaptcha);

            TraceInfo($".OnCaptchaRenewed({StructLogger.ToString(newCaptcha)})");
            Callback.OnCaptchaRenewed(new NorveVia.UI.Core.Ucp.Captcha(newCaptcha.CaptchaProperty));

            return true;
        }

        bool EkaInterface.ICaptchaRenewalCallback2.OnError(int resultCode)
        {
            Tracer.TraceWarning($".OnError({StructLogger.ToString(resultCode)})");
            Callback.OnCaptchaRenewalError(resultCode);

            return true;
        }

        /// <summary>
        /// Unlike the captcha handler, secretCode is not null-checked before conversion.
        /// </summary>
        bool ISecretCodeRenewalCallback2.OnSecretCodeRenewed(SecretCodeParams secretCode)
        {
            TraceInfo($".OnSecretCodeRenews({StructLogger.ToString(secretCode)})");
            Callback.OnSecredCodeRenewed(secretCode.Convert());

            return true;
        }

        bool ISecretCodeRenewalCallback2.OnSecretCodeRenewed2(int status, EkaInterface.AuthFactorParams authFactor)
        {
            // The status is ignored. The cast is needed because the target method exists only as
            // an explicit interface implementation.
            return ((ISecretCodeRenewalCallback2)this).OnSecretCodeRenewed(authFactor.SecretCodeParams);
        }

        bool ISecretCodeRenewalCallback2.OnError(int resultCode)
        {
            Tracer.TraceWarning($".OnError({StructLogger.ToString(resultCode)})");
            Callback.OnSecredCodeRenewalError(resultCode);

            return true;
        }
    }
}
