/*
 * Two password options; None is zero and LoginAndClose is one.
 */
namespace NorveVia.UI.Platform.Views.PasswordProtection.Common
{
    public enum PasswordOptions
    {
        None = 0,
        LoginAndClose = 1,
    }
}
