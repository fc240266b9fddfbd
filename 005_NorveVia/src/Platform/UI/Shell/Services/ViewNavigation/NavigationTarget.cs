namespace NorveVia.Platform.UI.Shell.Services.ViewNavigation
{
    /// <summary>
    /// Определяет цели для навигации в представлениях оболочки 
    /// </summary>
    public enum NavigationTarget
    {
        /// <summary>
        /// Неопределённая цель навигации
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Главное окно
        /// </summary>
        MainWindow = 1,

        /// <summary>
        /// Окно оповещения о новой версии
        /// </summary>
        UpgradeWindow = 2,

        /// <summary>
        /// Сообщить о проблеме
        /// </summary>
        SendTroubles = 3,

        /// <summary>
        /// Виртуальная клавиатура
        /// </summary>
        VirtualKeyboard = 4,

        /// <summary>
        /// Сеть
        /// </summary>
        NetworkMonitor = 5,

        /// <summary>
        /// Монитор системы
        /// </summary>
        SystemMonitor = 6,

        /// <summary>
        /// Диспетчер задач
        /// </summary>
        TaskManager = 7,

        /// <summary>
        /// Родительский контроль
        /// </summary>
        ParentalControl = 8,

        /// <summary>
        /// Настройки приложения
        /// </summary>
        Settings = 10,

        /// <summary>
        /// О программе
        /// </summary>
        About = 11,

        /// <summary>
        /// Режим «Безопасные платежи»
        /// </summary>
        SafeBanking = 12,

        /// <summary>
        /// Обновление
        /// </summary>
        Updater = 13,

        /// <summary>
        /// Отключение Антивируса
        /// </summary>
        DisableProtection = 15,

        /// <summary>
        /// Включение Антивируса
        /// </summary>
        EnableProtection = 16,

        /// <summary>
        /// Перезагрузка
        /// </summary>
        Reboot = 17,

        /// <summary>
        /// Новости
        /// </summary>
        News = 19,

        /// <summary>
        /// Покупка
        /// </summary>
        Buy = 20,

        /// <summary>
        /// Покупка из Metro-интерфейса
        /// </summary>
        BuyFromMetroSecurity = 21,

        /// <summary>
        /// Покупка из Metro-интерфейса на странице условий акции
        /// </summary>
        BuyFromMetroPromo = 22,

        /// <summary>
        /// Сканирование
        /// </summary>
        Scan = 23,

        /// <summary>
        /// Карантин
        /// </summary>
        Quarantine = 24,

        /// <summary>
        /// Статус безопасности
        /// </summary>
        ProblemList = 26,

        /// <summary>
        /// Детальный отчет
        /// </summary>
        DetailedReport = 27,

        /// <summary>
        /// Вызов действий по toast-уведомлению
        /// </summary>
        ToastAction = 28,

        /// <summary>
        /// Персональный отчет
        /// </summary>
        Dashboard = 29,

        /// <summary>
        /// Настройки виртуальной сети
        /// </summary>
        VpnSettings = 30,

        /// <summary>
        /// Прогрев сервисов
        /// </summary>
        Warmup = 31,

        /// <summary>
        /// Предупреждение о назначении другого антивируса как средства по умолчанию
        /// </summary>
        DefaultSecurityApplicationWarning = 32,

        /// <summary>
        /// Запросить смонтировать хранилище
        /// </summary>
        MountVault = 39,

        /// <summary>
        /// Запросить размонтировать хранилище
        /// </summary>
        UnmountVault = 40,

        /// <summary>
        /// Окно регистрации ПО в ЛК
        /// </summary>
        BrinenoRegistration = 41,

        /// <summary>
        /// Установка ZALSALIO
        /// </summary>
        InstallZalsalio = 42,

        /// <summary>
        /// Страница поддержки
        /// </summary>
        Support = 43,

        /// <summary>
        /// Режим «игрового времени»
        /// </summary>
        GameMode = 49,

        /// <summary>
        /// Режим «Не беспокоить»
        /// </summary>
        DnDMode = 50,

        /// <summary>
        /// Окно опроса после деинстала
        /// </summary>
        UninstallSurvey = 51,

        /// <summary>
        /// Активация продукта
        /// </summary>
        Activate = 52,
        
        /// <summary>
        /// Возвращение обратно в KART после окончания сканирования по запросу от KART.
        /// </summary>
        BackToKart = 53,

        // Not pinned by the code: the next free values. NavigationRestrictor keeps these two
        // reachable and sends restricted navigation to IdHome.
        IdHome,
        IdSettingsFullscreenVisualIndication,
    }
}
