/*
 * Backs the dialog that force-locks one vault. The lock command calls
 * EncryptionService.TryLockVaultForcedly, asks VaultOperationErrorProcessor to show an error
 * dialog if that fails, and then closes. Cancel only closes. Closing is signalled by setting
 * ShouldCloseWindowFlag, which raises PropertyChanged for the bound view.
 */
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Encryption.Services.Specification;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Encryption.ViewModel
{
    public sealed class LockVaultForcedlyDialogViewModel : BaseViewModel
    {
        private readonly EncryptionService _service;
        private readonly string _vaultFullPath;

        private bool _shouldCloseWindowFlag;

        public LockVaultForcedlyDialogViewModel(
            string vaultPath,
            EncryptionService service,
            VaultOperationErrorProcessor vaultOperationErrorProcessor)
        {
            Guard.ArgumentIsNotNull(vaultPath, null, nameof(vaultPath));
            Guard.ArgumentIsNotNull(service, null, nameof(service));
            Guard.ArgumentIsNotNull(vaultOperationErrorProcessor, null, nameof(vaultOperationErrorProcessor));

            _service = service;
            _vaultFullPath = vaultPath;

            LockVaultForcedlyCommand = new DelegateCommand(() =>
            {
                if (!_service.TryLockVaultForcedly(_vaultFullPath, out var result))
                {
                    // The error dialog receives the result that TryLockVaultForcedly returned for
                    // this path.
                    vaultOperationErrorProcessor.ShowLockVaultForcedlyErrorDialog(vaultPath, result);
                }

                // Reached on both success and failure, after any error dialog has been requested.
                ShouldCloseWindowFlag = true;
            });
            CancelCommand = new DelegateCommand(() => ShouldCloseWindowFlag = true);
        }

        public bool ShouldCloseWindowFlag
        {
            get => _shouldCloseWindowFlag;
            set
            {
                _shouldCloseWindowFlag = value;
                RaisePropertyChanged(nameof(ShouldCloseWindowFlag));
            }
        }

        public System.Windows.Input.ICommand LockVaultForcedlyCommand { get; private set; }

        public System.Windows.Input.ICommand CancelCommand { get; private set; }
    }
}
