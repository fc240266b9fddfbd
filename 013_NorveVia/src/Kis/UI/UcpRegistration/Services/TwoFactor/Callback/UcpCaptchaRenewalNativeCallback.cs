/*
 * Passes native captcha-renewal results to the UI ICaptchaRenewalCallback. A renewed native
 * captcha becomes a UI Captcha that carries only its CaptchaProperty, and an error code is traced
 * as a warning and passed to OnCaptchaRenewalError. In this file the Captcha alias names the
 * native type, unlike the other callback files.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using Captcha = NorveVia.Platform.NativeInterop.Eka.Ucp.Captcha;
namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
    public sealed class UcpCaptchaRenewalNativeCallback : UcpCallbackBase, ICaptchaRenewalCallback2
	{
        public UcpCaptchaRenewalNativeCallback(ICaptchaRenewalCallback captchaRenewalCallback)
        {
            Guard.ArgumentIsNotNull(captchaRenewalCallback);

	        _callback = captchaRenewalCallback;
        }

		/// <summary>
		///  Callback получил обновленную каптчу, нужно взять у нее данные и обновить UI
		/// </summary>
		public bool OnCaptchaRenewed(Captcha newCaptcha)
		{
			// A null captcha fails here, before tracing or forwarding, so the UI callback gets
			// neither a renewal nor an error.
			Guard.ArgumentIsNotNull(newCaptcha);

			TraceInfo($".{nameof(OnCaptchaRenewed)}({StructLogger.ToString(newCaptcha)})");
			// The full name is needed because the Captcha alias here points at the native type.
			_callback.OnCaptchaRenewed(new NorveVia.UI.Core.Ucp.Captcha(newCaptcha.CaptchaProperty));
			return true;
		}

		public bool OnError(int resultCode)
		{
			Tracer.TraceWarning($".{nameof(OnError)}({StructLogger.ToString(resultCode)})");
			_callback.OnCaptchaRenewalError(resultCode);
			return true;
		}

        private readonly ICaptchaRenewalCallback _callback;
    }
}
