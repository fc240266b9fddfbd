/*
 * Backs the vault-parameters page of vault creation by editing the name, folder, size and shortcut
 * options held in the shared VaultCreationSession data and validating them for binding. The
 * setters write trimmed or range-checked values into that session data and raise change
 * notifications for each dependent validity, error and size property.
 * CalculateContentAndMetadataSize derives the minimum bytes the vault must hold from the content
 * size plus an approximate metadata size from EncryptionService, and reruns whenever the size
 * changes. The next-page command runs only while CanProceed holds; EnsureVaultPathExists then
 * creates the folder and checks space before the session moves on to setting the password.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;


namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public sealed class VaultParametersPageViewModel : BaseViewModel
    {
        public VaultParametersPageViewModel(EncryptionService encryptionService,
            VaultCreationSession vaultCreationSession, VaultOperationErrorProcessor vaultOperationErrorProcessor)
        {
            Guard.ArgumentIsNotNull(encryptionService, nameof(encryptionService));
            Guard.ArgumentIsNotNull(vaultCreationSession, nameof(vaultCreationSession));
            Guard.ArgumentIsNotNull(vaultOperationErrorProcessor, nameof(vaultOperationErrorProcessor));

            _vaultCreationSession = vaultCreationSession;
            _encryptionService = encryptionService;
            _vaultOperationErrorProcessor = vaultOperationErrorProcessor;

            // Round-tripping the session values through the setters trims the name and path back
            // into VaultData and raises their validity notifications for the first binding.
            VaultName = VaultData.VaultName;
            // The size setter ignores a value equal to the stored one, so this assignment leaves
            // VaultData unchanged and raises nothing.
            VaultSize = VaultData.VaultSizeInMBytes;
            VaultPath = VaultData.VaultPath;

            VaultSizeChangedCommand = new DelegateCommand<int>((size) => VaultSize = size);

            // The browse request hands the chosen folder to the callback, which goes through the
            // VaultPath setter so the path checks are re-evaluated.
            ChoosePathForVaultCommand = new DelegateCommand(() => VaultPathInteractionRequest.Raise(resultPath => VaultPath = resultPath));

            NavigateToNextPage = new NorveVia.UI.Core.RelayCommand.RelayCommand(() =>
            {
                // The command is only enabled while CanProceed is true; EnsureVaultPathExists may
                // still refuse and show a dialog, in which case the page stays put.
                if (EnsureVaultPathExists())
                    _vaultCreationSession.MoveToSettingPassword();
            },
            () => CanProceed);

            // Must run before the first binding reads IsSizeEnough, CurrentVaultMinSize or
            // FreeVaultSpace, which all start from ContentAndMetadataSize being 0 otherwise.
            CalculateContentAndMetadataSize();
        }

        public ICommand NavigateToNextPage { get; private set; }
        public ICommand ChoosePathForVaultCommand { get; private set; }
        public ICommand VaultSizeChangedCommand { get; private set; }

        public ConfirmationRequest PathExpandedConfirmationRequest { get; } = new ConfirmationRequest();

        public BrowseFileOrFolderRequest VaultPathInteractionRequest { get; } = new BrowseFileOrFolderRequest();


        private string _vaultName = string.Empty;
        public string VaultName
        {
            get => _vaultName;
            set
            {
                // The untrimmed text stays in _vaultName for the text box, while only the trimmed
                // form goes to the session; IsVaultNameValid checks both forms.
                _vaultName = value;
                VaultData.VaultName = VaultPathFactory.Trim(value);

                RaisePropertyChanged(nameof(VaultName));
                RaisePropertyChanged(nameof(IsVaultNameValid));
                RaisePropertyChanged(nameof(CanProceed));
                RaisePropertyChanged(nameof(VaultNameError));
            }
        }

        private string _vaultPath = string.Empty;
        public string VaultPath
        {
            get => _vaultPath;
            set
            {
                // As with the name, the raw text is kept for display and the trimmed path is what
                // validation and EnsureVaultPathExists use.
                _vaultPath = value;
                VaultData.VaultPath = VaultPathFactory.Trim(value);

                RaisePropertyChanged(nameof(VaultPath));
                RaisePropertyChanged(nameof(IsVaultPathValid));
                RaisePropertyChanged(nameof(IsRemovableDriveAndSupportedOs));
                RaisePropertyChanged(nameof(VaultPathError));
                RaisePropertyChanged(nameof(CanProceed));
            }
        }

        public bool IsAutoActivatedDisk
        {
            get => VaultData.IsAutoActivatedDisk;
            set
            {
                VaultData.IsAutoActivatedDisk = value;
                RaisePropertyChanged(nameof(IsAutoActivatedDisk));
            }
        }

        /// <summary>
        /// The &amp;&amp; chain short-circuits, so the drive check only sees paths that are valid
        /// and not UNC; on Windows Server the result is false for any path.
        /// </summary>
        public bool IsRemovableDriveAndSupportedOs => !OperatingSystemInfo.IsWindowsServer &&
                                                      LongPathFile.IsPathValid(VaultPath) &&
                                                      !LongPath.IsUncPath(VaultPath) &&
                                                      DriveChecker.IsRemovableDrive(VaultPath);

        public ulong CurrentVaultMaxSize => MaxVaultSizeInMb;

        /// <summary>
        /// ContentAndMetadataSize is always a whole number of MiB, so the division is exact; for
        /// example 6 MiB of content and metadata still gives a minimum of 14.
        /// </summary>
        public ulong CurrentVaultMinSize => Math.Max(ContentAndMetadataSize / Mb, (ulong)MinVaultSizeInMb);

        public long VaultSize
        {
            get => VaultData.VaultSizeInMBytes;
            set
            {
                // Size edits are dropped once the session has left the parameters stage, so a late
                // slider event cannot change a vault already being created.
                if (_vaultCreationSession.CreationState != VaultCreationState.SettingParameters)
                    return;

                if (VaultData.VaultSizeInMBytes == value)
                    return;
                // A negative value cast to ulong becomes huge and fails the max check; the lower
                // bound is the fixed 14 MB, not CurrentVaultMinSize, so a size below the content
                // is accepted and reported through VaultSizeError instead.
                if ((ulong)value > CurrentVaultMaxSize || (ulong)value < MinVaultSizeInMb)
                    return;

                VaultData.VaultSizeInMBytes = value;
                // Metadata size depends on the vault size, so the minimum must be recomputed
                // before the dependent properties are notified.
                CalculateContentAndMetadataSize();

                RaisePropertyChanged(nameof(VaultSize));
                RaisePropertyChanged(nameof(IsSizeEnough));
                RaisePropertyChanged(nameof(IsVaultSizeEnoughAndValid));
                RaisePropertyChanged(nameof(VaultSizeError));
                RaisePropertyChanged(nameof(CanProceed));
                RaisePropertyChanged(nameof(UsedSpacePiece));
                RaisePropertyChanged(nameof(FreeVaultSpace));
                RaisePropertyChanged(nameof(CurrentVaultMinSize));
            }
        }

        private bool _isVaultSizeValid;
        /// <summary>
        /// Nothing in this class sets it, so it stays false, and CanProceed stays false, until a
        /// binding or caller sets it.
        /// </summary>
        public bool IsVaultSizeValid
        {
            get => _isVaultSizeValid;
            set
            {
                _isVaultSizeValid = value;
                RaisePropertyChanged(nameof(IsVaultSizeEnoughAndValid));
                RaisePropertyChanged(nameof(VaultSizeError));
                RaisePropertyChanged(nameof(CanProceed));
            }
        }

        public ulong ContentAndMetadataSize { get; private set; }

        public bool CanProceed =>
            IsVaultSizeEnoughAndValid &&
            IsVaultNameValid &&
            IsVaultPathValid;


        public bool IsVaultSizeEnoughAndValid => IsSizeEnough && IsVaultSizeValid;

        /// <summary>
        /// Compares in bytes: a VaultSize of 100 is 104,857,600 bytes.
        /// </summary>
        public bool IsSizeEnough => (ulong)VaultSize * Mb >= ContentAndMetadataSize;
        public double UsedSpacePiece => ContentAndMetadataSize / (double)((ulong)VaultSize * Mb);
        /// <summary>
        /// Clamped to 0 because the ulong subtraction would wrap around when the content does not
        /// fit.
        /// </summary>
        public ulong FreeVaultSpace => IsSizeEnough ? ((ulong)VaultSize * Mb) - ContentAndMetadataSize : 0;
        public bool IsVaultNameValid => !string.IsNullOrWhiteSpace(VaultData.VaultName) &&
                                        LongPathFile.IsFileNameValid(VaultName,
                                            LongPathValidationFlags.CheckNotEmpty |
                                            LongPathValidationFlags.IsNotDotOrDotDot);

        public VaultSizeErrors VaultSizeError
        {
            get
            {
                if (!IsVaultSizeValid)
                    return VaultSizeErrors.LessThanMinSize;

                if (!IsSizeEnough)
                    return VaultSizeErrors.LessThanUserData;

                return VaultSizeErrors.Ok;
            }
        }

        public VaultNameErrors VaultNameError
        {
            get
            {
                // Only reports Empty or Invalid, never a success value, so it is meaningful only
                // while IsVaultNameValid is false.
                if (string.IsNullOrWhiteSpace(VaultData.VaultName))
                {
                    return VaultNameErrors.Empty;
                }

                return VaultNameErrors.Invalid;
            }
        }

        public VaultPathErrors VaultPathError
        {
            get
            {
                // A path that fails the local-or-UNC check is InvalidPath; one that passes it but
                // is not a new or existing local directory is reported as VaultOnNetworkPath; a
                // path passing both still yields InvalidPath, so read this only while
                // IsVaultPathValid is false.
                return PathValidators.IsLocalOrUnc(VaultData.VaultPath) != PathValidationError.None ? VaultPathErrors.InvalidPath
                    : (PathValidators.IsNewOrExistingLocalDirectory(VaultData.VaultPath) != PathValidationError.None
                            ? VaultPathErrors.VaultOnNetworkPath : VaultPathErrors.InvalidPath);
            }
        }

        public bool IsVaultPathValid =>
            PathValidators.IsNewOrExistingLocalDirectory(VaultData.VaultPath) == PathValidationError.None;

        public bool CreateDesktopShortcut
        {
            get => VaultData.CreateDesktopShortcut;
            // Writes straight to the session without a change notification.
            set { VaultData.CreateDesktopShortcut = value; }
        }

        public bool IsFileListEmpty => VaultData.IsVaultEmpty;

        /// <summary>
        /// Session data shared with the other creation pages; every edit here is visible to them.
        /// </summary>
        private VaultCreationData VaultData => _vaultCreationSession.VaultData;

        private bool EnsureVaultPathExists()
        {
            string finalVaultPath;
            CreateVaultPathResult result;
            // On failure the dialog gets the requested folder and name, since finalVaultPath may
            // not be meaningful.
            if (!_encryptionService.TryCreateVaultPath(VaultData.VaultPath, VaultData.VaultName, out finalVaultPath, out result))
            {
                _vaultOperationErrorProcessor.ShowCreateVaultPathErrorDialog(VaultData.VaultPath, VaultData.VaultName, result);
                return false;
            }
            // Size checks use the resolved final path, which may lie on a different volume than
            // the requested folder; MB are converted to bytes with Mb.
            if (!_encryptionService.IsEnoughDiskSpaceForVault(finalVaultPath, (ulong)VaultData.VaultSizeInMBytes * Mb))
            {
                _vaultOperationErrorProcessor.ShowCreateVaultErrorDialog(finalVaultPath,
                    (ulong)VaultData.VaultSizeInMBytes * Mb, VaultOperationResult.OutOfSpace);
                return false;
            }
            if (EncryptionService.IsFat32SizeLimitExceeded(finalVaultPath, (ulong)VaultData.VaultSizeInMBytes * Mb))
            {
                _vaultOperationErrorProcessor.ShowCreateVaultErrorDialog(finalVaultPath,
                    (ulong)VaultData.VaultSizeInMBytes * Mb, VaultOperationResult.Fat32FileSizeLimitExceeded);
                return false;
            }
            // Checked last so an expanded path is only offered after it passed the space and FAT32
            // checks.
            if (result == CreateVaultPathResult.WarningPathExpanded)
            {
                // Shows the adjusted folder on the page; the confirmation callback advances the
                // session, so false is returned to keep the command from advancing it a second
                // time.
                VaultPath = System.IO.Path.GetDirectoryName(finalVaultPath) ?? System.String.Empty;
                PathExpandedConfirmationRequest.Raise(_vaultCreationSession.MoveToSettingPassword);
                return false;
            }
            return true;
        }

        private void CalculateContentAndMetadataSize()
        {
            ulong contentSize = (ulong)VaultData.ContentSizeInBytes;

            // We cannot be sure, that the initialized volume with not enough space will have enough space for metadata +- approximation.
            // There is no contradiction as contentAndMetadataSize will be calculated for actual vault size.
            ulong vaultSizeForMetadata = Math.Max(contentSize,
                (ulong)(Math.Max(MinVaultSizeInMb, VaultData.VaultSizeInMBytes) * Mb));

            ulong metadataSize = _encryptionService.GetApproxMetadataSize(vaultSizeForMetadata);
            ulong rawContentAndMetadataSize = contentSize + metadataSize;

            // Rounds up to a whole MiB: content 5,000,000 bytes plus metadata 300,000 gives
            // 5,300,000, whose remainder 57,120 is topped up by 991,456 to 6,291,456 bytes, which
            // is 6 MiB.
            ulong contentAndMetadataSize = rawContentAndMetadataSize % Mb == 0 ?
                rawContentAndMetadataSize : 
                rawContentAndMetadataSize + (Mb - (rawContentAndMetadataSize % Mb));
            ContentAndMetadataSize = contentAndMetadataSize;

            Tracer.TraceInformation($"Calculated vault content and metadata size = {contentAndMetadataSize} bytes (vaultSize: {vaultSizeForMetadata}, contentSize: {contentSize}, metadataSize: {metadataSize}, raw content and metadataSize: {rawContentAndMetadataSize})");
            Tracer.TraceInformation($"Current vault MinSize = {CurrentVaultMinSize}; MaxSize = {CurrentVaultMaxSize})");

            RaisePropertyChanged(nameof(ContentAndMetadataSize));
        }

        private const int Mb = 1048576; // 2^20
        /// <summary>
        /// Lower bound for the VaultSize setter and floor for CurrentVaultMinSize.
        /// </summary>
        private const int MinVaultSizeInMb = 14;
        /// <summary>
        /// Upper bound for the VaultSize setter, exposed as CurrentVaultMaxSize.
        /// </summary>
        private const int MaxVaultSizeInMb = 999999;

        private readonly VaultOperationErrorProcessor _vaultOperationErrorProcessor;
        private readonly EncryptionService _encryptionService;
        private readonly VaultCreationSession _vaultCreationSession;

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Encryption");
    }
}
