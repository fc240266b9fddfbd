/*
 * Supplies the data for a dialog reporting that a legacy vault cannot be converted for lack of
 * disk space: the root of the vault path and the extra bytes EncryptionService calculates the
 * conversion needs. Both values are fixed in the constructor, and the only command sets
 * ShouldCloseWindowFlag.
 */
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Encryption.ViewModel
{
    public sealed class NotEnoughDiskSpaceVaultConversionErrorDialogViewModel : BaseViewModel
    {
        private bool _shouldCloseWindowFlag;

        public NotEnoughDiskSpaceVaultConversionErrorDialogViewModel(
            EncryptionService encryptionService,
            string vaultPath)
        {
            Guard.ArgumentIsNotNull(encryptionService, null, nameof(encryptionService));
            Guard.ArgumentIsNotNullOrWhiteSpace(vaultPath, "vaultPath must not be null or white space", nameof(vaultPath));

            // VaultDisk is the root of the vault path, for example the drive part of a full local
            // path.
            VaultDisk = LongPath.GetPathRoot(vaultPath);
            RequiredSpaceInBytes = encryptionService.CalculateRequiredAdditionalDiskSpaceForVaultConversion(vaultPath);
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
