using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Core.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp
{
    /// <summary>
    /// Represents UCP result code specific for target application, like "{Product} was successfully added to your sign-in options"
    /// </summary>
    /// <remarks>
    /// The current set of codes UCP uses to represent "Generic" states required for correct user interaction
    /// </remarks>
    public sealed class UcpResultCodeProvider : IUcpResultCode<UcpResultCode>
    {
        /// <summary>
        /// UcpIsDisabledByKsnChecker is checked first and returned as is, without going through
        /// CastOrDefault. Every other value goes through CastOrDefault, with UnknownError as the
        /// fallback.
        /// </summary>
        public UcpResultCode Cast(int value)
            => (UcpResultCode)value == UcpResultCode.UcpIsDisabledByKsnChecker ? UcpResultCode.UcpIsDisabledByKsnChecker : value.CastOrDefault(UnknownError);

        /// <summary>
        /// This is a plain numeric cast, so any enum value converts back. A round trip from an int
        /// to a code and back gives the original number only for values CastOrDefault keeps.
        /// </summary>
        public int Cast(UcpResultCode value)
            => (int)value;

        /// <summary>
        /// The int is mapped first, so any value that Cast turns into the fallback compares equal
        /// to UnknownError.
        /// </summary>
        public bool Equals(int value, UcpResultCode code)
            => Equals(Cast(value), code);

        public bool Equals(UcpResultCode firstCode, UcpResultCode otherCode)
            => firstCode == otherCode;

        public UcpResultCode UnknownError => UcpResultCode.Unexpected;
        /// <summary>
        /// The generic success outcome maps to Success.
        /// </summary>
        public UcpResultCode Success => UcpResultCode.Success;
        public UcpResultCode NotFound => UcpResultCode.NotFound;
        public UcpResultCode WrongCaptchaResponse => UcpResultCode.WrongCaptchaResponse;
        public UcpResultCode CaptchaRequried => UcpResultCode.CaptchaRequired;
        public UcpResultCode WrongSecretCode => UcpResultCode.WrongSecretCode;
        public UcpResultCode SecretCodeExpired => UcpResultCode.SecretCodeExpired;
        public UcpResultCode SecretCodeAttemptsExceeded => UcpResultCode.SecretCodeAttemptsExceeded;
        public UcpResultCode WantedSecretCode => UcpResultCode.WantedSecretCode;
        public UcpResultCode BadCredentials => UcpResultCode.BadCredentials;
        public UcpResultCode EmailAlreadyExist => UcpResultCode.EmailAlreadyExist;
        public UcpResultCode PasswordBlacklisted => UcpResultCode.PasswordBlacklisted;
        public UcpResultCode PasswordNotStrong => UcpResultCode.PasswordNotStrong;
        public UcpResultCode InvalidRegistrationData => UcpResultCode.InvalidRegistrationData;
        public UcpResultCode OperationCanceled => UcpResultCode.OperationCanceled;
        public UcpResultCode SsoAuthFailed => UcpResultCode.SsoAuthFailed;
        public UcpResultCode SsoLogonSessionExpired => UcpResultCode.SsoLogonSessionExpired;
        public UcpResultCode SsoPermissionDeniedByUser => UcpResultCode.SsoPermissionDeniedByUser;
        public UcpResultCode SsoAuthProviderUnavailable => UcpResultCode.SsoAuthProviderUnavailable;
        public UcpResultCode SsoAuthProviderError => UcpResultCode.SsoAuthProviderError;
        public UcpResultCode SsoUnexpected => UcpResultCode.SsoUnexpected;
        public UcpResultCode SsoMultiFactorAuthenticationRequired => UcpResultCode.SsoMultiFactorAuthenticationRequired;
        public UcpResultCode SsoUnconfirmedEmail => UcpResultCode.SsoUnconfirmedEmail;
    }
}
