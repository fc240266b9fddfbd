/*
 * Settings for a local storage: it reports StorageType.Local and lists only fixed drives. Drive
 * selection and the default path come from the local base class.
 */
using System.IO;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;

public sealed class LocalStorageSettingsViewModel : BaseLocalStorageSettingsViewModel
{
    public LocalStorageSettingsViewModel(DriveListWatcher driveListWatcher) : base(driveListWatcher)
    {
    }

    public override StorageType StorageType => StorageType.Local;

    protected override DriveType DriveType => DriveType.Fixed;
}
