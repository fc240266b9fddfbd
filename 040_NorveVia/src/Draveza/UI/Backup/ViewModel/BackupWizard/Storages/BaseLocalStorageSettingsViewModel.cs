/*
 * Base for storage settings that pick a drive of one DriveType from the drives a DriveListWatcher
 * reports. Drives is rebuilt on construction and on each UpdateState call from the watcher;
 * Activate registers this object with the watcher and Deactivate unregisters it. Each rebuild
 * selects the first matching drive, and a blank path falls back to the default location on that
 * drive.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;

using NorveVia.Kis.UI.Backup.Services.Storages;
namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;

public abstract class BaseLocalStorageSettingsViewModel : BaseBrowsableStorageSettingsViewModel, IActivationAware, IEntityStateObserver
{
    private readonly DriveListWatcher _driveListWatcher;

    private DriveInfoViewModel _selectedDrive;

    protected BaseLocalStorageSettingsViewModel( DriveListWatcher driveListWatcher )
    {
        _driveListWatcher = driveListWatcher.EnsureArgumentIsNotNull();

        UpdateDrivesAsync();
    }

    protected abstract DriveType DriveType { get; }

    public ObservableCollection<DriveInfoViewModel> Drives { get; private set; }

    public DriveInfoViewModel SelectedDrive
    {
        get => _selectedDrive;
        // Changing the drive clears StoragePath, so GetStoragePath then yields the default
        // location on the new drive instead of keeping a path on the old one.
        set => SetProperty(ref _selectedDrive, value, () => StoragePath = string.Empty);
    }

    public void Activate() => _driveListWatcher.RegisterObserver(this);

    public void Deactivate() => _driveListWatcher.UnregisterObserver(this);

    public override StorageAccessSettings GetAccessSettings() => new StorageAccessSettings();
    protected override string GetStoragePath( string path ) => path.IsNotNullOrWhiteSpace() ? path : BackupStorageLocation.GetDefaultLocation(SelectedDrive?.Name, StorageType);

    void IEntityStateObserver.UpdateState() => UpdateDrivesAsync();

    protected virtual void DrivesUpdated()
    {
        RaisePropertyChanged(nameof(Drives));
    }

    private void UpdateDrivesAsync() =>
        InUiAsync(
            () =>
            {
                // Every refresh assigns a new collection, and the private setter raises no change
                // notice, so DrivesUpdated has to follow to tell the view. Drives stays null until
                // this callback first runs.
                Drives = new ObservableCollection<DriveInfoViewModel>(_driveListWatcher.Drives
                                                                                       .Where(item => item.DriveType == DriveType)
                                                                                       .Select(item => new DriveInfoViewModel(item)));
                // With no matching drive, SelectedDrive becomes null, and GetStoragePath then
                // passes a null drive name.
                SelectedDrive = Drives.FirstOrDefault();

                DrivesUpdated();
            }
        );
}
