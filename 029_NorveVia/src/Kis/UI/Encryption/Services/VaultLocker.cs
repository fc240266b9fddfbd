using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Encryption.Services
{
    /// <summary>
    /// Starts locking (unmounting) a vault. A vault that another application holds open is offered
    /// for a forced lock; any other failure is shown as a lock error.
    /// </summary>
    public sealed class VaultLocker
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Encryption");

        private readonly EncryptionService _encryptionService;
        private readonly IEncryptionViewLauncher _viewLauncher;

        public VaultLocker(EncryptionService encryptionService, IEncryptionViewLauncher viewLauncher)
        {
            Guard.ArgumentIsNotNull(encryptionService, nameof(encryptionService));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            _encryptionService = encryptionService;
            _viewLauncher = viewLauncher;
        }

        /// <summary>
        /// True when the lock has started; the outcome arrives with the crypto manager's events.
        /// </summary>
        public bool BeginLockVault(string vaultPath)
        {
            if (_encryptionService.TryLockVault(vaultPath, out var result))
                return true;

            Tracer.TraceWarning($"{nameof(VaultLocker)}.{nameof(BeginLockVault)}: lock failed with {result}");

            if (result.IsUsedByAnotherApplication())
                _viewLauncher.ShowLockVaultForcedly(vaultPath);
            else
                _viewLauncher.ShowVaultOperationError(vaultPath, VaultOperationType.LockVault, result);

            return false;
        }
    }
}
