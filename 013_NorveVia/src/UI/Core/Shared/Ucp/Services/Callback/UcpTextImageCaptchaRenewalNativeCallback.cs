/*
 * Adapts the native captcha renewal callback to a managed ITextImageCaptchaRenewalCallback. A
 * renewed captcha is wrapped as a TextImageCaptcha, and an integer error code is converted through
 * the injected result-code converter before being forwarded.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using Captcha = NorveVia.Platform.NativeInterop.Eka.Ucp.Captcha;

namespace NorveVia.UI.Core.Shared.Ucp.Services.Callback
{
    public sealed class UcpTextImageCaptchaRenewalNativeCallback : UcpCallbackBase, ICaptchaRenewalCallback2, IUnknownInterface
    {
        private readonly ITextImageCaptchaRenewalCallback _callback;

        private readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;

        public UcpTextImageCaptchaRenewalNativeCallback(ITextImageCaptchaRenewalCallback captchaRenewalCallback,
                                                        IUcpResultCode<UcpResultCode> ucpResultCodeConverter)
        {
            Guard.ArgumentIsNotNull(captchaRenewalCallback);
            _callback = Guard.EnsureArgumentIsNotNull(captchaRenewalCallback);
            _ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter);
        }

        public bool OnCaptchaRenewed(Captcha newCaptcha)
        {
            Guard.ArgumentIsNotNull(newCaptcha);
            Tracer.TraceMethodInfo(StructLogger.ToString(newCaptcha));
            // Only the native captcha's CaptchaProperty is carried into the managed
            // TextImageCaptcha.
            _callback.OnCaptchaRenewed(new TextImageCaptcha(newCaptcha.CaptchaProperty));

            // Both handlers return true after forwarding, whatever the managed callback does.
            return true;
        }

        public bool OnError(int resultCode)
        {
            Tracer.TraceMethodWarning(StructLogger.ToString(resultCode));
            // The int comes either from native code or from the controller's start-failure path,
            // and Cast maps it to UcpResultCode.
            _callback.OnCaptchaRenewalError(_ucpResultCodeConverter.Cast(resultCode));

            return true;
        }
    }
}
