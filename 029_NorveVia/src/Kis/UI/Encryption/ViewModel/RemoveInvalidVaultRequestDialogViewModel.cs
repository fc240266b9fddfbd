/*
 * Backs a dialog that asks whether to remove a vault entry from the list. Remove asks the service
 * to drop the path and shows an error dialog if that fails. Both Remove and Cancel then set a flag
 * the view watches in order to close the window.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Encryption.ViewModel
{
    public sealed class RemoveInvalidVaultRequestDialogViewModel : BaseViewModel
    {
        public RemoveInvalidVaultRequestDialogViewModel(string vaultPath, EncryptionService encryptionService, VaultOperationErrorProcessor vaultOperationErrorProcessor)
        {
            // The message states that an empty path is rejected as well as a null one.
            Guard.ArgumentIsNotNullOrEmpty(vaultPath, "vaultPath must not be null or empty", nameof(vaultPath));
            Guard.ArgumentIsNotNull(encryptionService, null, nameof(encryptionService));
            Guard.ArgumentIsNotNull(vaultOperationErrorProcessor, null, nameof(vaultOperationErrorProcessor));

            _vaultPath = vaultPath;
            _encryptionService = encryptionService;
            _vaultOperationErrorProcessor = vaultOperationErrorProcessor;

            RemoveVaultCommand = new DelegateCommand(TryRemoveVault);
            CancelCommand = new DelegateCommand(Cancel);
        }

        public ICommand RemoveVaultCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// LongPathFile.GetFileName is used here, so the shown name keeps its extension; the other
        /// vault views strip it.
        /// </summary>
        public string VaultName => LongPathFile.GetFileName(_vaultPath);

        /// <summary>
        /// Raises a change on every set, even when the value stays the same.
        /// </summary>
        public bool ShouldCloseWindowFlag
        {
            get => _shouldCloseWindowFlag;
            set
            {
                _shouldCloseWindowFlag = value;
                RaisePropertyChanged(nameof(ShouldCloseWindowFlag));
            }
        }

        private void TryRemoveVault()
        {
            // On failure the error dialog is shown first, and the window closes anyway on the next
            // line.
            if (!_encryptionService.TryRemoveVaultFromList(_vaultPath, out VaultOperationResult result)) _vaultOperationErrorProcessor.ShowRemoveVaultFromListErrorDialog(_vaultPath, result);

            ShouldCloseWindowFlag = true;
        }


        private void Cancel()
        {
            ShouldCloseWindowFlag = true;
        }

        private readonly string _vaultPath;
        private readonly EncryptionService _encryptionService;
        private readonly VaultOperationErrorProcessor _vaultOperationErrorProcessor;

        private bool _shouldCloseWindowFlag;
    }
}
