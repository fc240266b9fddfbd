using System.Security;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.UI.Core.Events;

namespace NorveVia.Kis.UI.Encryption.Services
{
    /// <summary>
    /// Completes when OnCryptoDiskMountedEvent fires or a Mount failure arrives for the same vault
    /// path.
    /// </summary>
    public sealed class UnlockVaultAsyncOperation : BaseVaultAsyncOperation
    {
        public UnlockVaultAsyncOperation(CryptoDiskEvents cryptoDiskEvents, EncryptionService encryptionService) : base(encryptionService, cryptoDiskEvents, OperationType.Mount)
        {
        }

        public Task<VaultOperationResult> UnlockAsync(string vaultPath, SecureString password)
        {
            return Start((out VaultOperationResult result) => EncryptionService.TryUnlockVault(vaultPath, password, out result), vaultPath);
        }

        protected override void SubscribeOnSuccessEvent(DataEventHandler<CryptoDiskEventArgs> handler)
        {
            CryptoDiskEvents.OnCryptoDiskMountedEvent += handler;
        }

        protected override void UnsubscribeOnSuccessEvent(DataEventHandler<CryptoDiskEventArgs> handler)
        {
            CryptoDiskEvents.OnCryptoDiskMountedEvent -= handler;
        }
    }
}
