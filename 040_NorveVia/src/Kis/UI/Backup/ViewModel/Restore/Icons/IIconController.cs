/*
 * Gives an icon key, holds a settable IconType, and has a hook for when the icon is retrieved.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons
{
    public interface IIconController
    {
        string IconKey { get; }
        IconType IconType { get; set; }
        void OnIconRetrieved();
    }
}
