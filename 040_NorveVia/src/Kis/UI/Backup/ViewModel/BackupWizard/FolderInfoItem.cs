using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;

/// <summary>
/// A folder chosen on the select-files step, with the counts that SelectFilesViewModel refreshes
/// from the data set while it is monitored.
/// </summary>
public sealed class FolderInfoItem : BaseViewModel
{
    private ulong _filesCount;
    private ulong _selectedFilesCount;
    private ulong _size;

    public FolderInfoItem(string fullPath)
    {
        FullPath = Guard.EnsureArgumentIsNotNull(fullPath);
    }

    public string FullPath { get; }

    /// <summary>
    /// All files of the folder, excluded ones included.
    /// </summary>
    public ulong FilesCount
    {
        get => _filesCount;
        set => SetProperty(ref _filesCount, value);
    }

    /// <summary>
    /// The files of the folder that will be backed up.
    /// </summary>
    public ulong SelectedFilesCount
    {
        get => _selectedFilesCount;
        set => SetProperty(ref _selectedFilesCount, value);
    }

    /// <summary>
    /// The total size of the selected files.
    /// </summary>
    public ulong Size
    {
        get => _size;
        set => SetProperty(ref _size, value);
    }
}
