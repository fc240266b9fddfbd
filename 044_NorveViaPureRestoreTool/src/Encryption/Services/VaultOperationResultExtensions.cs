/*
 * Converts native result codes into VaultOperationResult values and answers questions about those
 * values. Errors carried by CryptoDiskFailedEventArgs go through ResultConverter to become a
 * ResultCode, then through the same mapping as direct codes. Codes without their own case become
 * UnknownError after a warning with the code is traced.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Pure.RestoreTool.Encryption.Services
{
    public static class VaultOperationResultExtensions
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Encryption);

        public static VaultOperationResult ToVaultOperationResult(this ResultCode resultCode)
        {
            switch (resultCode)
            {
                case ResultCode.sOk:
                    return VaultOperationResult.Ok;

                // Unlike SecretVaultErrorExtensions, this mapping keys the not-found case on
                // VAULT_NOT_FOUND rather than eNotFound; eFileNotFound maps the same way in both.
                case ResultCode.VAULT_NOT_FOUND:
                    return VaultOperationResult.VaultNotFound;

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
                    // The X format writes the enum's underlying numeric value in hexadecimal
                    // rather than its member name.
                    Tracer.TraceWarning($"{nameof(VaultOperationResultExtensions)}.{nameof(ToVaultOperationResult)}(resultCode:{resultCode:X}) unknown error code.");
                    return VaultOperationResult.UnknownError;
            }
        }

        /// <summary>
        /// Access-denied and sharing-violation both count as the vault being in use elsewhere.
        /// Every other result, including UnknownError, gives false.
        /// </summary>
        public static bool IsUsedByAnotherApplication(this VaultOperationResult result)
        {
            return result == VaultOperationResult.AccessDenied || result == VaultOperationResult.SharingViolation;
        }

        public static VaultOperationResult GetVaultOperationResult(this CryptoDiskFailedEventArgs args)
        {
            Guard.ArgumentIsNotNull(args);
            // args.Error is first turned into a ResultCode by ResultConverter and then mapped by
            // ToVaultOperationResult above.
            return ResultConverter.ConvertResultToEnum(args.Error).ToVaultOperationResult();
        }
    }
}
