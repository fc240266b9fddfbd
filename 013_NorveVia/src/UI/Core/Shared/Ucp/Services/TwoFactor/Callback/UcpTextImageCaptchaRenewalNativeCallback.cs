/*
 * Adapts native captcha renewal results for a text-image captcha callback. A renewed native
 * captcha is wrapped as a TextImageCaptcha, and an integer error is converted to a UcpResultCode
 * before it is passed on.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using Captcha = NorveVia.Platform.NativeInterop.Eka.Ucp.Captcha;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;

public sealed class UcpTextImageCaptchaRenewalNativeCallback
    : UcpCallbackBase,
      ICaptchaRenewalCallback2,
      IUnknownInterface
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

    /// <summary>
    /// A null captcha fails the guard before anything is traced or forwarded. Otherwise the method
    /// returns true once the callback has been told.
    /// </summary>
    public bool OnCaptchaRenewed(Captcha newCaptcha)
    {
        Guard.ArgumentIsNotNull(newCaptcha);
        TraceInfo($".{nameof(OnCaptchaRenewed)} [{StructLogger.ToString(newCaptcha)}]");
        // Only CaptchaProperty is carried over into the TextImageCaptcha.
        _callback.OnCaptchaRenewed(new TextImageCaptcha(newCaptcha.CaptchaProperty));
        return true;
    }

    public bool OnError(int resultCode)
    {
        TraceWarning($".{nameof(ITextImageCaptchaRenewalCallback.OnCaptchaRenewalError)} [{StructLogger.ToString(resultCode)}]");
        // The injected converter turns the raw native int into a UcpResultCode. The trace uses the
        // callback's error-method name.
        _callback.OnCaptchaRenewalError(_ucpResultCodeConverter.Cast(resultCode));
        return true;
    }
}
