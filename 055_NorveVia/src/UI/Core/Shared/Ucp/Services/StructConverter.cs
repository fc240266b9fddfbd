/*
 * Converts UCP data between the native interop types and the UI-side types: secret-code and
 * auth-factor parameters, auth-factor names, raw captcha bytes, captcha service names, credentials
 * and account-registration data. Auth-factor names are mapped in both directions through one
 * private dictionary, so supporting a new factor needs one entry there. Registration data goes out
 * through ToAccountCreationParameters and comes back through ToRegistrationData. BuyPlace is
 * written as its enum name on the way out and parsed back on the way in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security;

using NorveVia.Platform.NativeInterop.Eka.Ucp;

using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp.Services
{
    using Platform = NorveVia.Platform;

    public static class StructConverter
    {
        /// <summary>
        /// Copies the five secret-code values one-to-one. A null input is rejected by the guard.
        /// </summary>
        public static SecretCodeParams Convert(this Platform.NativeInterop.Eka.Ucp.SecretCodeParams secretCode)
        {
            Guard.ArgumentIsNotNull(secretCode, nameof(secretCode));

            return new SecretCodeParams(secretCode.MaskedPhoneNumber,
                                        secretCode.RemainedIncorrectInputCount,
                                        secretCode.SecretCodeLength,
                                        secretCode.SecretCodeExpirationTime,
                                        secretCode.SecretCodeRenewTime);
        }

        /// <summary>
        /// The nested secret-code parameters go through the overload above, so a null
        /// SecretCodeParams inside fails that overload's guard.
        /// </summary>
        public static AuthFactorParams Convert(this Platform.NativeInterop.Eka.Ucp.AuthFactorParams authFactor)
        {
            Guard.ArgumentIsNotNull(authFactor, nameof(authFactor));

            return new AuthFactorParams(authFactor.ActiveAuthFactor,
                                        authFactor.AvailableAuthFactors,
                                        Convert(authFactor.SecretCodeParams));
        }

        /// <summary>
        /// A reverse lookup over the dictionary values using ordinal string.Equals. "OtpGenerator"
        /// gives Totp and "Phone" gives Phone, while "phone" or any unmapped name makes Single
        /// throw.
        /// </summary>
        public static AuthFactorType ConvertToAuthFactorType(string authFactor)
        {
            Guard.ArgumentIsNotNullOrEmpty(authFactor, nameof(authFactor));
            return AuthFactorsCollection
                   .Single(a => a.Value.Equals(authFactor))
                   .Key;
        }

        public static string ConvertFromAuthFactorType(AuthFactorType authFactor)
        {
            // An indexer lookup: Totp gives "OtpGenerator", and a value outside the three mapped
            // factors throws KeyNotFoundException.
            return AuthFactorsCollection[authFactor];
        }

        /// <summary>
        /// A null or empty list is rejected up front. Each name goes through the single-value
        /// overload, so one unknown name aborts the whole call. Order and duplicates are kept, so
        /// ["Email","Email"] gives two Email entries.
        /// </summary>
        public static List<AuthFactorType> ConvertToAuthFactorType(IList<string> authFactors)
        {
            Guard.ArgumentCollectionIsNotNullOrEmpty(authFactors, nameof(authFactors));

            var result = new List<AuthFactorType>();
            foreach(var authFactor in authFactors)
            {
                var factor = ConvertToAuthFactorType(authFactor);

                result.Add(factor);
            }

            Guard.ArgumentCollectionIsNotNullOrEmpty(result, nameof(result));
            return result;
        }

        /// <summary>
        /// Copies the bytes into the CaptchaProperty list of a new native Captcha. An empty list
        /// gives a captcha with no bytes.
        /// </summary>
        public static Platform.NativeInterop.Eka.Ucp.Captcha Convert(IList<byte> captcha)
        {
            Guard.ArgumentIsNotNull(captcha, nameof(captcha));

            var ucpCaptcha = new Platform.NativeInterop.Eka.Ucp.Captcha();

            ucpCaptcha.CaptchaProperty.AddRange(captcha);

            return ucpCaptcha;
        }

        public static CaptchaType ToCaptchaType(string captchaService)
        {
            // Names that TryParse cannot map become CaptchaType.Unknown instead of throwing.
            return captchaService.TryParse(out CaptchaType type) ? type : CaptchaType.Unknown;
        }

        public static Credentials ToCredentials(UcpAccountData accountData)
        {
            // Password passes through ToSimpleString before it is stored in Credentials.
            return new Credentials
            {
                Password = accountData.Password.ToSimpleString(),
                UserName = accountData.Login
            };
        }

        public static AccountCreationParameters ToAccountCreationParameters(this UcpAccountRegistrationData accountData)
        {
            // Flags is passed on as its uint value, and BuyPlace is written as its enum name,
            // which ToRegistrationData parses back.
            return new AccountCreationParameters
            {
                CountryCode = accountData.CountryCode,
                Locale = accountData.Locale,
                Distributor = accountData.BuyPlace.ToString(),
                Flags = (uint)accountData.Flags,
                UserFirstName = accountData.Name,
                UserSecondName = accountData.Surname
            };
        }

        public static UcpAccountRegistrationData ToRegistrationData(string login,
                                                                    SecureString password,
                                                                    AccountCreationParameters parameters)
        {
            // A Distributor that doesn't parse as a BuyPlace becomes BuyPlace.None rather than
            // failing the conversion.
            if (!parameters.Distributor.TryParse(out BuyPlace buyPlace))
            {
                buyPlace = BuyPlace.None;
            }
            return new UcpAccountRegistrationData
            {
                Login = login,
                Password = password,

                Flags = (UcpAccountRegistrationData.AcceptanceParameters)parameters.Flags,
                CountryCode = parameters.CountryCode,
                Locale = parameters.Locale,
                Name = parameters.UserFirstName,
                Surname = parameters.UserSecondName,
                BuyPlace = buyPlace
            };
        }

        /// <summary>
        /// Serves both conversion directions. Values must stay unique for Single in the reverse
        /// lookup to succeed.
        /// </summary>
        private static Dictionary<AuthFactorType, string> AuthFactorsCollection = new Dictionary<AuthFactorType, string>
        {
            { AuthFactorType.Phone, nameof(AuthFactorType.Phone) },
            { AuthFactorType.Email, nameof(AuthFactorType.Email) },
            { AuthFactorType.Totp, "OtpGenerator" }
        };
    }
}
