/*
 * Install and run states; NotInstalled is the zero default value.
 */
namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    public enum KisStates
    {
        NotInstalled,
        Installed,
        Running,
        NeedsReboot
    }
}
