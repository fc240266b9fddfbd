/*
 * Login, password and captcha fields shared by UcpLoginData and UcpAccountRegistrationData.
 */
#nullable enable
namespace NorveVia.UI.Core.Shared.Ucp;

using System.Security;

public abstract class UcpAccountData
{
    public string? Login { get; set; }
    public SecureString? Password { get; set; }
    public CaptchaType CaptchaType { get; set; }
    public string? CaptchaToken { get; set; }
}
