/*
 * Maps native ResultCode values onto VaultOperationResult for vault operations. Any code without
 * its own case is traced as a warning on the encryption tracer and then reported as UnknownError.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Pure.RestoreTool.Encryption.Services
{
    public static class SecretVaultErrorExtensions
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.Encryption);

        public static VaultOperationResult ToSecretVaultError(this ResultCode resultCode)
        {
            switch (resultCode)
            {
                case ResultCode.sOk:
                    return VaultOperationResult.Ok;

                // eNotFound and eFileNotFound both become VaultNotFound, so callers cannot tell
                // them apart.
                case ResultCode.eNotFound:
                    return VaultOperationResult.VaultNotFound;

                case ResultCode.eFileNotFound:
                    return VaultOperationResult.VaultNotFound;

                case ResultCode.eAccessDenied:
                    return VaultOperationResult.AccessDenied;

                // An insufficient-buffer code is reported to the vault UI as OutOfSpace.
                case ResultCode.E_NOT_SUFFICIENT_BUFFER:
                    return VaultOperationResult.OutOfSpace;

                case ResultCode.eWrongPassword:
                    return VaultOperationResult.WrongPassword;

                case ResultCode.eSharingViolation:
                    return VaultOperationResult.SharingViolation;

                default:
                    // Only unmapped codes are traced; mapped codes return without logging.
                    _tracer.TraceWarning($"Operation failed with ResultCode = {resultCode}");
                    return VaultOperationResult.UnknownError;
            }
        }
    }
}
