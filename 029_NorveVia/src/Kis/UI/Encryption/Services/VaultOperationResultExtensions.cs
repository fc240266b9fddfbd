using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Encryption.Services
{
    /// <summary>
    /// Maps the crypto manager's result codes to <see cref="VaultOperationResult"/> (the one the
    /// restore tool's encryption services use, which this assembly cannot reference).
    /// </summary>
    public static class VaultOperationResultExtensions
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Encryption");

        public static VaultOperationResult ToVaultOperationResult(this ResultCode resultCode)
        {
            switch (resultCode)
            {
                case ResultCode.sOk:
                    return VaultOperationResult.Ok;

                case ResultCode.VAULT_NOT_FOUND:
                case ResultCode.eFileNotFound:
                    return VaultOperationResult.VaultNotFound;

                case ResultCode.eAccessDenied:
                    return VaultOperationResult.AccessDenied;

                case ResultCode.E_NOT_SUFFICIENT_BUFFER:
                    return VaultOperationResult.OutOfSpace;

                case ResultCode.eWrongPassword:
                    return VaultOperationResult.WrongPassword;

                case ResultCode.eSharingViolation:
                    return VaultOperationResult.SharingViolation;

                default:
                    Tracer.TraceWarning($"{nameof(VaultOperationResultExtensions)}.{nameof(ToVaultOperationResult)}(resultCode:{resultCode:X}) unknown error code.");
                    return VaultOperationResult.UnknownError;
            }
        }

        /// <summary>
        /// Access denied and sharing violation both mean that another application holds the vault open.
        /// </summary>
        public static bool IsUsedByAnotherApplication(this VaultOperationResult result)
        {
            return result == VaultOperationResult.AccessDenied || result == VaultOperationResult.SharingViolation;
        }

        public static VaultOperationResult GetVaultOperationResult(this CryptoDiskFailedEventArgs args)
        {
            Guard.ArgumentIsNotNull(args);
            return ResultConverter.ConvertResultToEnum(args.Error).ToVaultOperationResult();
        }
    }
}
