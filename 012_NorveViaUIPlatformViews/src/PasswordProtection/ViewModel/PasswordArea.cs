/*
 * Five password areas, Settings through UninstallApplication, numbered from zero by default.
 */
namespace NorveVia.UI.Platform.Views.PasswordProtection.ViewModel
{
    public enum PasswordArea
    {
        Settings,
        ParentalControl,
        Backup,
        ExitApplication,
        UninstallApplication
    }
}
