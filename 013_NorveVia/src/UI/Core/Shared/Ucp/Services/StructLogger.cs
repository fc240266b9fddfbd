/*
 * Turns native UCP request and response structures into one-line or indented text for logging.
 * Each public overload handles one structure type and calls the others for nested parts. Many
 * overloads print a NULL or empty marker when their input is null. Captcha images and user tokens
 * are logged only as lengths, never by content. Optional fields are read through Lift,
 * UnwrapOrCreate or Unwrap.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using System;
using System.Linq;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enums;

namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    using SecretCodeParams = NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams;

    /// <summary>
    /// Do not use it in constructor in structures, because not all fields can be parsed in constructors.
    /// Use ToString where you need this method.
    /// </summary>
    public static class StructLogger
    {
        public static string ToString(SessionParams sessionParams)
        {
            // The captcha service list goes to the overload matching its type, and the text
            // captcha goes to the Captcha overload below.
            return $"{ToString(sessionParams.AvailableCaptchaServices)}; textImage captcha - {ToString(sessionParams.Captcha)}";
        }

        public static string ToString(Captcha captcha)
        {
            // Gives "empty" when the captcha or its property list is null; a list of 4 entries
            // gives "length 4".
            return $"length {captcha?.CaptchaProperty?.Count.ToString() ?? "empty"}";
        }

        public static string ToString(UcpCaptchaParameters captchaParameters)
        {
            // Only each service's Type is printed, joined by commas, so an empty list gives "[]".
            var captchaServices = string.Join(",", captchaParameters.AvailableCaptchaServices.Select(service => service.Type));
            // When the data option holds bytes, only their count is logged, e.g. 1024 bytes gives
            // "length (1024)"; an absent option gives "empty".
            var captcha = captchaParameters
                .TextImageCaptcha.Data.Lift(bytes => $"length ({bytes.Length})")
                .UnwrapOrCreate(() => "empty");

            return $"Available captcha services - [{captchaServices}]; textImage captcha - {captcha}";
        }

        public static string ToString(CaptchaErrorParams captchaErrorParams)
        {
            return ToString(captchaErrorParams.AvailableCaptchaServices);
        }

        public static string ToString(SecretCodeErrorParams secretCode)
        {
            // The method group resolves to the SecretCodeParams overload, so the secret code
            // parameters are logged in the same form as a direct call.
            return secretCode.SecretCodeParams
                .Lift(ToString)
                .UnwrapOrCreate(() => "empty secret code error params");
        }

        public static string ToString(AuthFactorParams authFactor)
        {
            return $"ActiveAuthFactor: {authFactor.ActiveAuthFactor};" +
                $"AvailableAuthFactors: {string.Join(',', authFactor.AvailableAuthFactors)};" +
                $"SecretCodeParams: {authFactor.SecretCodeParams};";
        }

        public static string ToString(SecretCodeParams secretCode)
        {
            return $"Phone: {secretCode.MaskedPhoneNumber};" +
                $"RemainedIncorrent: {secretCode.RemainedIncorrectInputCount};" +
                $"CodeLength: {secretCode.SecretCodeLength};" +
                $"ExpirationTime: {secretCode.SecretCodeExpirationTime};" +
                $"RenewTime: {secretCode.SecretCodeRenewTime}";
        }

        public static string ToString(UserAuthentication authentication)
        {
            // Logs only the token length, or "empty authentication" when either the authentication
            // or its token is null.
            return authentication?.UisToken?.Length.ToString() ?? "empty authentication";
        }

        public static string ToString(int resultCode)
        {
            // The code always appears as eight hex digits, with the enum name added only when the
            // value casts to UcpResultCode; 5 gives "(0x00000005 - name)" if defined, else
            // "0x00000005", and -1 gives "0xFFFFFFFF".
            return EnumOperations.TryCast(resultCode, out UcpResultCode result)
                            ? $"(0x{resultCode:X8} - {result})"
                            : $"0x{resultCode:X8}";
        }

        public static string ToString(GenericErrorParams genericErrorParams)
        {
            return (genericErrorParams is not null)
                ? $"{nameof(GenericErrorParams)}=[{ToString(genericErrorParams.SessionState.Unwrap())}," +
                $" RetryDelayInSeconds={(genericErrorParams.RetryDelayInSecs.HasValue ? genericErrorParams.RetryDelayInSecs.Value.ToString() : "Not defined")}]"

                : $"NULL {nameof(GenericErrorParams)}";
        }

        public static string ToString(NorveVia.Platform.NativeInterop.Details.EkaStruct error)
        {
            return error?.ToString() ?? "null";
        }

        public static string ToString(StartSessionResponse response)
        {
            return response is null
                ? $"NULL {nameof(StartSessionResponse)}"
                : $"{nameof(StartSessionResponse)}:\r\n    {ToString(response.SessionState)}\r\n    {ToString(response.AvailableCaptchaServices)}";
        }

        public static string ToString(AuthorizationSessionState state)
        {
            // The active factor is unwrapped and passed to the private AuthFactorDescription
            // overload, which prints a NULL marker for null input.
            return state is null
                ? $"NULL {nameof(AuthorizationSessionState)}"
                : $"{nameof(AuthorizationSessionState)}=[\r\n" +
                    $"    AuthStage={state.AuthStage}\r\n" +
                    $"    ActiveAuthFactor={ToString(state.ActiveAuthFactor.Unwrap())}\r\n" +
                    $"    AvailableAuthFactors=[{string.Join(',', state.AvailableAuthFactors)}]\r\n" +
                    $"    ServerTime={state.ServerTime}\r\n" +
                    $"    IsCaptchaRequired={state.CaptchaRequired} ]\";";
        }

        public static string ToString(AccountStateResponse response)
        {
            return response is null
                ? $"NULL {nameof(AccountStateResponse)}"
                : $"{nameof(AccountStateResponse)}=[AccountRegistrationStatus={response.AccountRegistrationStatus}; " +
                $"SessionState={ToString(response.SessionState)}]";
        }

        public static string ToString(SecretCodeNotSentResponse response)
        {
            return response is null
                ? $"NULL {nameof(SecretCodeNotSentResponse)}"
                : $"{nameof(SecretCodeNotSentResponse)}=[RetryDelayInSecs={response.RetryDelayInSecs}]";
        }

        public static string ToString(AuthenticationToken token)
        {
            return token is null
                ? $"NULL {nameof(AuthenticationToken)}"
                : $"{nameof(AuthenticationToken)}=[TokenType={token.TokenType}; " +
                    $"UserTokenLength={token.UserToken?.Length.ToString() ?? "empty"}]";
        }

        /// <summary>
        /// Prints the factor with its email OTP and time-based OTP parameters, each unwrapped and
        /// passed to its overload, which handles null.
        /// </summary>
        private static string ToString(AuthFactorDescription authFactor)
        {
            return authFactor is null
                ? $"NULL {nameof(AuthFactorDescription)}"
                : "[ AuthFactor=" + authFactor.AuthFactor +
                    "\r\n  OtpParameters=" + ToString(authFactor.OtpParameters.Unwrap()) +
                    "\r\n  TotpParameters=" + ToString(authFactor.TotpParameters.Unwrap()) + " ]";
        }

        private static string ToString(OtpParameters otp)
        {
            return otp is null
                ? "NULL EmailOtpParameters"
                : "EmailOtpParameters=[ Length=" + $"{otp.Length}; " +
                    $"ExpirationTimestamp={otp.ExpirationTimestamp}; " +
                    $"InputAttemptsCount={otp.RemainedInputAttemptsCount}; " +
                    $"ResendTimestamp={otp.ResendTimestamp}; " +
                    $"DeliveryTarget={otp.DeliveryTarget}]";
        }

        private static string ToString(TOtpParameters totp)
        {
            return totp is null
                ? "NULL TimeBaseOtpParameters"
                : "TimeBaseOtpParameters=[ Length=" + $"{totp.Length}; " +
                    $"InputAttemptsCount={totp.RemainedInputAttemptsCount}; " +
                    $"NextRetryTimestamp={totp.NextRetryTimestamp} ]";
        }

        /// <summary>
        /// Both list overloads produce the same text for two element types, with the same fallback
        /// for a null or empty list.
        /// </summary>
        private static string ToString(this System.Collections.Generic.IList<CaptchaServiceWithSettings2> captchaServices)
        {
            return captchaServices is null || captchaServices.Count == 0
                   ? "No CaptchaServiceSettings defined"
                   : "AvailableCaptchaServices=[" + 
                        string.Join(",", captchaServices.Select(service => service.CaptchaType)) +
                     "]";
        }

        private static string ToString(this System.Collections.Generic.IList<CaptchaServiceWithSettings> captchaServices)
        {
            return captchaServices is null || captchaServices.Count == 0
                   ? "No CaptchaServiceSettings defined"
                   : "AvailableCaptchaServices=[" +
                        string.Join(",", captchaServices.Select(service => service.CaptchaType)) +
                     "]";
        }
    }
}
