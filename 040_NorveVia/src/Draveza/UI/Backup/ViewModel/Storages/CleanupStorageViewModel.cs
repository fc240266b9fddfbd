/*
 * Previews and runs a cleanup of one storage. Changing any option re-runs Storage.Cleanup in
 * preview mode on a background task, and the measured size is applied on the UI thread to the
 * space figures. ApplyCommand starts the real cleanup in the background and requests closing at
 * once, without waiting for it to finish. The constructor also refreshes the storage's information
 * in the background and then raises all properties, so the space figures reflect the refreshed
 * values.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class CleanupStorageViewModel : BaseViewModel
{
    private bool _deleteOldVersions;
    private bool _deleteOldBackups;
    private bool _deleteOldFiles;
    private readonly SingletonTaskFactory _updateCleanupResultTaskFactory;
    private ulong _sizeToDelete;
    private bool _closeRequested;

    /// <summary>
    /// Exposed to the view as the lowest selectable date.
    /// </summary>
    public DateTime MinDate { get; } = new DateTime(1900, 1, 1);
    private bool _isStorageReady = true;
    /// <summary>
    /// The date defaults to now and the version count to 1; neither value is used unless its
    /// matching option is on.
    /// </summary>
    private DateTime? _date = DateTime.Now;
    private uint _versions = 1;

    public CleanupStorageViewModel(Storage storage, IBackupViewNavigator backupNavigator)
        : base("Backup")
    {
        Storage = storage.EnsureArgumentIsNotNull(nameof(storage));
        backupNavigator.ArgumentIsNotNull(nameof(backupNavigator));

        ApplyCommand = new DelegateCommand(() =>
        {
            // Cleanup only starts a task and returns, so CloseRequested is set before the cleanup
            // ends; an error dialog may appear afterwards.
            Cleanup(backupNavigator);
            CloseRequested = true;
        });
        // Can execute only until a close has been requested.
        CloseCommand = new DelegateCommand(() => CloseRequested = true, () => CloseRequested == false);

        // Every option setter calls GetTask on this factory, and its task runs the preview on a
        // background thread.
        _updateCleanupResultTaskFactory = new SingletonTaskFactory(() => Task.Factory.StartNew(() => UpdateCleanupResult(backupNavigator)));
        UpdateStorageStatusAsync();
    }

    public bool CloseRequested
    {
        get => _closeRequested;

        private set
        {
            if (_closeRequested == value)
                return;

            _closeRequested = value;
            RaisePropertyChanged(nameof(CloseRequested));
        }
    }

    public ICommand CloseCommand { get; }

    public ICommand ApplyCommand { get; }

    /// <summary>
    /// A zero total size means the size is unknown; the ratios below then return 0 instead of
    /// dividing by zero.
    /// </summary>
    public bool IsSizeKnown => Storage.TotalSpace != 0;

    public Storage Storage { get; }

    /// <summary>
    /// Example: TotalSpace 100, FreeSpace 30 and a preview size of 20 give 0.2 here,
    /// (100-30-20)/100 = 0.5 used after cleanup, and 30+20 = 50 free after cleanup.
    /// </summary>
    public double SizeToDeleteValue => IsSizeKnown ? (double)_sizeToDelete / Storage.TotalSpace : 0;

    public double UsedSpaceAfterCleanupValue =>
        IsSizeKnown ? (double)(Storage.TotalSpace - Storage.FreeSpace - _sizeToDelete) / Storage.TotalSpace : 0;

    public ulong FreeSpaceAfterCleanup => Storage.FreeSpace + _sizeToDelete;

    public bool IsStorageReady
    {
        get => _isStorageReady;
        private set
        {
            _isStorageReady = value;
            RaisePropertyChanged(nameof(IsStorageReady));
        }
    }

    public bool DeleteOldBackups
    {
        get => _deleteOldBackups;
        set
        {
            _deleteOldBackups = value;
            RaisePropertyChanged(nameof(DeleteOldBackups));
            StartUpdaterTask();
        }
    }

    public bool DeleteOldVersions
    {
        get => _deleteOldVersions;
        set
        {
            _deleteOldVersions = value;
            RaisePropertyChanged(nameof(DeleteOldVersions));
            StartUpdaterTask();
        }
    }

    public bool DeleteOldFiles
    {
        get => _deleteOldFiles;
        set
        {
            _deleteOldFiles = value;
            RaisePropertyChanged(nameof(DeleteOldFiles));
            StartUpdaterTask();
        }
    }

    public uint Versions
    {
        get => _versions;
        set
        {
            _versions = value;
            RaisePropertyChanged(nameof(Versions));
            StartUpdaterTask();
        }
    }

    public DateTime? Date
    {
        get => _date;
        set
        {
            _date = value;
            RaisePropertyChanged(nameof(Date));
            StartUpdaterTask();
        }
    }

    private void Cleanup(IBackupViewNavigator backupNavigator)
    {
        // The storage is marked not ready for the duration of the real cleanup and is reset in the
        // finally block, even if Cleanup throws.
        IsStorageReady = false;

        Task.Factory.StartNew(() =>
        {
            try
            {
                // The size out-parameter is discarded because the real run only reports errors.
                var error = Cleanup(false, out _);
                if (error != BackupError.Ok)
                    Executers.InUiSync(() => backupNavigator.ShowStorageErrorDialog(Storage.Name, StorageErrorDialogMode.Cleanup, error));
            }
            finally
            {
                Executers.InUiSync(() => { IsStorageReady = true; });
            }
        });
    }

    private void StartUpdaterTask() => _updateCleanupResultTaskFactory.GetTask();

    private void UpdateCleanupResult(IBackupViewNavigator backupNavigator)
    {
        try
        {
            var error = Cleanup(true, out ulong cleanedSize);

            Executers.InUiSync(() =>
            {
                // The size is applied even when the preview reports an error, after the dialog has
                // been shown.
                if (error != BackupError.Ok)
                    backupNavigator.ShowStorageErrorDialog(Storage.Name, StorageErrorDialogMode.Cleanup, error);

                _sizeToDelete = cleanedSize;
                RaisePropertyChanged(nameof(SizeToDeleteValue));
                RaisePropertyChanged(nameof(UsedSpaceAfterCleanupValue));
                RaisePropertyChanged(nameof(FreeSpaceAfterCleanup));
            });
        }
        catch (Exception ex)
        {
            // A failed preview is only traced, so the previously shown size stays in place.
            Tracer.TraceWarning($"CleanupStorage has failed with error {ex.Message}");
        }
    }

    private BackupError Cleanup(bool preview, out ulong cleanedSize)
    {
        // An unchecked option is passed as DateTime.MinValue or uint.MaxValue instead of the
        // stored Date or Versions, so those values count only when their checkbox is on; a chosen
        // date is converted to UTC first.
        var date = DeleteOldBackups && Date != null ? Date.Value.ToUniversalTime() : DateTime.MinValue;
        uint versions = DeleteOldVersions ? Versions : uint.MaxValue;
        return Storage.Cleanup(date, versions, DeleteOldFiles, preview, out cleanedSize);
    }

    private void UpdateStorageStatusAsync()
    {
        Tracer.TraceInformation("Update storage status");

        // Storage info is updated off the UI thread, then every property is raised on the UI
        // thread because the sizes behind the computed values may have changed.
        Task.Factory.StartNew(() => Storage.UpdateStorageInfo())
            .ContinueOnUi(() => RaiseAllPropertiesChanged());
    }
}
