/*
 * Settings for a USB storage that lists only removable drives.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;

using System.IO;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Extensions.Collections;

public sealed class RemovableStorageSettingsViewModel : BaseLocalStorageSettingsViewModel
{
    public RemovableStorageSettingsViewModel(DriveListWatcher driveListWatcher) : base(driveListWatcher)
    {
    }

    public override StorageType StorageType => StorageType.Usb;

    public bool IsUsbDriveListEmpty => Drives.IsEmpty();

    protected override DriveType DriveType => DriveType.Removable;

    /// <summary>
    /// Drives is a new collection after every refresh, so IsUsbDriveListEmpty, which is derived
    /// from it, is announced with it for the view to recheck.
    /// </summary>
    protected override void DrivesUpdated()
    {
        base.DrivesUpdated();
        RaisePropertyChanged(nameof(IsUsbDriveListEmpty));
    }
}
