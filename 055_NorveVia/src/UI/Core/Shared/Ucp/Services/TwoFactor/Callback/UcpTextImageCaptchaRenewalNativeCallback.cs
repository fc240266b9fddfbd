/*
 * Adapts native captcha-renewal results into calls on an ITextImageCaptchaRenewalCallback such as
 * TextImageCaptchaSource. A renewed native Captcha is rewrapped as a TextImageCaptcha from its
 * CaptchaProperty bytes. An integer failure code is cast to UcpResultCode through the injected
 * converter before it is forwarded. Both handlers return true.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using Captcha = NorveVia.Platform.NativeInterop.Eka.Ucp.Captcha;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback
{
    public sealed class UcpTextImageCaptchaRenewalNativeCallback : UcpCallbackBase, ICaptchaRenewalCallback2
    {
        public UcpTextImageCaptchaRenewalNativeCallback(ITextImageCaptchaRenewalCallback captchaRenewalCallback, IUcpResultCode<UcpResultCode> ucpResultCodeConverter)
        {
            Guard.ArgumentIsNotNull(captchaRenewalCallback);
            _callback = Guard.EnsureArgumentIsNotNull(captchaRenewalCallback);
            _ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter);
        }

        public bool OnCaptchaRenewed(Captcha newCaptcha)
        {
            // A null captcha fails the guard before anything is traced or forwarded.
            Guard.ArgumentIsNotNull(newCaptcha);
            TraceInfo(".OnCaptchaRenewed [" + StructLogger.ToString(newCaptcha) + "]");

            _callback.OnCaptchaRenewed(new TextImageCaptcha(newCaptcha.CaptchaProperty));
            return true;
        }

        public bool OnError(int resultCode)
        {
            TraceWarning(".OnCaptchaRenewalError [" + StructLogger.ToString(resultCode) + "]");

            _callback.OnCaptchaRenewalError(_ucpResultCodeConverter.Cast(resultCode));
            return true;
        }

        private readonly ITextImageCaptchaRenewalCallback _callback;
        private readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;
    }
}
