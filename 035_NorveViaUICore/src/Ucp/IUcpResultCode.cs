namespace NorveVia.UI.Core.Ucp;

/// <summary>
/// Интерфейс кодов ошибки, которые могут быть возвращены при работе с UCP
/// </summary>
/// <typeparam name="TResultCode">Конкретное перечисление кодов ошибки</typeparam>
public interface IUcpResultCode<TResultCode>
    where TResultCode : struct
{
    /// <summary>
    /// Casts between raw int codes and the enum in both directions.
    /// </summary>
    TResultCode Cast(int value);

    int Cast(TResultCode value);

    /// <summary>
    /// Compares a raw int code with a typed code.
    /// </summary>
    bool Equals(int value, TResultCode code);

    bool Equals(TResultCode firstCode, TResultCode secondCode);

    /// <summary>
    /// Ошибка не определена
    /// </summary>
    TResultCode UnknownError { get; }

    /// <summary>
    /// Успешно
    /// </summary>
    TResultCode Success { get; }

    /// <summary>
    /// Не найдено
    /// </summary>
    TResultCode NotFound { get; }

    // ========================================================= Universal error codes

    /// <summary>
    /// Вводимый символ не соответствует введённому ранее
    /// </summary>
    TResultCode WrongCaptchaResponse { get; }

    /// <summary>
    /// Требуется ввод проверочного кода
    /// </summary>
    TResultCode CaptchaRequried { get; }

    /// <summary>
    /// Неправильный код подтверждения
    /// </summary>
    TResultCode WrongSecretCode { get; }

    /// <summary>
    /// Вводимый код устарел
    /// </summary>
    TResultCode SecretCodeExpired { get; }

    /// <summary>
    /// Превышено разрешённое кол-во ввода неверного секретного кода
    /// </summary>
    TResultCode SecretCodeAttemptsExceeded { get; }

    /// <summary>
    /// Необходимо ввести секретный код
    /// </summary>
    TResultCode WantedSecretCode { get; }

    /// <summary>
    /// Неправильные учётные данные
    /// </summary>
    TResultCode BadCredentials { get; }

    /// <summary>
    /// E-mail адрес уже есть в базе UCP
    /// </summary>
    TResultCode EmailAlreadyExist { get; }

    /// <summary>
    /// Пароль находится в списке запрещённых или простых паролей
    /// </summary>
    TResultCode PasswordBlacklisted { get; }

    /// <summary>
    /// Низкое качество пароля
    /// </summary>
    TResultCode PasswordNotStrong { get; }

    /// <summary>
    /// Невалидные данные регистрации, часть из полей некорректные
    /// </summary>
    TResultCode InvalidRegistrationData { get; }

    /// <summary>
    /// Система не получила аутентификацию удаленного пользователя в течение установленного интервала времени.
    /// </summary>
    TResultCode OperationCanceled { get; }

    // ========================================================= Sso error codes
    /// <summary>
    /// Не удалось пройти SSO аутентификацию 
    /// </summary>
    TResultCode SsoAuthFailed { get; }

    /// <summary>
    /// Истекла сессия SSO входа
    /// </summary>
    TResultCode SsoLogonSessionExpired { get; }

    /// <summary>
    /// Пользователь запретил обмениваться его данными с UCP
    /// </summary>
    TResultCode SsoPermissionDeniedByUser { get; }

    /// <summary>
    /// Провайдер сервиса аутентификации временно недоступен
    /// </summary>
    TResultCode SsoAuthProviderUnavailable { get; }

    /// <summary>
    /// Внутренняя ошибка аутентификации от сервиса SSOPS.
    /// </summary>
    TResultCode SsoAuthProviderError { get; }

    /// <summary>
    /// Неожиданная ошибка в процессе веб-авторизации
    /// </summary>
    TResultCode SsoUnexpected { get; }

    /// <summary>
    /// На аккаунте включена двухфакторная аутентификация, вход запрещен до успешного прохождения второго фактора. 
    /// </summary>
    TResultCode SsoMultiFactorAuthenticationRequired { get; }

    /// <summary>
    /// Вход не выполнен, так как в Daldario Account не подтвержден адрес электронной почты
    /// </summary>
    TResultCode SsoUnconfirmedEmail { get; }
}
