/*
 * Formats UCP interop structures into short strings for logging. Captcha data and authentication
 * tokens are shown only by their length. Null or absent parts fall back to placeholder text. The
 * lists of captcha services from the different parameter types are all printed in the same
 * "Available captcha services - [...]" layout.
 */
using System.Collections.Generic;
using System.Linq;

using NorveVia.Platform.NativeInterop.Eka.Ucp;

using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enums;

namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    public static class StructLogger
    {
        public static string ToString(SessionParams sessionParams)
        {
            // Joins the service list and the captcha summary, giving text such as "Available
            // captcha services - [...]; textImage captcha - length 1024".
            return sessionParams.AvailableCaptchaServices.GetAvailableCaptchaServices() +
                   $"; textImage captcha - {ToString(sessionParams.Captcha)}";
        }

        public static string ToString(Captcha captcha)
        {
            // A null captcha or a null byte list prints "length empty". Otherwise the byte count
            // is shown, for example "length 512".
            return $"length {captcha?.CaptchaProperty?.Count.ToString() ?? "empty"}";
        }

        public static string ToString(UcpCaptchaParameters captchaParameters)
        {
            var services = string.Join(",", captchaParameters.AvailableCaptchaServices.Select(service => service.Type));
            return $"Available captcha services - [{services}]" +
                   $"; textImage captcha - {captchaParameters.TextImageCaptcha.Data.Lift(bytes => $"length ({bytes.Length})").UnwrapOrCreate(() => "empty")}";
        }

        public static string ToString(CaptchaErrorParams captchaErrorParams)
        {
            return captchaErrorParams.AvailableCaptchaServices.GetAvailableCaptchaServices();
        }

        public static string ToString(SecretCodeErrorParams secretCode)
        {
            // Explicit type arguments pick the SecretCodeParams overload of ToString from this
            // overload group. An absent value gets the fallback text instead.
            return secretCode.SecretCodeParams.Lift<NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams, string>(ToString)
                                              .UnwrapOrCreate(() => "empty secret code error params");
        }

        public static string ToString(NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorParams authFactor)
        {
            // SecretCodeParams is interpolated with its own ToString, not with the overload below.
            return $"ActiveAuthFactor: {authFactor.ActiveAuthFactor};" +
                   $"AvailableAuthFactors: {string.Join(',', authFactor.AvailableAuthFactors)};" +
                   $"SecretCodeParams: {authFactor.SecretCodeParams};";
        }

        public static string ToString(NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams secretCode)
        {
            return $"Phone: {secretCode.MaskedPhoneNumber};" +
                   $"RemainedIncorrent: {secretCode.RemainedIncorrectInputCount};" +
                   $"CodeLength: {secretCode.SecretCodeLength};" +
                   $"ExpirationTime: {secretCode.SecretCodeExpirationTime};" +
                   $"RenewTime: {secretCode.SecretCodeRenewTime}";
        }

        public static string ToString(UserAuthentication authentication)
        {
            // Only the token length is logged. A null authentication or token gives "empty
            // authentication".
            return authentication?.UisToken?.Length.ToString() ?? "empty authentication";
        }

        public static string ToString(int resultCode)
        {
            // Codes that TryCast maps to UcpResultCode print by name. Any other value prints as
            // lowercase hex, so 255 becomes "ff".
            return resultCode.TryCast(out UcpResultCode actionResultCode)
                       ? actionResultCode.ToString()
                       : $"{resultCode:x}";
        }

        public static string ToString(NorveVia.Platform.NativeInterop.Details.EkaStruct error)
        {
            return error?.ToString() ?? "null";
        }

        /// <summary>
        /// Shared by the SessionParams and CaptchaErrorParams overloads so that both print the same
        /// layout.
        /// </summary>
        private static string GetAvailableCaptchaServices(this IList<CaptchaServiceWithSettings> captchaServices)
        {
            var services = string.Join(",", captchaServices.Select(service => service.CaptchaType));
            return $"Available captcha services - [{services}]";
        }
    }
}
