namespace NorveVia.Kis.UI.HybridLicenseActivation.Services;

/// <summary>
/// Тип активации.
/// </summary>
public enum ActivationConsolidatedType
{
    /// <summary>
    /// Неизвестная активация.
    /// </summary>
    Unknown,
    
    /// <summary>
    /// Ввод кода лицензии с потерей плаежей.
    /// </summary>
    ActivateLicense,
    
    /// <summary>
    /// Ввод кода лицензии с сохранением плежей.
    /// </summary>
    ActivateLicenseForMigration,
    
    /// <summary>
    /// Замена действующей лицензии.
    /// </summary>
    ReplaceActiveLicense,
    
    /// <summary>
    /// Ввод кода лицензии, полученного из Ucp.
    /// </summary>
    ActivateCodeFromUcp,
    
    /// <summary>
    /// Добавление кода к existing account.
    /// </summary>
    AddCodeToMyK,
    
    /// <summary>
    /// Обновление основной лицензии.
    /// </summary>
    RefreshActiveLicense,
    
    /// <summary>
    /// Удаление основной лицензии.
    /// </summary>
    DeleteActiveLicense,
    
    /// <summary>
    /// Отложенная регистрация.
    /// </summary>
    DelayedRegistration,
    
    /// <summary>
    /// Ручная нормализация.
    /// </summary>
    ExistingStartupScenario,
    
    /// <summary>
    /// Нормализация анонимной лицензии.
    /// </summary>
    AnonymousStartupScenario,
    
    /// <summary>
    /// Нормализация авторизованной лицензии вне зависимости от типа лицензии.
    /// </summary>
    AuthorizedStartupScenario,
    
    /// <summary>
    /// Автоматическая нормализация free лицензии.
    /// </summary>
    FreeStartupScenario,
    
    /// <summary>
    /// Автоматическая установка основной подписки тестового периода.
    /// </summary>
    TrialStartupScenario,

    /// <summary>
    /// Форсированная замена лицензии
    /// </summary>
    ForceReplaceLicense,
    
    /// <summary>
    /// Форсированное обновление лицензии
    /// </summary>
    ForceRenewLicense,
    
    /// <summary>
    /// Нет активной лицензии.
    /// </summary>
    NoActiveLicense,
    
    /// <summary>
    /// Выбор лицензии из лицензиного мендежера.
    /// </summary>
    ChooseLicenseFromLicenseManager,
    
    /// <summary>
    /// Активация с переводом free подписки в premium.
    /// </summary>
    TransformFreeTier,
    
    /// <summary>
    /// Лицензия становится аккаунтной. 
    /// </summary>
    LicenseBecameAccountBased,
    
    /// <summary>
    /// Ввод лицензии со сценария продажи.
    /// </summary>
    ActivateLicenseFromSellScreen,
    
    /// <summary>
    /// Ввод лицензии со сценария продажи.
    /// </summary>
    ActivateLicenseFromTest,
    
    /// <summary>
    /// Обработка ответа сервера о том, что лицензия основная.
    /// </summary>
    LicenseTypeChangedToSubscription,
    
    /// <summary>
    /// Активация разреженной лицензии с миграцией предустановленного ключа.
    /// </summary>
    MigrationBeforeActivatePreinstalled,
    
    /// <summary>
    /// Отключение от My K.
    /// </summary>
    DisconnectMyK,
    
    /// <summary>
    /// Нормализация free лицензии из-за отмены trial.
    /// </summary>
    TrialOptOutStartupScenario,
    
    /// <summary>
    /// Добавление кода с последующей активацией.
    /// </summary>
    ReceiveCodeFromUcp,

    /// <summary>
    /// Активация потребительской лицензии с Thank страницы
    /// </summary>
    ActivateFromThankPage,

    /// <summary>
    /// Прошло шэеринг лицензии.
    /// </summary>
    ShareLink,
    
    /// <summary>
    /// Нормализация лицензии по шэерингу лицензий. 
    /// </summary>
    ShareLinkStartupScenario,

    /// <summary>
    /// Основной тип активации для успешного сценария.
    /// </summary>
    ActivationSuccessful,
    
    /// <summary>
    /// Установка ранее зарезервированной лицензии.
    /// </summary>
    ActivateReservedPortalLicense,
    
    /// <summary>
    /// Миграция триального тарифа на фри.
    /// </summary>
    DowngradeTrialToFree,
}
