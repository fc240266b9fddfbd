/*
 * Implements the captcha renewal callback by forwarding the new captcha or the error code to
 * settable delegates. The explicit implementation keeps the methods off the public surface, and an
 * unset delegate silently drops the notification.
 */
using System;
using NorveVia.UI.Core.Ucp;

namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
    internal class DelegateCaptchaRenewalCallback : ICaptchaRenewalCallback
    {
        public Action<Captcha> OnCaptchaRenewedAction { get; set; }

        public Action<int> OnCaptchaRenewalErrorAction { get; set; }

        void ICaptchaRenewalCallback.OnCaptchaRenewed(Captcha newCaptcha)
        {
            OnCaptchaRenewedAction?.Invoke(newCaptcha);
        }

        void ICaptchaRenewalCallback.OnCaptchaRenewalError(int error)
        {
            OnCaptchaRenewalErrorAction?.Invoke(error);
        }
    }
}
