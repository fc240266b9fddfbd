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
        [InlineData(ResultCode.sOk, VaultOperationResult.Ok)]
        [InlineData(ResultCode.eNotFound, VaultOperationResult.VaultNotFound)]
        [InlineData(ResultCode.eFileNotFound, VaultOperationResult.VaultNotFound)]
        [InlineData(ResultCode.eAccessDenied, VaultOperationResult.AccessDenied)]
        [InlineData(ResultCode.E_NOT_SUFFICIENT_BUFFER, VaultOperationResult.OutOfSpace)]
        [InlineData(ResultCode.eWrongPassword, VaultOperationResult.WrongPassword)]
        [InlineData(ResultCode.eSharingViolation, VaultOperationResult.SharingViolation)]
        [InlineData(ResultCode.EC_EP_UNKNOWN, VaultOperationResult.UnknownError)]
        public void NativeCodesMapToVaultResultsAndUnlistedOnesAreUnknown(ResultCode code, VaultOperationResult expected)
        {
            Assert.Equal(expected, code.ToSecretVaultError());
        }
    }
}
