/*
 * Adapts the captcha command interface to two settable delegates, so a caller wires renew and send
 * behavior without a subclass. If a delegate is not set, the matching call does nothing.
 */
using System;
using NorveVia.Kis.UI.Ucp.Chat.Messages;

namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
    internal class DelegateCaptchaCommandController : ICaptchaCommandController
    {
        public Action OnRenewCaptchaAction { get; set; }

        public Action<string> OnSendCaptchaAction { get; set; }

        public void RenewCaptcha()
        {
            OnRenewCaptchaAction?.Invoke();
        }

        public void SendCaptcha(string recognizedCaptcha)
        {
            OnSendCaptchaAction?.Invoke(recognizedCaptcha);
        }
    }
}
