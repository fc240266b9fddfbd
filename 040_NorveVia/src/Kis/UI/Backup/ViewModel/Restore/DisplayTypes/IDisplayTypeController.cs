/*
 * Supplies a Type string and has a hook, OnDisplayTypeRetrieved, for when that type's display data
 * is retrieved.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.DisplayTypes
{
    public interface IDisplayTypeController
    {
        string Type { get; }
        void OnDisplayTypeRetrieved();
    }
}
