using System.Runtime.CompilerServices;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Encryption.ViewModel.VaultList;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's vault list: a running operation makes a vault busy whatever its mount state, the
    /// legacy conversion being its own busy state.
    /// </summary>
    public class VaultStateExtensionsTests
    {
        [Theory]
        [InlineData(OperationType.ConvertLegacyCryptoDisk, VaultState.ConvertingLegacyCryptoDisk)]
        [InlineData(OperationType.Mount, VaultState.OtherOperationInProgress)]
        public void ARunningOperationMakesTheVaultBusy(OperationType operation, VaultState expected)
        {
            var service = (EncryptionService)RuntimeHelpers.GetUninitializedObject(typeof(EncryptionService));
            var settings = (CryptoDiskSettings)RuntimeHelpers.GetUninitializedObject(typeof(CryptoDiskSettings));

            var state = service.GetVaultState(@"C:\vault.kde", settings, operation);

            Assert.Equal(expected, state);
            Assert.True(state.IsBusy());
            Assert.False(state.IsLocked() || state.IsUnlocked());
        }
    }
}
