/*
 * Wraps one BackupFileCategory as a selectable wizard entry. It adds an optional command, plus a
 * file count and total size that callers assign after construction and that are stored through
 * SetProperty.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;

using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models;

public sealed class FileCategoryViewModel : FileTypeViewModel
{
    /// <summary>
    /// Chains to the two-argument constructor with a null command, so entries built this way expose
    /// a null SelectFilesByCategoryCommand.
    /// </summary>
    public FileCategoryViewModel(BackupFileCategory category)
        : this(category, null)
    {
    }

    public FileCategoryViewModel(BackupFileCategory category, ICommand selectFilesByCategoryCommand)
    {
        Category = category;
        SelectFilesByCategoryCommand = selectFilesByCategoryCommand;
    }

    public BackupFileCategory Category
    {
        get;
    }

    public ICommand SelectFilesByCategoryCommand
    {
        get;
    }

    public ulong FileCount
    {
        get
        {
            return _fileCount;
        }

        set
        {
            SetProperty(ref _fileCount, value, nameof(FileCount));
        }
    }

    /// <summary>
    /// Held as a double, unlike the ulong count; the code does not fix its unit.
    /// </summary>
    public double FilesSize
    {
        get
        {
            return _filesSize;
        }

        set
        {
            SetProperty(ref _filesSize, value, nameof(FilesSize));
        }
    }

    private ulong _fileCount;
    private double _filesSize;
}
