/*
 * Converts between raw int result codes and UcpResultCode values and compares them, behind the
 * IUcpResultCode<UcpResultCode> interface. Each named property casts one private int constant to
 * the enum, so callers such as the registration service can compare against codes without
 * literals. Cast(int) is the inbound path for ints received from callbacks: one constant is passed
 * through as itself, and every other value goes through CastOrDefault with UnknownError as its
 * default. Cast(UcpResultCode) is a plain cast back to int, and both Equals overloads end in enum
 * equality.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Extensions.Enums;

namespace NorveVia.UI.Core.Shared.Ucp;

/// <summary>
///     <para>Провайдер распознавания кодов ошибок</para>
/// </summary>
public sealed class UcpResultCodeProvider : IUcpResultCode<UcpResultCode>
{
    /// <summary>
    ///     <para>Преобразование int в код ошибки</para>
    /// </summary>
    /// <param name="value">Число</param>
    /// <returns>Код ошибки</returns>
    public UcpResultCode Cast(int value)
    {
        // The pass-through constant is matched before CastOrDefault is reached, so that value
        // always comes back unchanged as the enum. Every other int, zero included, goes to
        // CastOrDefault with UnknownError supplied as the default argument.
        return value switch
        {
            _ when value == UcpPassThroughCode => unchecked((UcpResultCode)UcpPassThroughCode),
            _ => value.CastOrDefault(UnknownError)
        };
    }

    /// <summary>
    ///     <para>Преобразование кода ошибки в int</para>
    /// </summary>
    /// <param name="value">Код ошибки</param>
    /// <returns>Код ошибки</returns>
    public int Cast(UcpResultCode value)
    {
        // A plain cast with no lookup, so for the pass-through code Cast(Cast(x)) gives back x.
        return (int)value;
    }

    /// <summary>
    ///     <para>Равенство кода ошибки, представленного числом</para>
    /// </summary>
    /// <param name="value">Код ошибки в виде числа</param>
    /// <param name="code">Код ошибки</param>
    /// <returns>Равенство кодов ошибки</returns>
    public bool Equals(int value, UcpResultCode code)
    {
        // The int is first mapped by Cast, so it is compared as the enum value Cast produces, not
        // as the raw number.
        return Equals(Cast(value), code);
    }

    /// <summary>
    ///     <para>Равенство кодов ошибки</para>
    /// </summary>
    /// <param name="firstCode">Код ошибки 1</param>
    /// <param name="otherCode">Код ошибки 2</param>
    /// <returns>Равенство кодов ошибки</returns>
    public bool Equals(UcpResultCode firstCode, UcpResultCode otherCode)
    {
        // Plain enum equality; the int overload above delegates here.
        return firstCode == otherCode;
    }

    /// <summary>
    /// unchecked keeps these constant conversions from being compile errors if the enum's
    /// underlying type cannot hold a negative value. Each property only casts its own constant.
    /// </summary>
    public UcpResultCode UnknownError => unchecked((UcpResultCode)UcpUnknownError);

    public UcpResultCode Success => unchecked((UcpResultCode)UcpSuccess);

    public UcpResultCode NotFound => unchecked((UcpResultCode)UcpNotFound);

    public UcpResultCode WrongCaptchaResponse => unchecked((UcpResultCode)UcpWrongCaptchaResponse);

    public UcpResultCode CaptchaRequried => unchecked((UcpResultCode)UcpCaptchaRequried);

    public UcpResultCode WrongSecretCode => unchecked((UcpResultCode)UcpWrongSecretCode);

    public UcpResultCode SecretCodeExpired => unchecked((UcpResultCode)UcpSecretCodeExpired);

    public UcpResultCode SecretCodeAttemptsExceeded => unchecked((UcpResultCode)UcpSecretCodeAttemptsExceeded);

    public UcpResultCode WantedSecretCode => unchecked((UcpResultCode)UcpWantedSecretCode);

    public UcpResultCode BadCredentials => unchecked((UcpResultCode)UcpBadCredentials);

    public UcpResultCode EmailAlreadyExist => unchecked((UcpResultCode)UcpEmailAlreadyExist);

    public UcpResultCode PasswordBlacklisted => unchecked((UcpResultCode)UcpPasswordBlacklisted);

    public UcpResultCode PasswordNotStrong => unchecked((UcpResultCode)UcpPasswordNotStrong);

    public UcpResultCode InvalidRegistrationData => unchecked((UcpResultCode)UcpInvalidRegistrationData);

    public UcpResultCode OperationCanceled => unchecked((UcpResultCode)UcpOperationCanceled);

    #region OAuth2 Custom Error Codes

    /// <summary>
    /// Same per-constant cast as the properties above; Cast(int) gives none of these any special
    /// handling.
    /// </summary>
    public UcpResultCode SsoAuthFailed => unchecked((UcpResultCode)UcpSsoAuthFailed);

    public UcpResultCode SsoLogonSessionExpired => unchecked((UcpResultCode)UcpSsoLogonSessionExpired);

    public UcpResultCode SsoPermissionDeniedByUser => unchecked((UcpResultCode)UcpSsoPermissionDeniedByUser);

    public UcpResultCode SsoAuthProviderUnavailable => unchecked((UcpResultCode)UcpSsoAuthProviderUnavailable);

    public UcpResultCode SsoAuthProviderError => unchecked((UcpResultCode)UcpSsoAuthProviderError);

    public UcpResultCode SsoUnexpected => unchecked((UcpResultCode)UcpSsoUnexpected);

    public UcpResultCode SsoMultiFactorAuthenticationRequired => unchecked((UcpResultCode)UcpSsoMultiFactorAuthenticationRequired);

    public UcpResultCode SsoUnconfirmedEmail => unchecked((UcpResultCode)UcpSsoUnconfirmedEmail);

    #endregion

    /// <summary>
    /// Only UcpPassThroughCode is read outside its own property, in Cast(int). Every other constant
    /// is used only by the property whose name matches it without the Ucp prefix.
    /// </summary>
    private const int UcpPassThroughCode                     = -1563557873;
    private const int UcpUnknownError                        = -2147483584;
    /// <summary>
    /// UcpSuccess is the only zero constant, and Cast(0) is not special-cased, so it goes through
    /// CastOrDefault like other codes.
    /// </summary>
    private const int UcpSuccess                             = 0;
    private const int UcpNotFound                            = -2147483572;
    private const int UcpWrongCaptchaResponse                = -1563557836;
    private const int UcpCaptchaRequried                     = -1563557832;
    private const int UcpWrongSecretCode                     = -1563557835;
    private const int UcpSecretCodeExpired                   = -1563557833;
    private const int UcpSecretCodeAttemptsExceeded          = -1563557834;
    private const int UcpWantedSecretCode                    = 583925761;
    private const int UcpBadCredentials                      = -1563557885;
    private const int UcpEmailAlreadyExist                   = -1563557881;
    private const int UcpPasswordBlacklisted                 = -1563557870;
    private const int UcpPasswordNotStrong                   = -1563557880;
    private const int UcpInvalidRegistrationData             = -1563557879;
    private const int UcpOperationCanceled                   = -2147483567;
    private const int UcpSsoAuthFailed                       = -1605107711;
    private const int UcpSsoLogonSessionExpired              = -1605107710;
    private const int UcpSsoPermissionDeniedByUser           = -1605107709;
    private const int UcpSsoAuthProviderUnavailable          = -1605107708;
    private const int UcpSsoAuthProviderError                = -1605107707;
    private const int UcpSsoUnexpected                       = -1605107706;
    private const int UcpSsoMultiFactorAuthenticationRequired = -1605107705;
    private const int UcpSsoUnconfirmedEmail                 = -1605107704;
}
