/*
 * Holds the storage path for a storage the user can browse to. The path can be typed in or picked
 * through a browse request, and it is trimmed on the way in. StoragePathValidator checks it
 * against StorageType before the storage may be added. ChoosePathForStorageCommand raises
 * FileRequestInteraction with OnStoragePathResolved as the callback, and that callback writes the
 * chosen path back through StoragePath.
 */
using System;
using System.Windows.Input;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages
{
    public abstract class BaseBrowsableStorageSettingsViewModel : BaseStorageSettingsViewModel
    {
        protected BaseBrowsableStorageSettingsViewModel()
        {
            ChoosePathForStorageCommand = new DelegateCommand(OnChoosePathForStorageCommand);
        }

        public BrowseFileOrFolderRequest FileRequestInteraction { get; } = new BrowseFileOrFolderRequest();
        public ICommand ChoosePathForStorageCommand { get; }
        public bool IsStoragePathWellFormed => StoragePathValidator.IsValid(StorageType, GetStorageFullPath());

        /// <summary>
        /// Reads pass the stored path through GetStoragePath, so a subclass can reshape it, and
        /// GetStorageFullPath and the validation both see that reshaped value. Writes trim the
        /// input and also raise IsStoragePathWellFormed, because validity depends on the path.
        /// </summary>
        public string StoragePath
        {
            get => GetStoragePath(_path);
            set
            {
                _path = value.Trim();
                RaisePropertyChanged(nameof(StoragePath));
                RaisePropertyChanged(nameof(IsStoragePathWellFormed));
            }
        }

        public override bool CanAddStorage => base.CanAddStorage && IsStoragePathWellFormed;

        public override string GetStorageFullPath() => StoragePath;

        protected virtual string GetStoragePath(string path) => path;

        private void OnChoosePathForStorageCommand()
        {
            FileRequestInteraction.Raise(OnStoragePathResolved);
        }

        private void OnStoragePathResolved(string resultPath)
        {
            Guard.ArgumentIsNotNull(resultPath);

            Tracer.TraceInformation($"Setting StoragePath to {resultPath}");
            StoragePath = resultPath;
        }

        private string _path;
    }
}
