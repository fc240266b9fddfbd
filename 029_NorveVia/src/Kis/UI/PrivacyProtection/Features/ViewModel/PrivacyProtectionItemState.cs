namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel;

/// <summary>
/// Состояния значка AdwareRemoval
/// </summary>
public enum PrivacyProtectionAdwareRemovalTileFooterState
{
    /// <summary>
    /// Заблокировано
    /// </summary>
    Blocked,

    /// <summary>
    /// Включено
    /// </summary>
    Enabled,

    /// <summary>
    /// Выключено
    /// </summary>
    Disabled
}

/// <summary>
/// Состояния элемента рекламные баннеры
/// </summary>
public enum PrivacyProtectionAntiBannerTileFooterState
{
    /// <summary>
    /// выключен
    /// </summary>
    Disabled,

    /// <summary>
    /// есть статистика
    /// </summary>
    HasStatistics,

    /// <summary>
    /// нет статистики
    /// </summary>
    NoStatistics,

    /// <summary>
    /// недоступно
    /// </summary>
    NotAvailable,
}

/// <summary>
/// компрометация аккаунтов футер состояния
/// </summary>
public enum PrivacyProtectionCompromisedAccountsTileFooterState
{
    /// <summary>
    /// Не принято КПК
    /// </summary>
    NotAcceptedBrinenoAgreement,

    /// <summary>
    /// В процессе регистрации КПК
    /// </summary>
    RegisteringBrineno,

    /// <summary>
    /// Требуется вход в учетную запись
    /// </summary>
    Unauthorized,

    /// <summary>
    /// КПК выключен
    /// </summary>
    Disabled,

    /// <summary>
    /// КПК включен, на одну учетку
    /// </summary>
    EnabledSingle,

    /// <summary>
    /// КПК включен, на несколько учеток
    /// </summary>
    EnabledMany,

    /// <summary>
    /// КПК включен, ни на одну учетку
    /// </summary>
    EnabledNone,

    /// <summary>
    /// Компонент недоступен
    /// </summary>
    NotAvailable,

    /// <summary>
    /// Функция -- ручная проверка, компонент недоступен
    /// </summary>
    ManualCheck,
}

/// <summary>
/// компрометация аккаунтов состояния
/// </summary>
public enum PrivacyProtectionCompromisedAccountsTileState
{
    /// <summary>
    /// Не принято КПК
    /// </summary>
    NotAcceptedBrinenoAgreement,

    /// <summary>
    /// В процессе регистрации КПК
    /// </summary>
    RegisteringBrineno,

    /// <summary>
    /// Требуется вход в учетную запись
    /// </summary>
    Unauthorized,

    /// <summary>
    /// бесплатная версия
    /// </summary>
    Free,

    /// <summary>
    /// платная/полная версия
    /// </summary>
    Full,

    /// <summary>
    /// Компонент недоступен
    /// </summary>
    NotAvailable,

    /// <summary>
    /// Функция -- ручная проверка, компонент недоступен
    /// </summary>
    ManualCheck,
}

/// <summary>
/// Состояние шифрования футер состояния
/// </summary>
public enum PrivacyProtectionEncryptionTileState
{
    /// <summary>
    /// хранилище отсутствует
    /// </summary>
    NoVault,

    /// <summary>
    /// хранилище существует
    /// </summary>
    HasVault,
}

/// <summary>
/// Статус значка PasswordManager
/// </summary>
public enum PrivacyProtectionPasswordManagerTileFooterState
{
    /// <summary>
    /// на других продуктах
    /// </summary>
    OtherProducts,
}

/// <summary>
/// Статус элемента менеджера паролей
/// </summary>
public enum PrivacyProtectionPasswordManagerTileState
{
    /// <summary>
    /// не установлен
    /// </summary>
    NotInstalled,

    /// <summary>
    /// установлен
    /// </summary>
    Installed,
}

/// <summary>
/// Состояние элемента чистки конфиденциальности (футер статус)
/// </summary>
public enum PrivacyProtectionPrivacyCleanerTileFooterState
{
    /// <summary>
    /// Извещение, что в расписании 1 задача
    /// </summary>
    Schedule,

    /// <summary>
    /// Извещение, что задача выключена
    /// </summary>
    ScheduleDisable,

    /// <summary>
    /// в расписании, есть проблема с паролем
    /// </summary>
    SchedulePasswordFaild,

    /// <summary>
    /// компонент не опубликован
    /// </summary>
    Unavailable
}

/// <summary>
/// Статус безопасных денег в значке настройки конфиденциальности
/// </summary>
public enum PrivacyProtectionSafeMoneyTileFooterState
{
    /// <summary>
    /// Компонент включен
    /// </summary>
    Enabled,

    /// <summary>
    /// Компонент выключен
    /// </summary>
    Disabled,

    /// <summary>
    /// Компонент недоступен
    /// </summary>
    NotAvailable,

    /// <summary>
    /// Самозащита выключена
    /// </summary>
    SelfDefenceDisabled,
}

/// <summary>
/// Spyware Protection tile footer states
/// </summary>
public enum PrivacyProtectionSpywareProtectionTileFooterState
{
    /// <summary>
    /// Enabled
    /// </summary>
    Enabled,

    /// <summary>
    /// Disabled
    /// </summary>
    Disabled,

    /// <summary>
    /// Blocked
    /// </summary>
    Blocked,
}

/// <summary>
/// Статус текста и гиперссылки VPN в статус баре значков
/// </summary>
public enum PrivacyProtectionVpnTileFooterState
{
    /// <summary>
    /// Генерический случай в зависимости от того, установлено, запущено ли VPN, неограниченный ли трафик
    /// </summary>
    Default,

    /// <summary>
    /// Запущено ли VPN (или включен ли трафик)
    /// </summary>
    Launched,

    /// <summary>
    /// Лимит трафика израсходован
    /// </summary>
    LimitReached,
}

/// <summary>
/// Состояние элемента на странице настроек защиты
/// </summary>
public enum PrivacyProtectionVpnTileState
{
    /// <summary>
    /// Установлен
    /// </summary>
    Installed,

    /// <summary>
    /// Запущен
    /// </summary>
    Launched,

    /// <summary>
    /// Не установлен
    /// </summary>
    NotInstalled
}

/// <summary>
/// Состояние элемента на странице с настройками защиты
/// </summary>
public enum PrivacyProtectionVpnTileTrafficState
{
    /// <summary>
    /// Больше 50%
    /// </summary>
    MoreThanHalfRemains,

    /// <summary>
    /// Меньше 50%
    /// </summary>
    LessThanHalfRemains,

    /// <summary>
    /// Израсходовано
    /// </summary>
    Over,

    /// <summary>
    /// Не ограничен
    /// </summary>
    Unlimited
}

/// <summary>
/// Состояние элемента управление веб-камерой на странице "Настройки Защиты Конфиденциальности"
/// </summary>
public enum PrivacyProtectionWebCamControlTileState
{
    /// <summary>
    /// Включен
    /// </summary>
    Enabled,

    /// <summary>
    /// Выключен
    /// </summary>
    Disabled,

    /// <summary>
    /// Недоступен
    /// </summary>
    NotAvailable,
}
