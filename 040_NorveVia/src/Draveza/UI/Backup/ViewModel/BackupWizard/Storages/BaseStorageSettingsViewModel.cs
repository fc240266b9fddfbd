/*
 * Abstract base of the wizard's storage settings pages. Each subclass names its StorageType and
 * supplies its access settings and full path, and adding storage is allowed by default.
 */
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;

public abstract class BaseStorageSettingsViewModel : BaseViewModel
{
    protected BaseStorageSettingsViewModel() : base("Backup")
    {
    }

    public abstract StorageType            StorageType        { get; }
    public virtual  bool                   CanAddStorage      => true;
    public abstract StorageAccessSettings  GetAccessSettings();
    public abstract string                 GetStorageFullPath();
}
