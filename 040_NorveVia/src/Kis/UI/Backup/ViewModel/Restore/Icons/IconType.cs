/*
 * Kinds of icon for restore tree items, with separate cases for the Desktop and MyDocuments
 * folders.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons
{
    public enum IconType
    {
        Root,
        File,
        Folder,
        UsualFolder,
        Desktop,
        MyDocuments
    }
}
