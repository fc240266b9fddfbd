/*
 * Holds one predefined backup file category together with its total size and a flag showing
 * whether that size has been computed yet. Both properties raise change notifications, so bindings
 * update when the size arrives later.
 */
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore;

public sealed class RestoreFilesListCategoryItemViewModel : BaseViewModel
{
    private bool _isSizeCalculated;
    private ulong _filesSize;

    public PredefinedBackupFileCategory Category { get; init; }

    public ulong FilesSize
    {
        get => _filesSize;
        set => SetProperty(ref _filesSize, value);
    }

    public bool IsSizeCalculated
    {
        get => _isSizeCalculated;
        set => SetProperty(ref _isSizeCalculated, value);
    }
}
