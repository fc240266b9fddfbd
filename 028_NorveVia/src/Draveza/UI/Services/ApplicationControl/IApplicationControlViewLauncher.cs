using System;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using HipsSettings = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings;

namespace NorveVia.Kis.UI.Services.ApplicationControl;

/// <summary>
/// Интерфейс сервиса отображения компонентов управления приложениями
/// </summary>
[UsedImplicitly]
public interface IApplicationControlViewLauncher
{
    /// <summary>
    /// Показать страницу интерфейса в разделе управления приложениями
    /// </summary>
    void ShowApplicationControlSettings();

    /// <summary>
    /// Показать окно управления приложениями
    /// </summary>
    /// <param name="displayMode">Режим отображения</param>
    void ShowApplicationManagerWindow(ApplicationManagerDisplayMode displayMode = ApplicationManagerDisplayMode.AllApplications);

    /// <summary>
    /// Показать окно проследника запуска приложения
    /// </summary>
    /// <param name="processId">ИД процесса</param>
    /// <param name="processTree">Дерево процессов</param>
    void ShowApplicationRunSequence(ulong processId, ProcessTree processTree);

    /// <summary>
    /// Показать диалоговое окно редактирования сетевых правил приложения
    /// для обработки ложных срабатываний в тревогах платформы
    /// </summary>
    /// <param name="data">Данные тревоги</param>
    /// <param name="onSettingsAppliedAction">Действие после применения настроек</param>
    void ShowEditApplicationNetworkRule(FirewallAlertData data, Action onSettingsAppliedAction);
    
    /// <summary>
    /// Показать окно редактирования сетевых правил приложения
    /// </summary>
    /// <param name="appControlSession">Сессия контроля приложений</param>
    /// <param name="applicationId">Ид приложения</param>
    /// <param name="applicationName">Имя приложения</param>
    void ShowEditApplicationNetworkRule(IApplicationControlSession appControlSession, ulong applicationId, string applicationName);

    /// <summary>
    /// Показать окно редактирования сетевых правил приложения
    /// </summary>
    /// <param name="appControlSession">Сессия контроля приложений</param>
    /// <param name="connectionViewModel">Модель активного подключения</param>
    void ShowEditApplicationNetworkRule(IApplicationControlSession appControlSession, ConnectionViewModel connectionViewModel);

    /// <summary>
    /// Показать окно редактирования сетевых правил приложения
    /// </summary>
    /// <param name="appControlSession">Сессия контроля приложений</param>
    /// <param name="rule">Фасад правила наблюдения</param>
    void ShowEditApplicationNetworkRule(IApplicationControlSession appControlSession, ApplicationFirewallRuleOverFacade rule);

    /// <summary>
    /// Показать окно управления пакетными правилами
    /// </summary>
    void ShowFirewallApplicationRules();

    /// <summary>
    /// Показать окно управления пакетными правилами
    /// </summary>
    /// <param name="application">Приложение</param>
    void ShowFirewallApplicationRules(Application application);

    /// <summary>
    /// Показать окно управления пакетными правилами
    /// </summary>
    /// <param name="applicationId">Ид приложения</param>
    void ShowFirewallApplicationRules(ulong applicationId);

    /// <summary>
    /// Показать окно управления пакетными правилами
    /// </summary>
    void ShowFirewallPaсketRules();

    /// <summary>
    /// Показать окно редактирования правила для пакета
    /// </summary>
    /// <param name="connection">Подключение</param>
    void ShowFirewallPaсketRules(ConnectionViewModel connection);

    /// <summary>
    /// Показать окно управления сетями
    /// </summary>
    void ShowManageNetworks();

    /// <summary>
    /// Показать окно управления ресурсами
    /// </summary>
    /// <param name="selectedResourceId">Выбранный ресурс</param>
    void ShowResourcesManagerWindow(uint selectedResourceId = 0);

    /// <summary>
    /// Отобразить ошибку при запуске окна редактирования правил.
    /// </summary>
    /// <param name="setStartAllowPermissionResult">Результат разрешения на редактирование правил</param>
    void ShowSetStartAllowPermissionErrorDialog(SetStartAllowPermissionResult setStartAllowPermissionResult);

    /// <summary>
    /// Показать окно диалога монитора системы
    /// </summary>
    void ShowSystemMonitor();

    /// <summary>
    /// Показать окно редактирования состояния управления приложениями
    /// для указанного приложения
    /// </summary>
    /// <param name="applicationId">ИД приложения</param>
    bool TryShowApplicationRulesEdit(ulong applicationId);

    /// <summary>
    /// Показать окно управления пакетными правилами
    /// для указанного приложения
    /// </summary>
    /// <param name="applicationId">Ид приложения</param>
    /// <returns>Результат открытия диалога</returns>
    bool TryShowFirewallApplicationRules(ulong applicationId);

    /// <summary>
    /// Показать окно редактирования неопознанных приложений
    /// </summary>
    /// <param name="settings">Настройки HIPS</param>
    /// <param name="isReadOnly">Окно доступно только для просмотра</param>
    void ShowEditUncategorizedApplicationGroupWindow(
        ICommitableConfigurableValue<HipsSettings> settings,
        bool isReadOnly);

    /// <summary>
    /// Показать окно редактирования нераспознанных приложений
    /// </summary>
    /// <param name="settings">Настройки HIPS</param>
    /// <param name="isReadOnly">Окно доступно только для просмотра</param>
    void ShowEditUnknownApplicationGroupWindow(
        ICommitableConfigurableValue<HipsSettings> settings,
        bool isReadOnly);
}
