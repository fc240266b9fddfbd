/*
 * Holds a nullable check value next to a separate boolean flag.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    public struct CheckedState
    {
        public bool? IsChecked { get; set; }
        public bool IsCached { get; set; }
    }
}
