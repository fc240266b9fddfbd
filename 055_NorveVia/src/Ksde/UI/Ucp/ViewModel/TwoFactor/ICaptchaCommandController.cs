/*
 * Contract for captcha commands: renew, cancel, retry, and disabling or enabling navigation.
 */
namespace NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor
{
  public interface ICaptchaCommandController
  {
    void RenewCaptcha();
    void Cancel();
    void Retry();
    void DisableNavigation();
    void EnableNavigation();
  }
}
