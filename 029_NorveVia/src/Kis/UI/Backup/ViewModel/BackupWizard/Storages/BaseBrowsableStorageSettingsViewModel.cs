/*
 * Base view model for storage settings whose path the user can type or pick in a browse dialog.
 * The choose-path command raises the file request interaction with a callback. The callback sets
 * StoragePath, which trims the value and announces both the path and its validity. CanAddStorage
 * adds the validity check to the base rule. Subclasses can reshape the stored text through
 * GetStoragePath, and GetStorageFullPath returns that reshaped value.
 */
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages
{
    public abstract class BaseBrowsableStorageSettingsViewModel : BaseStorageSettingsViewModel
    {
        private string? _path;

        protected BaseBrowsableStorageSettingsViewModel()
        {
            ChoosePathForStorageCommand = new DelegateCommand(ChoosePathForStorageCommandExecute);
        }

        [NotNull]
        public BrowseFileOrFolderRequest FileRequestInteraction { get; } = new BrowseFileOrFolderRequest();

        [NotNull]
        public ICommand ChoosePathForStorageCommand { get; }

        public bool IsStoragePathWellFormed
        {
            // ReSharper disable once ArrangeStaticMemberQualifier
            get { return StoragePathValidator.IsValid(StorageType, GetStorageFullPath()); }
        }

        [CanBeNull]
        public string? StoragePath
        {
            // The raw trimmed text stays in _path; subclasses only change what is read back.
            get { return GetStoragePath(_path); }
            set
            {
                _path = value.Trim();
                RaisePropertyChanged(nameof(StoragePath));
                // Validity depends on the path, so it is announced again after every change.
                RaisePropertyChanged(nameof(IsStoragePathWellFormed));
            }
        }

        public override bool CanAddStorage
        {
            get { return base.CanAddStorage && IsStoragePathWellFormed; }
        }

        [CanBeNull]
        public override string? GetStorageFullPath()
        {
            return StoragePath;
        }

        [CanBeNull]
        protected virtual string? GetStoragePath([CanBeNull] string? path) { return path; }

        private void ChoosePathForStorageCommandExecute()
        {
            // The dialog result comes back through ChoosePathForStorage, which runs only if the
            // interaction invokes the callback.
            FileRequestInteraction.Raise(ChoosePathForStorage);
        }

        private void ChoosePathForStorage([NotNull] string resultPath)
        {
            resultPath.ArgumentIsNotNull(nameof(resultPath));
            Tracer.TraceInformation($"Setting StoragePath to {resultPath}");
            StoragePath = resultPath; 
        }
    }
}
