/*
 * Turns the account-existence callback interface into three settable delegates so a caller can
 * handle a check's outcome with lambdas. Success passes the existence status, while plain errors
 * and captcha errors go to separate handlers. Both captcha-error overloads feed the same delegate,
 * and the second drops its captcha parameters. An unset delegate makes the matching notification a
 * no-op.
 */
using System;
using NorveVia.Kis.BL;
using NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;

namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
    internal class DelegateCheckAccountCallback : EkaLikeObject, IAccountExistenceCallback
    {
        public Action<AccountExistenceStatus> OnSuccessAction { get; set; }

        public Action<UcpResultCode> OnErrorAction { get; set; }

        public Action<UcpResultCode> OnCaptchaErrorAction { get; set; }

        void IAccountExistenceCallback.OnSuccess(AccountExistenceStatus result)
        {
            OnSuccessAction?.Invoke(result);
        }

        void IAccountExistenceCallback.OnError(UcpResultCode errorCode)
        {
            OnErrorAction?.Invoke(errorCode);
        }

        void IAccountExistenceCallback.OnCaptchaError(UcpResultCode errorCode)
        {
            OnCaptchaErrorAction?.Invoke(errorCode);
        }

        void IAccountExistenceCallback.OnCaptchaError(UcpResultCode errorCode, UcpCaptchaParameters ucpCaptchaParameters)
        {
            OnCaptchaErrorAction?.Invoke(errorCode);
        }
    }
}
