using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Pure.RestoreTool.Encryption.Services
{
    public static class SecretVaultErrorExtensions
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.Encryption);

        /// <summary>
        /// NOT_FOUND and FILE_NOT_FOUND both map to VaultNotFound; any unlisted code is traced and
        /// becomes UnknownError.
        /// </summary>
        public static VaultOperationResult ToSecretVaultError(this ResultCode resultCode)
        {
            switch (resultCode)
            {
                case ResultCode.OK:
                    return VaultOperationResult.Ok;

                case ResultCode.NOT_FOUND:
                    return VaultOperationResult.VaultNotFound;

                case ResultCode.FILE_NOT_FOUND:
                    return VaultOperationResult.VaultNotFound;

                case ResultCode.E_ACCESSDENIED:
                    return VaultOperationResult.AccessDenied;

                case ResultCode.E_NOT_SUFFICIENT_BUFFER:
                    return VaultOperationResult.OutOfSpace;

                case ResultCode.WRONG_PASSWORD:
                    return VaultOperationResult.WrongPassword;

                case ResultCode.ERROR_SHARING_VIOLATION:
                    return VaultOperationResult.SharingViolation;

                default:
                    // Logs the raw code, because the result itself no longer tells which failure
                    // happened.
                    _tracer.TraceWarning($"Operation failed with ResultCode = {resultCode}");
                    return VaultOperationResult.UnknownError;
            }
        }
    }
}
