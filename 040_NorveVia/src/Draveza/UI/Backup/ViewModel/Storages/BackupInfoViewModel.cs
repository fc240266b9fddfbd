/*
 * Immutable pair of a backup's id and display name, compared by value.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed record BackupInfoViewModel(string Id, string Name)
{
}
