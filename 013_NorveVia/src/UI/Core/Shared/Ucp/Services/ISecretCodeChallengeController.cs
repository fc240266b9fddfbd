using System.Security;

namespace NorveVia.UI.Core.Shared.Ucp.Services;

/// <summary>
/// Контроллер challenge данных аккаунта - код подтверждения OTP, установленный пользователем в его УЗ.
/// </summary>
public interface ISecretCodeChallengeController
{
    /// <summary>
    /// Отправляет секретный код в бэкэнд для валидации. For phone and Email
    /// </summary>
    /// <param name="secretCode">Секретный код, OTP от SMS(email), preconfigured OTP passphrase, TOTP secret key.</param>
    void SendSecretCode(SecureString secretCode);

    /// <summary>
    /// Выполняет повторную отправку Secret code
    /// (актуально для продуктов, в которых включен механизм двухфакторной аутентификации в УЗ) с использованием UCP запроса.
    ///  for Phone and Email only
    /// </summary>
    void RenewSecretCode(ISecretCodeRenewalCompleteCallback callback);

    /// <summary>
    /// Выполняет смену механизма двухфакторной аутентификации в УЗ - смена claim типа (секретный код) из PreconfiguredOtp в SMS или Email.
    /// для Totp не работает.
    /// </summary>
    void ChangeAuthFactor(AuthFactorType authFactor);
}
