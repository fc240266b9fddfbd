/*
 * The four pages of the parental-control password flow, from login to applying the password.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel
{
    public enum PasswordPageState
    {
        LoginPage,
        PasswordPage,
        PasswordAreaPage,
        ApplyPasswordForParentalControlPage
    }
}
