/*
 * A nullable check state paired with a flag marking it cached.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    public struct CheckedState
    {
        public bool? IsChecked { get; set; }
        public bool IsCached { get; set; }
    }
}
