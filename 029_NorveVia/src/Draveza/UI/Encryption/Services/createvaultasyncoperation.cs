/*
 * Creates a vault and returns a task for its outcome. CreateAsync passes
 * EncryptionService.TryCreateVault to Start as the TryAction, and OnCryptoDiskCreatedEvent serves
 * as the success event. The task finishes when creation of vaultPath is reported, when a Create
 * failure for that path arrives, or when TryCreateVault returns false.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.UI.Core.Events;
using System.Security;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Encryption.Services;

namespace NorveVia.Kis.UI.Encryption.Services;

public sealed class CreateVaultAsyncOperation : BaseVaultAsyncOperation
{
    public CreateVaultAsyncOperation(CryptoDiskEvents cryptoDiskEvents, EncryptionService encryptionService) : base(encryptionService, cryptoDiskEvents, OperationType.Create)
    {

    }

    public Task<VaultOperationResult> CreateAsync(string vaultPath, ulong size, SecureString password, bool isAutoActivated)
    {
        return Start(delegate (out VaultOperationResult result)
        {
            return EncryptionService.TryCreateVault(vaultPath, size, password, isAutoActivated, out result);
        }, vaultPath);
    }

    protected override void SubscribeOnSuccessEvent(DataEventHandler<CryptoDiskEventArgs> handler)
    {
        CryptoDiskEvents.OnCryptoDiskCreatedEvent += handler;
    }

    protected override void UnsubscribeOnSuccessEvent(DataEventHandler<CryptoDiskEventArgs> handler)
    {
        CryptoDiskEvents.OnCryptoDiskCreatedEvent -= handler;
    }
}
