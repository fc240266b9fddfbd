/*
 * A captcha-capable session that checks whether an account exists, either plainly or with a
 * captcha type and token. Each call returns a handle that can cancel it.
 */
using NorveVia.UI.Core.Shared.Ucp;

namespace NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;

public interface IUcpAccountExistenceChecker : ICaptchaSession
{
    ICancellable CheckAccount(IUcpAccountExistenceCallback callback);
    ICancellable CheckAccountWithCaptcha(CaptchaType captchaType, string captchaToken, IUcpAccountExistenceCallback callback);
}
