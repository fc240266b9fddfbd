/*
 * View model for choosing where a backup storage lives: a local fixed drive, a USB removable drive
 * or a network path. The selected type decides the drive list (rebuilt from a DriveListWatcher
 * while the view is active), the default path and which access settings are produced. Changing the
 * type or the drive clears the typed path so a default can show. Callers read the result through
 * GetStorageFullPath and GetAccessSettings, and the latter encrypts the password for network
 * storage.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    /// <summary>
    /// Представляет модель окна добавления хранилища. 
    /// </summary>
    public sealed class AddStorageSettingsViewModel : BaseViewModel, IActivationAware, IEntityStateObserver
    {
        private StorageType _selectedStorageType;
        private readonly DriveListWatcher _driveListWatcher;
        private readonly IPasswordCrypt _passwordCrypt;
        /// <summary>
        /// Path typed or browsed by the user, already trimmed; empty means StoragePath falls back
        /// to a generated default.
        /// </summary>
        private string _path;
        private string _userName;
        private NorveVia.Kis.UI.Backup.ViewModel.Storages.DriveInfoViewModel _selectedDrive;
        private bool _isPasswordIncorrect;

        public BrowseFileOrFolderRequest FileRequestInteraction { get; } = new BrowseFileOrFolderRequest();

        public SecureString Password { get; set; } = new SecureString();

        public AddStorageSettingsViewModel(DriveListWatcher driveListWatcher, IPasswordCrypt passwordCrypt)
            : base(TraceComponents.Backup)
        {
            _driveListWatcher = Guard.EnsureArgumentIsNotNull(driveListWatcher);
            _passwordCrypt = Guard.EnsureArgumentIsNotNull(passwordCrypt);
            ChoosePathForStorageCommand = new DelegateCommand(ChoosePathForStorage);
            StorageTypes = new ObservableCollection<StorageType>(new[]
            {
                StorageType.Local, StorageType.Usb, StorageType.Network
            });
            // The field is set directly, bypassing the setter's side effects, so Local is the
            // starting type and Drives stays unset until Activate calls UpdateDrives.
            _selectedStorageType = StorageTypes.First();
        }

        public ICommand ChoosePathForStorageCommand { get; }

        /// <summary>
        /// Checked against the full path, so a network path is validated after UNC resolution
        /// rather than as typed.
        /// </summary>
        public bool IsStoragePathWellFormed => StoragePathValidator.IsValid(SelectedStorageType, GetStorageFullPath());

        public string StoragePath
        {
            get
            {
                if (!string.IsNullOrEmpty(_path))
                {
                    return _path;
                }
                
                //default path generation
                if (SelectedStorageType is StorageType.Local or StorageType.Usb && SelectedDrive != null)
                {
                    // Example: with Usb selected, no typed path and a selected drive whose Name is
                    // E:\, this returns E:\Backup.
                    return Path.Combine(SelectedDrive.Name, "Backup");
                }
                
                return string.Empty; //never: Network, default
            }
            set //must: no any info messages!
            {
                // Trim throws on null, so the setter expects a non-null string; resets pass
                // string.Empty.
                _path = value.Trim();

                RaisePropertyChanged(nameof(StoragePath));
                // Validity is raised too because it is computed from the path and has no field of
                // its own.
                RaisePropertyChanged(nameof(IsStoragePathWellFormed));
            }
        }

        public bool HasMultipleStorageTypes => StorageTypes.Count > 1;

        public ObservableCollection<StorageType> StorageTypes { get; }

        public bool IsUsbDriveListEmpty => SelectedStorageType == StorageType.Usb && Drives.IsEmpty();

        public ObservableCollection<NorveVia.Kis.UI.Backup.ViewModel.Storages.DriveInfoViewModel> Drives { get; private set; }

        public StorageType SelectedStorageType
        {
            get => _selectedStorageType;
            set => SetProperty(ref _selectedStorageType, value, () =>
            {
                RaisePropertyChanged(nameof(Drives));
                RaisePropertyChanged(nameof(IsUsbDriveListEmpty));

                // The typed path is cleared before the drive list is rebuilt, so the default is
                // derived from the new type and its first drive.
                StoragePath = string.Empty;
                IsPasswordIncorrect = false;
                UpdateDrives();
            }, nameof(SelectedStorageType));
        }

        public NorveVia.Kis.UI.Backup.ViewModel.Storages.DriveInfoViewModel SelectedDrive
        {
            get => _selectedDrive;
            // Clearing the typed path on drive change lets StoragePath fall back to the new
            // drive's Backup folder.
            set => SetProperty(ref _selectedDrive, value, () => StoragePath = string.Empty, nameof(SelectedDrive));
        }

        public string UserName
        {
            get => _userName;
            // Trimmed before storing, so a null value throws here.
            set => SetProperty(ref _userName, value.Trim(), nameof(UserName));
        }

        public IList<byte> EncryptedPassword { get; internal set; }

        public bool IsPasswordIncorrect
        {
            get => _isPasswordIncorrect;
            set => SetProperty(ref _isPasswordIncorrect, value, nameof(IsPasswordIncorrect));
        }

        public string GetStorageFullPath()
        {
            switch (SelectedStorageType)
            {
                case StorageType.Local:
                case StorageType.Usb:
                    return StoragePath;
                case StorageType.Network:
                    // Only network paths go through TryResolveUncPath; local and USB paths are
                    // returned as stored.
                    return LongPath.TryResolveUncPath(StoragePath);
                default:
                    return StoragePath;
            }
        }

        public StorageAccessSettings GetAccessSettings()
        {
            switch (SelectedStorageType)
            {
                case StorageType.Local:
                case StorageType.Usb:
                    return new StorageAccessSettings();
                case StorageType.Network:
                    StorageAccessSettings storageAccessSettings = new StorageAccessSettings
                    {
                        Username = UserName
                    };
                    // The SecureString is encrypted through IPasswordCrypt and its bytes appended
                    // to the settings' password list; local and USB settings carry no credentials.
                    storageAccessSettings.Password.AddRange(_passwordCrypt.EncryptBinary(Password));
                    return storageAccessSettings;
                default:
                    throw new UnexpectedValueException(SelectedStorageType);
            }
        }

        /// <inheritdoc />
        public void Activate()
        {
            // Registration pairs with the unregistration in Deactivate; UpdateState, the observer
            // callback, rebuilds the drive list the same way as below.
            _driveListWatcher.RegisterObserver(this);
            // Rebuilt on activation because the drives may have changed while the view was
            // inactive and unregistered.
            UpdateDrives();
        }

        /// <inheritdoc />
        public void Deactivate()
        {
            _driveListWatcher.UnregisterObserver(this);
        }

        public void UpdateState() => UpdateDrives();

        private void UpdateDrives()
        {
            // Local lists only fixed drives, Usb only removable ones, and Network gets an empty
            // list; a new collection replaces the old one each time, hence the explicit
            // notifications below.
            Drives = SelectedStorageType == StorageType.Local
                ? new ObservableCollection<NorveVia.Kis.UI.Backup.ViewModel.Storages.DriveInfoViewModel>(_driveListWatcher.Drives.Where(item => item.DriveType == DriveType.Fixed)
                    .Select(item => new NorveVia.Kis.UI.Backup.ViewModel.Storages.DriveInfoViewModel(item)))
                : SelectedStorageType == StorageType.Usb
                    ? new ObservableCollection<NorveVia.Kis.UI.Backup.ViewModel.Storages.DriveInfoViewModel>(_driveListWatcher.Drives.Where(item => item.DriveType == DriveType.Removable)
                        .Select(item => new NorveVia.Kis.UI.Backup.ViewModel.Storages.DriveInfoViewModel(item)))
                    : new ObservableCollection<NorveVia.Kis.UI.Backup.ViewModel.Storages.DriveInfoViewModel>();
            // The first drive becomes selected, or null if none matches, in which case StoragePath
            // has no default and returns empty.
            SelectedDrive = Drives.FirstOrDefault();

            RaisePropertyChanged(nameof(Drives));
            RaisePropertyChanged(nameof(IsUsbDriveListEmpty));
        }

        private void ChoosePathForStorage()
        {
            // The browse request goes to the view through the interaction object, and the callback
            // receives the path it returns.
            FileRequestInteraction.Raise(OnFileRequestInteractionDone);
        }

        private void OnFileRequestInteractionDone(string resultPath)
        {
            // A null result is rejected here before it could reach the trimming StoragePath
            // setter.
            Guard.ArgumentIsNotNull(resultPath);
            Tracer.TraceInformation($"Setting StoragePath to {resultPath}");
            StoragePath = resultPath;
        }
    }
}
