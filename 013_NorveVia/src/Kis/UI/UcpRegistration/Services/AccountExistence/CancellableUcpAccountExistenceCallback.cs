/*
 * Wraps an account-existence callback. Each of its three results (captcha error, error, success)
 * is forwarded with its arguments unchanged, but only through the base wrapper's CheckCanceled,
 * which receives the call as a delegate instead of invoking the wrapped implementation directly.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;

namespace NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence
{
    public sealed class CancellableUcpAccountExistenceCallback :
        CancellableUcpSessionCallbackWrapperBase<IUcpAccountExistenceCallback>,
        IUcpAccountExistenceCallback
    {
        public CancellableUcpAccountExistenceCallback(IUcpAccountExistenceCallback implementation) : base(implementation)
        {
           
        }

        public void OnCaptchaError(UcpResultCode errorCode, UcpCaptchaParameters captchaParameters)
        {
            CheckCanceled(() => UcpCallbackImplementation.OnCaptchaError(errorCode, captchaParameters));
        }

        public void OnError(UcpResultCode errorCode)
        {
            CheckCanceled(() => UcpCallbackImplementation.OnError(errorCode));
        }

        public void OnSuccess(AccountExistenceStatus result)
        {
            CheckCanceled(() => UcpCallbackImplementation.OnSuccess(result));
        }
    }
}
