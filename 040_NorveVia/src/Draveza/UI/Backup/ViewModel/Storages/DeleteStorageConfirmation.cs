/*
 * Confirmation request that carries the storage view model to be deleted, so whoever handles the
 * confirmation knows which storage is meant.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class DeleteStorageConfirmation : ConfirmationObject
{
    public DeleteStorageConfirmation(BaseBackupStorageViewModel storageViewModel)
    {
        StorageViewModel = storageViewModel.EnsureArgumentIsNotNull(nameof(storageViewModel));
    }

    public BaseBackupStorageViewModel StorageViewModel { get; }
}
