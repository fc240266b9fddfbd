/*
 * Supplies the data for a dialog reporting too little disk space to create a vault of a given
 * size: the root of the vault path and how many more bytes that drive needs. Both values are fixed
 * in the constructor, and the close command only sets ShouldCloseWindowFlag.
 */
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Encryption.Services.Specification;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Encryption.ViewModel
{
    public sealed class NotEnoughDiskSpaceVaultCreationErrorDialogViewModel : BaseViewModel
    {
        private bool _shouldCloseWindowFlag;

        public NotEnoughDiskSpaceVaultCreationErrorDialogViewModel(
            EncryptionService encryptionService,
            string vaultPath,
            ulong vaultSize)
        {
            Guard.ArgumentIsNotNull(encryptionService, null, nameof(encryptionService));
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultPath, "vaultPath must not be null or white space", nameof(vaultPath));

            VaultDisk = LongPath.GetPathRoot(vaultPath);
            var availableSpace = (ulong)LongPathDrive.GetAvailableFreeSpace(vaultPath);
            // The shortfall is vaultSize minus the free space, or zero when the space is already
            // enough. For example, 500 bytes needed with 300 free gives 200, while 300 needed with
            // 500 free gives 0 rather than a wrapped-around unsigned value.
            RequiredSpaceInBytes = (ulong)(vaultSize > availableSpace ? vaultSize - availableSpace : 0);
            CloseCommand = new DelegateCommand(() => ShouldCloseWindowFlag = true);
        }

        public System.Windows.Input.ICommand CloseCommand { get; private set; }

        public string VaultDisk { get; private set; }

        public ulong RequiredSpaceInBytes { get; private set; }

        public bool ShouldCloseWindowFlag
        {
            get => _shouldCloseWindowFlag;
            set
            {
                _shouldCloseWindowFlag = value;
                RaisePropertyChanged(nameof(ShouldCloseWindowFlag));
            }
        }
    }
}
