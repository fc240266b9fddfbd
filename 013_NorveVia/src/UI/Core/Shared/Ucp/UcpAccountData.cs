/*
 * Login credentials and captcha answer that both the login and registration data extend.
 */
using System.Security;

namespace NorveVia.UI.Core.Shared.Ucp;

public abstract class UcpAccountData
{
    public string Login { get; set; }

    public SecureString Password { get; set; }

    public CaptchaType CaptchaType { get; set; }

    public string CaptchaToken { get; set; }
}
