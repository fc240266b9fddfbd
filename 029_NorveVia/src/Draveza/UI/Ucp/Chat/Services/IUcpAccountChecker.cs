/*
 * Starts account and captcha work and reports results through the callbacks passed in rather than
 * return values; the second check also sends the recognized captcha text.
 */
namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
	public interface IUcpAccountChecker
	{
		void CheckAccountAsync(global::NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence.IAccountExistenceCallback callback);

		void CheckAccountWithCaptchaAsync(string recognizedCaptcha, global::NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence.IAccountExistenceCallback callback);

		void RenewCaptchaAsync(global::NorveVia.UI.Core.Ucp.ICaptchaRenewalCallback callback);
	}
}
