/*
 * Lists file scan modes; Smart is 0 and so the value of an unset field.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus
{
    public enum ScanMode
    {
        Smart,
        All,
        OnAccess,
        OnExecute
    }
}
