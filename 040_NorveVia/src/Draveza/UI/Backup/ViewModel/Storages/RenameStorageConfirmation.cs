/*
 * Confirmation request for renaming a storage that holds the edited name, trims it, and allows
 * confirmation only while the trimmed name is not empty.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class RenameStorageConfirmation : ConfirmationObject
{
    private string _storageName;

    public RenameStorageConfirmation(string storageName)
    {
        // The name goes through the setter, so the initial value is trimmed too.
        StorageName = storageName.EnsureArgumentIsNotNull(nameof(storageName));
    }

    public string StorageName
    {
        get => _storageName;
        set
        {
            // The raw value is compared before trimming, so " a" against a stored "a" still passes
            // and raises the change events, although the stored name stays "a".
            if (value == _storageName)
                return;

            _storageName = value.Trim();
            RaisePropertyChanged(nameof(StorageName));
            RaisePropertyChanged(nameof(IsStorageNameCorrect));
            ((BaseCommand)ConfirmCommand).RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// A name made only of spaces becomes empty after trimming and so disables confirmation.
    /// </summary>
    public bool IsStorageNameCorrect => !string.IsNullOrEmpty(StorageName);

    protected override bool CanConfirm() => IsStorageNameCorrect;
}
