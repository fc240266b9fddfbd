/*
 * Converts between native UCP interop structures and UI-side types: secret code and auth factor
 * parameters, auth factor names, captcha bytes, credentials and account registration data. Every
 * auth factor name conversion, including the choice of secret code parameters for the active
 * factor, goes through one static dictionary in both directions. Most conversions check arguments
 * through Guard, while the captcha type and buy place parses fall back to Unknown and None.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using AccountCreationParameters = NorveVia.Platform.NativeInterop.Eka.Ucp.AccountCreationParameters;
using UcpCredentials = NorveVia.Platform.NativeInterop.Eka.Ucp.Credentials;
using System.Security;

#endregion

namespace NorveVia.UI.Core.Shared.Ucp.Services;

public static class StructConverter
{
    /// <summary>
    /// Maps each auth factor to its native name; Totp is named OtpGenerator rather than after its
    /// enum member. Values must stay unique because ConvertToAuthFactorType looks them up with
    /// Single.
    /// </summary>
    private static Dictionary<AuthFactorType, string> AuthFactorsCollection = new()
    {
        { AuthFactorType.Phone, "Phone" },
        { AuthFactorType.Email, "Email" },
        { AuthFactorType.Totp, "OtpGenerator" },
        { AuthFactorType.Password, "Password" },
        { AuthFactorType.RecoveryCode, "RecoveryCode" },
        { AuthFactorType.KeyIdProtectionTool, "KeyIdProtectionTool" },
        { AuthFactorType.AsicKeyIdProtectionTool, "AsicKeyIdProtectionTool" }
    };

    public static SecretCodeParams Convert(this NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams secretCode)
    {
        Guard.ArgumentIsNotNull(secretCode);
        return new SecretCodeParams(secretCode.MaskedPhoneNumber,
            secretCode.RemainedIncorrectInputCount,
            secretCode.SecretCodeLength,
            secretCode.SecretCodeExpirationTime,
            secretCode.SecretCodeRenewTime,
            secretCode.ServerTime ?? DateTime.Now.ToUniversalTime());
    }

    public static AuthFactorParams Convert(this NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorParams authFactor)
    {
        Guard.ArgumentIsNotNull(authFactor);

        return new AuthFactorParams(authFactor.ActiveAuthFactor,
            authFactor.AvailableAuthFactors,
            Convert(authFactor.SecretCodeParams));
    }

    public static AuthFactorParamsWithOptionalSecretCode Convert(AuthorizationSessionState sessionState)
    {
        Guard.ArgumentIsNotNull(sessionState);

        var activeAuthFactor = sessionState.ActiveAuthFactor;
        // The session must already have an active factor. Its AuthFactor string becomes the
        // result's active factor, and Unwrap relies on it being present.
        Guard.Assert(activeAuthFactor.HasValue);

        return new AuthFactorParamsWithOptionalSecretCode(sessionState.ActiveAuthFactor
                .Lift(activeAuthFactor => activeAuthFactor.AuthFactor)
                .Unwrap(),
            sessionState.AvailableAuthFactors,
            GetCalculatedSecretCodeParams(activeAuthFactor,
                sessionState.ServerTime));
    }

    public static AuthFactorType ConvertToAuthFactorType(string authFactor)
    {
        Guard.ArgumentIsNotNullOrEmpty(authFactor);

        // This is a case-sensitive reverse lookup by value. For example, "OtpGenerator" yields
        // AuthFactorType.Totp, while "Totp" matches no entry and Single throws.
        return AuthFactorsCollection.Single(a => a.Value.Equals(authFactor)).Key;
    }

    public static string ConvertFromAuthFactorType(this AuthFactorType authFactor)
    {
        // The indexer throws KeyNotFoundException for any enum value not listed in the dictionary.
        return AuthFactorsCollection[authFactor];
    }

    public static List<AuthFactorType> ConvertToAuthFactorType(IList<string> authFactors)
    {
        Guard.ArgumentCollectionIsNotNullOrEmpty(authFactors);

        var result = new List<AuthFactorType>();

        // Input order is kept, and one unknown name aborts the whole conversion with the exception
        // from the single-name overload.
        foreach (var af in authFactors)
        {
            var authFactoryType = ConvertToAuthFactorType(af);
            result.Add(authFactoryType);
        }

        Guard.ArgumentCollectionIsNotNullOrEmpty(result);

        return result;
    }

    public static AuthFactorsSettings CreateAuthFactorsSettings(IList<AuthFactorType> supportedFirstAuthFactors,
        IList<AuthFactorType> supportedSecondAuthFactors)
    {
        var authFactorsSettings = new AuthFactorsSettings();

        // Each list is turned into native names in order and appended to the matching collection
        // of a new settings object.
        supportedFirstAuthFactors.ForEach(authFactor =>
            authFactorsSettings.SupportedFirstAuthFactors.Add(ConvertFromAuthFactorType(authFactor)));
        supportedSecondAuthFactors.ForEach(authFactor =>
            authFactorsSettings.SupportedSecondAuthFactors.Add(ConvertFromAuthFactorType(authFactor)));

        return authFactorsSettings;
    }

    public static Captcha Convert(IList<byte> captcha)
    {
        Guard.ArgumentIsNotNull(captcha);

        var result = new Captcha();

        // The bytes are copied into the Captcha's own collection.
        result.CaptchaProperty.AddRange(captcha);

        return result;
    }

    public static CaptchaType ToCaptchaType(this string captchaService)
    {
        // Parsing is by enum member name. Any string that does not parse, null included, gives
        // CaptchaType.Unknown.
        return Enum.TryParse(captchaService, out CaptchaType type) ? type : CaptchaType.Unknown;
    }

    public static UcpCredentials ToCredentials(UcpAccountData accountData)
    {
        // The SecureString password is turned into a plain string with ToSimpleString for the
        // native credentials.
        var credentials = new UcpCredentials
        {
            Password = accountData.Password.ToSimpleString(),
            UserName = accountData.Login
        };

        return credentials;
    }

    public static AccountCreationParameters ToAccountCreationParameters(this UcpAccountRegistrationData accountData)
    {
        // BuyPlace is stored as its enum name and Flags as a raw uint. ToRegistrationData reverses
        // both, so BuyPlace.None travels as "None" and comes back as None.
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

    public static UcpAccountRegistrationData ToRegistrationData(string login, SecureString password,
        AccountCreationParameters parameters)
    {
        // A distributor string that is not a BuyPlace name becomes BuyPlace.None instead of
        // failing.
        if (!Enum.TryParse(parameters.Distributor, out BuyPlace buyPlace)) buyPlace = BuyPlace.None;

        // Flags are cast back to AcceptanceParameters bit for bit.
        var regData = new UcpAccountRegistrationData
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

        return regData;
    }

    private static SecretCodeParams Convert(OtpParameters otpParameters, DateTime serverTime)
    {
        Guard.ArgumentIsNotNull(otpParameters);

        // The delivery target takes the masked phone number position, and the resend timestamp
        // takes the renew position.
        return new SecretCodeParams(otpParameters.DeliveryTarget,
            otpParameters.RemainedInputAttemptsCount,
            otpParameters.Length,
            otpParameters.ExpirationTimestamp,
            otpParameters.ResendTimestamp,
            serverTime);
    }

    private static SecretCodeParams Convert(TOtpParameters totpParameters, DateTime serverTime)
    {
        Guard.ArgumentIsNotNull(totpParameters);

        // TOTP parameters have no delivery target or expiration, so a fixed label and
        // DateTime.MinValue go in those positions, and NextRetryTimestamp goes in the renew
        // position.
        return new SecretCodeParams("TOTP",
            totpParameters.RemainedInputAttemptsCount,
            totpParameters.Length,
            DateTime.MinValue,
            totpParameters.NextRetryTimestamp,
            serverTime);
    }

    internal static Option<SecretCodeParams> GetCalculatedSecretCodeParams(
        NorveVia.UI.Framework.Eka.Optional.Option<AuthFactorDescription> optionalActiveAuthFactor, DateTime serverTime)
    {
        return Option.FromReference(optionalActiveAuthFactor.Lift(activeAuthFactor =>
        {
            // For example, "OtpGenerator" maps to Totp and unwraps TotpParameters, and "Email"
            // unwraps OtpParameters, so that option must be present for the factor. "Phone" yields
            // null, which Option.FromReference wraps.
            return ConvertToAuthFactorType(activeAuthFactor.AuthFactor) switch
            {
                AuthFactorType.Totp => Convert(activeAuthFactor.TotpParameters.Unwrap(), serverTime),
                AuthFactorType.Email => Convert(activeAuthFactor.OtpParameters.Unwrap(), serverTime),
                _ => null
            };
        }).Unwrap());
    }
}
