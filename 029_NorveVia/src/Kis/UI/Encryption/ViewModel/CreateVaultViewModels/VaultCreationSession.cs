using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Encryption.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    /// <summary>
    /// One run of the vault creation wizard: the data the pages collect, the step the wizard is on
    /// and the work behind each step (adding files, creating the vault, copying the files into it,
    /// deleting their sources). While the wizard view is not shown (IsActiveMode is false), the
    /// cleanup and report steps open as dialogs instead.
    /// </summary>
    public sealed class VaultCreationSession
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Encryption");

        private readonly EncryptionService _encryptionService;
        private readonly CryptoDiskEvents _cryptoDiskEvents;
        private readonly EncryptionUserSettingsStorage _settingsStorage;
        private readonly IFileSystemEntryService _fileSystemEntryService;
        private readonly ILongPathFileService _longPathFileService;
        private readonly ILongPathService _longPathService;
        private readonly IShortcutManager _shortcutManager;
        private readonly Lazy<IEncryptionViewLauncher> _viewLauncher;

        private VaultCreationState _creationState = VaultCreationState.AddingFiles;
        private bool _isActiveMode;

        public VaultCreationSession(
            EncryptionService encryptionService,
            CryptoDiskEvents cryptoDiskEvents,
            EncryptionUserSettingsStorage settingsStorage,
            IFileSystemEntryService fileSystemEntryService,
            ILongPathFileService longPathFileService,
            ILongPathService longPathService,
            IShortcutManager shortcutManager,
            Lazy<IEncryptionViewLauncher> viewLauncher)
        {
            _encryptionService = Guard.EnsureArgumentIsNotNull(encryptionService);
            _cryptoDiskEvents = Guard.EnsureArgumentIsNotNull(cryptoDiskEvents);
            _settingsStorage = Guard.EnsureArgumentIsNotNull(settingsStorage);
            _fileSystemEntryService = Guard.EnsureArgumentIsNotNull(fileSystemEntryService);
            _longPathFileService = Guard.EnsureArgumentIsNotNull(longPathFileService);
            _longPathService = Guard.EnsureArgumentIsNotNull(longPathService);
            _shortcutManager = Guard.EnsureArgumentIsNotNull(shortcutManager);
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);

            VaultData = new VaultCreationData(settingsStorage);
        }

        public event EventHandler CreationStateChanged;

        public event EventHandler ActiveModeChanged;

        public VaultCreationData VaultData { get; }

        public VaultCreationResult VaultCreationResult { get; private set; }

        /// <summary>
        /// Set once FinishVaultCreationSession has run; a holder then starts a new session.
        /// </summary>
        public bool IsFinished { get; private set; }

        public VaultCreationState CreationState
        {
            get => _creationState;
            private set
            {
                if (_creationState == value)
                {
                    return;
                }

                _creationState = value;
                CreationStateChanged?.Invoke(this, EventArgs.Empty);
                ShowDialogIfNotActive();
            }
        }

        /// <summary>
        /// True while the wizard view shows this session.
        /// </summary>
        public bool IsActiveMode
        {
            get => _isActiveMode;
            set
            {
                if (_isActiveMode == value)
                {
                    return;
                }

                _isActiveMode = value;
                ActiveModeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A holder whose first session is this one; after it is finished the holder builds the
        /// next one from the same services.
        /// </summary>
        public VaultCreationSessionHolder CreateHolder()
        {
            return new VaultCreationSessionHolder(this, () => new VaultCreationSession(_encryptionService, _cryptoDiskEvents,
                _settingsStorage, _fileSystemEntryService, _longPathFileService, _longPathService, _shortcutManager, _viewLauncher));
        }

        /// <summary>
        /// Sizes of the new entries are read on a worker thread; the entries join FileItems on the
        /// UI thread. A path already in the list is not added twice.
        /// </summary>
        public Task AddFilesAsync(IEnumerable<string> files)
        {
            return Task.Run(() =>
            {
                var items = files
                    .Where(path => !string.IsNullOrEmpty(path))
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .Select(path => new FileInfoItem(path, _longPathFileService, _fileSystemEntryService, _longPathService))
                    .ToList();
                Executers.InUiSync(() =>
                {
                    foreach (var item in items.Where(i => !VaultData.FileItems.Any(f => string.Equals(f.FullPath, i.FullPath, StringComparison.OrdinalIgnoreCase))))
                    {
                        VaultData.FileItems.Add(item);
                    }
                });
            });
        }

        public void RemoveFile(FileInfoItem fileItem)
        {
            VaultData.FileItems.Remove(fileItem);
        }

        public void MoveToBegin() => CreationState = VaultCreationState.AddingFiles;

        public void MoveToSettingParameters() => CreationState = VaultCreationState.SettingParameters;

        public void MoveToSettingPassword() => CreationState = VaultCreationState.SettingPassword;

        public void MoveToDone() => CreationState = VaultCreationState.Done;

        /// <summary>
        /// Creates the vault from VaultData, then copies the chosen files into it. Ends in
        /// CleaningFiles when some files were copied, in Done when none were, and in Error when
        /// the vault could not be created (VaultCreationResult tells why).
        /// </summary>
        public void CreateVault()
        {
            if (CreationState == VaultCreationState.Creating)
            {
                return;
            }

            CreationState = VaultCreationState.Creating;
            var vaultPath = VaultPathFactory.CreateVaultPath(VaultData.VaultPath, VaultData.VaultName);
            var size = (ulong)VaultData.VaultSizeInMBytes * VaultCreationData.Mb;
            _settingsStorage.LastVaultLocation = VaultData.VaultPath;

            new CreateVaultAsyncOperation(_cryptoDiskEvents, _encryptionService)
                .CreateAsync(vaultPath, size, VaultData.Password, VaultData.IsAutoActivatedDisk)
                .ContinueWith(task => OnVaultCreated(vaultPath, task.Result), TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        /// <summary>
        /// Deletes the sources of the copied files; FileSourcesState says whether all went.
        /// </summary>
        public void RemoveFileSources()
        {
            var failed = false;
            foreach (var item in VaultData.SuccessfullyCopiedFileItems.ToList())
            {
                try
                {
                    _fileSystemEntryService.Delete(item.FullPath);
                }
                catch (Exception e)
                {
                    Tracer.TraceError($"VaultCreationSession: failed to delete \"{item.FullPath}\": {e.Message}");
                    failed = true;
                }
            }

            VaultData.FileSourcesState = failed ? FileRemoveResults.DeleteError : FileRemoveResults.DeletedSuccesfully;
        }

        public void FinishVaultCreationSession()
        {
            IsFinished = true;
            VaultData.Password?.Dispose();
        }

        private void OnVaultCreated(string vaultPath, VaultOperationResult result)
        {
            Tracer.TraceInformation($"VaultCreationSession: vault created with result {result}");
            if (result != VaultOperationResult.Ok)
            {
                Executers.InUiSync(() =>
                {
                    VaultCreationResult = Enum.TryParse(result.ToString(), out VaultCreationResult creationResult) ? creationResult : VaultCreationResult.UnknownError;
                    CreationState = VaultCreationState.Error;
                });
                return;
            }

            if (VaultData.CreateDesktopShortcut)
            {
                _shortcutManager.Create(vaultPath);
            }

            var copied = CopyFilesToVault(vaultPath);
            Executers.InUiSync(() =>
            {
                VaultCreationResult = VaultCreationResult.Ok;
                foreach (var item in copied)
                {
                    VaultData.SuccessfullyCopiedFileItems.Add(item);
                }

                CreationState = copied.Count > 0 ? VaultCreationState.CleaningFiles : VaultCreationState.Done;
            });
        }

        /// <summary>
        /// Each entry goes under the root of the vault's disk by its own name; a drive root goes
        /// into a folder named after its letter.
        /// </summary>
        private List<FileInfoItem> CopyFilesToVault(string vaultPath)
        {
            var copied = new List<FileInfoItem>();
            var diskLetter = _encryptionService.GetDiskLetter(vaultPath);
            if (!char.IsLetter(diskLetter))
            {
                Tracer.TraceError($"VaultCreationSession: no disk letter for \"{vaultPath}\", files are not copied");
                return copied;
            }

            var vaultRoot = diskLetter + @":\";
            foreach (var item in VaultData.FileItems.ToList())
            {
                var name = item.IsDriveRoot ? item.FullPath.Substring(0, 1) : item.FileName;
                if (_fileSystemEntryService.TryCopy(item.FullPath, LongPath.Combine(vaultRoot, name), out _))
                {
                    copied.Add(item);
                }
            }

            return copied;
        }

        private void ShowDialogIfNotActive()
        {
            if (IsActiveMode)
            {
                return;
            }

            if (CreationState == VaultCreationState.CleaningFiles)
            {
                _viewLauncher.Value.ShowEncryptionFileCleanupDialog(this);
            }
            else if (CreationState == VaultCreationState.Done || CreationState == VaultCreationState.Error)
            {
                _viewLauncher.Value.ShowVaultCreatedReportDialog(this);
            }
        }
    }
}
