using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Pure.RestoreTool.Encryption.Services;
using Xunit;

namespace NorveVia.Tests.Products
{
    /// <summary>
    /// The restore tool's password request: the native answer to opening a vault.
    /// </summary>
    public class SecretVaultErrorExtensionsTests
    {
        [Theory]
        [InlineData(ResultCode.OK, VaultOperationResult.Ok)]
        [InlineData(ResultCode.NOT_FOUND, VaultOperationResult.VaultNotFound)]
        [InlineData(ResultCode.FILE_NOT_FOUND, VaultOperationResult.VaultNotFound)]
        [InlineData(ResultCode.E_ACCESSDENIED, VaultOperationResult.AccessDenied)]
        [InlineData(ResultCode.E_NOT_SUFFICIENT_BUFFER, VaultOperationResult.OutOfSpace)]
        [InlineData(ResultCode.WRONG_PASSWORD, VaultOperationResult.WrongPassword)]
        [InlineData(ResultCode.ERROR_SHARING_VIOLATION, VaultOperationResult.SharingViolation)]
        [InlineData(ResultCode.EC_EP_UNKNOWN, VaultOperationResult.UnknownError)]
        public void NativeCodesMapToVaultResultsAndUnlistedOnesAreUnknown(ResultCode code, VaultOperationResult expected)
        {
            Assert.Equal(expected, code.ToSecretVaultError());
        }
    }
}
