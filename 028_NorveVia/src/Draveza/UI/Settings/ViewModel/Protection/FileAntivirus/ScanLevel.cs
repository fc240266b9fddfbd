/*
 * Three scan depths, Light to Deep, with values 0 to 2.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus
{
    public enum ScanLevel
    {
        Light,
        Medium,
        Deep
    }
}
