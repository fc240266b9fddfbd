using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

using NorveVia.UI.Common.FileSystem.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    /// <summary>
    /// Final page. It shows the creation result, what happened to the source files and, for
    /// OutOfSpace, how much more room is needed.
    /// </summary>
    public class VaultCreatedReportPageViewModel : BaseViewModel
    {
        /// <summary>
        /// The vault creation session
        /// </summary>
        private readonly VaultCreationSession _vaultCreationSession;

        private readonly IEncryptionViewLauncher _viewLauncher;
        private readonly ILongPathDriveService _longPathDriveService;

        /// <summary>
        /// Initializes a new instance of the <see cref="VaultCreatedReportPageViewModel"/> class.
        /// </summary>
        /// <param name="vaultCreationSession">The vault creation session instance.</param>
        public VaultCreatedReportPageViewModel(VaultCreationSession vaultCreationSession, IEncryptionViewLauncher viewLauncher, ILongPathDriveService longPathDriveService)
        {
            _vaultCreationSession = vaultCreationSession.EnsureArgumentIsNotNull(nameof(vaultCreationSession));
            _viewLauncher = viewLauncher.EnsureArgumentIsNotNull(nameof(viewLauncher));
            _longPathDriveService = longPathDriveService.EnsureArgumentIsNotNull(nameof(longPathDriveService));

            BackToListCommand = new DelegateCommand(BackToVaultList);
            RetryCommand = new DelegateCommand(RetryCreateVault);

            // Computed once here, so it does not follow later changes in free space or vault size.
            RequiredSpaceInBytes = CalculateRequiredSpaceInBytes();
        }

        public VaultCreationResult VaultCreationResult => _vaultCreationSession.VaultCreationResult;

        public bool IsVaultCreated => this.VaultCreationResult == VaultCreationResult.Ok;

        /// <summary>
        /// Gets the disk on which the vault is created
        /// </summary>
        public string VaultDisk => LongPath.GetPathRoot(_vaultCreationSession.VaultData.VaultPath);

        /// <summary>
        /// Gets the vault name
        /// </summary>
        public string VaultName => _vaultCreationSession.VaultData.VaultName;

        /// <summary>
        /// Gets the size of free space, that need to create a vault
        /// </summary>
        public ulong RequiredSpaceInBytes { get; private set; }

        public bool FileSourcesExists
        {
            get
            {
                return _vaultCreationSession.VaultData.FileSourcesState == Common.FileRemoveResults.DeleteError
                    || _vaultCreationSession.VaultData.FileSourcesState == Common.FileRemoveResults.DoNotDeletedByUserDecision;
            }
        }

        public Common.FileRemoveResults FileSourcesState => _vaultCreationSession.VaultData.FileSourcesState;

        /// <summary>
        /// Gets the command that moves to vault list page
        /// </summary>
        public ICommand BackToListCommand { get; protected set; }

        /// <summary>
        /// Gets the command that try retry create vault process
        /// </summary>
        public ICommand RetryCommand { get; protected set; }

        protected VaultCreationSession VaultSession => _vaultCreationSession;

        /// <summary>
        /// The session is finished before the vault list is shown.
        /// </summary>
        protected virtual void BackToVaultList()
        {
            _vaultCreationSession.FinishVaultCreationSession();
            _viewLauncher.ShowEncryption(EmptyPurchaseScenario.Instance);
        }

        protected virtual void RetryCreateVault()
        {
            // Retries with the data already stored in the session, including name, path, size and
            // password.
            _vaultCreationSession.CreateVault();
        }

        /// <summary>
        /// Shortfall between the vault size and free space on the vault's drive. It is zero unless
        /// the result is OutOfSpace.
        /// </summary>
        private ulong CalculateRequiredSpaceInBytes()
        {
            if (_vaultCreationSession.VaultCreationResult != VaultCreationResult.OutOfSpace)
            {
                return 0L;
            }

            var diskFreeSpace = (ulong)_longPathDriveService.GetAvailableFreeSpace(_vaultCreationSession.VaultData.VaultPath);
            // Example: a 350 MB vault is 367001600 bytes. With 200 MB (209715200 bytes) free, the
            // result is 157286400 bytes.
            var vaultSize = (ulong)(_vaultCreationSession.VaultData.VaultSizeInMBytes * VaultCreationData.Mb);

            // The values are unsigned, so subtracting only when the vault is larger keeps the
            // result from wrapping. If space has freed up since, the result is 0.
            return vaultSize > diskFreeSpace
                       ? vaultSize - diskFreeSpace
                       : 0L;
        }
    }
}
