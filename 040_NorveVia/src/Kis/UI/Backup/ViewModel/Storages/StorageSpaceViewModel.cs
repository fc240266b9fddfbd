/*
 * Exposes a storage's byte counts and the fractions derived from them, plus a command that opens
 * the cleanup dialog. Activate subscribes to storage-size and backup-task events and loads the
 * counts, and Deactivate removes the same handlers. A size change reloads the counts and notifies
 * every property, while a task change only re-checks whether cleanup may run.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.ViewModel.Common;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class StorageSpaceViewModel : BaseViewModel, IActivationAware
{
    private readonly Models.Storages.Storage _storage;
    private readonly BackupTaskProvider _taskProvider;
    private ulong _requiredSpace;

    public StorageSpaceViewModel(Models.Storages.Storage storage, BackupTaskProvider taskProvider, IBackupViewNavigator backupNavigator)
      : base(nameof(Backup))
    {
        Guard.ArgumentIsNotNull(backupNavigator);
        _taskProvider = taskProvider.EnsureArgumentIsNotNull();
        _storage = storage.EnsureArgumentIsNotNull();

        // Cleanup can run only while no running task in the provider targets this same storage;
        // the task event handlers below make the command re-query this predicate.
        ClearStorageCommand = new BackupCommand(BackupAction.ClearStorage,
            new DelegateCommand(() => backupNavigator.ShowCleanupStorageDialog(storage), () => taskProvider.Filters.RunningTasks().None(task => task.Storage.Equals(storage))));
    }

    public BackupCommand ClearStorageCommand { get; }

    public ulong StorageSpace { get; private set; }
    public ulong FreeSpace { get; private set; }
    public ulong TotalSpace { get; private set; }
    public ulong UsedSpace => TotalSpace - FreeSpace;

    public ulong RequiredSpace
    {
        get => _requiredSpace;
        // Changing the requirement notifies all properties, because NotEnoughSpace and
        // MissingSpace depend on it.
        set => SetProperty(ref _requiredSpace, value, RaiseAllPropertiesChanged);
    }

    /// <summary>
    /// A TotalSpace of zero means the size is unknown, which turns off NotEnoughSpace and makes
    /// every Piece fraction 0.
    /// </summary>
    public bool IsSizeKnown => TotalSpace != 0;
    public bool IsCleanupAvailable => StorageSpace != 0;

    public bool NotEnoughSpace => IsSizeKnown && RequiredSpace > FreeSpace;

    /// <summary>
    /// Example: RequiredSpace 80 and FreeSpace 30 with a known size give MissingSpace 50; otherwise
    /// the result is 0.
    /// </summary>
    public ulong MissingSpace => (ulong) (NotEnoughSpace ? RequiredSpace - FreeSpace : 0);
    /// <summary>
    /// Example: total 100, free 30 and storage 50 give UsedSpace 70, StorageSpacePiece 0.5,
    /// FreeSpacePiece 0.7 (the non-free share) and UsedSpacePiece 0.2 (used space outside this
    /// storage).
    /// </summary>
    public double StorageSpacePiece => TotalSpace == 0 ? 0 : StorageSpace / (double) TotalSpace;
    public double FreeSpacePiece => TotalSpace == 0 ? 0 : 1.0 - FreeSpace / (double) TotalSpace;
    public double UsedSpacePiece => TotalSpace == 0 ? 0 : ((double) UsedSpace - (double) StorageSpace) / TotalSpace;

    public void Activate()
    {
        // Handlers are attached before the counts are loaded, so a change arriving afterwards
        // triggers another reload.
        _storage.SizeChanged += OnStorageSizeChanged;
        _taskProvider.BackupTaskListChanged += OnBackupTaskListChanged;
        _taskProvider.BackupTaskStateChanged += OnBackupTaskStateChanged;
        InitSpaces();
    }

    public void Deactivate()
    {
        _storage.SizeChanged -= OnStorageSizeChanged;
        _taskProvider.BackupTaskListChanged -= OnBackupTaskListChanged;
        _taskProvider.BackupTaskStateChanged -= OnBackupTaskStateChanged;
    }

    private void InitSpaces()
    {
        InUiAsync(() =>
        {
            StorageSpace = _storage.StorageSpace;
            FreeSpace = _storage.FreeSpace;
            TotalSpace = _storage.TotalSpace;

            // If this storage's share plus the free space exceeds the total, the counts disagree,
            // and StorageSpace is zeroed, which disables cleanup. Example: total 100, free 60 and
            // storage 50 sum to 110.
            if (TotalSpace > 0 && StorageSpace + FreeSpace > TotalSpace)
            {
                TraceWarning("Data in the database and the storage do not coincide");
                StorageSpace = 0;
            }
            else
            {
                TraceInformation($"Storage size was changed. TotalSpace={TotalSpace}, FreeSpace={FreeSpace}, StorageSpace={StorageSpace}");
            }

            // Notifies every property, since each derived value reads these three counts.
            RaiseAllPropertiesChanged();
        });
    }

    private void OnStorageSizeChanged(object? sender, EventArgs args) => InitSpaces();
    private void OnBackupTaskListChanged(object? sender, EventArgs e) => ClearStorageCommand.RaiseCanExecuteChanged();
    private void OnBackupTaskStateChanged(string obj) => ClearStorageCommand.RaiseCanExecuteChanged();

    private void TraceInformation(string message)
    {
        Tracer.TraceInformation($"{message}. [{_storage}]");
    }

    private void TraceWarning(string message)
    {
        Tracer.TraceWarning($"{message}. [{_storage}]");
    }
}
