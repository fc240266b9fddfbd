using System;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.Conversions;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Common.Services.Purchase;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel;
using ExclusionSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings;

namespace NorveVia.Kis.UI.Services.ViewNavigation;

/// <summary>
/// Представляет интерфейс сервиса навигации между страницами интерфейса
/// </summary>
[UsedImplicitly]
public interface IPlatformViewNavigator
{
    /// <summary>
    ///  Показать страницу оценки уязвимостей
    /// </summary>
    void ShowWeakSettingsList();
    /// <summary>
    ///  Показать окно проверки с указанным сценарием покупки лицензии
    /// </summary>
    /// <param name="scenario">Целевой сценарий покупки лицензии</param>
    void ShowScan(PurchaseScenario scenario);
	
    /// <summary>
    /// Показать окно редактирования состояния управления приложениями для указанного приложения
    /// </summary>
    /// <param name="applicationId">ИД приложения</param>
    /// <returns>Если окно закрылось нажатием OK, возвращает true; в противном случае возвращает false.</returns>
    bool TryShowApplicationRulesEdit(ulong applicationId);

    /// <summary>
    /// Показать окно управления приложениями
    /// </summary>
    void ShowApplicationManagerWindow();

    /// <summary>
    /// Показать окно управления приложениями
    /// </summary>
    /// <param name="displayMode">Показывать всегда</param>
    void ShowApplicationManagerWindow(ApplicationManagerDisplayMode displayMode);
    
    /// <summary>
    /// Показать окно проследника запуска приложения
    /// </summary>
    /// <param name="processId">ИД процесса</param>
    /// <param name="processTree">Дерево процессов</param>
    void ShowApplicationRunSequence(ulong processId, ProcessTree processTree);

    /// <summary>
    /// Показать диалоговое окно редактирования сетевых правил приложения
    /// </summary>
    /// <param name="appControlSession">Объект сессии контроля приложения</param>
    /// <param name="rule">Правило</param>
    void ShowEditApplicationNetworkRule(IApplicationControlSession appControlSession, ApplicationFirewallRuleOverFacade rule);

    /// <summary>
    /// Показать окно диалога "Ошибка разрешения запуска"
    /// </summary>
    /// <param name="setStartAllowPermissionResult">Коды ошибок при получении разрешения на открытие диалога</param>
    void ShowSetStartAllowPermissionErrorDialog(SetStartAllowPermissionResult setStartAllowPermissionResult);

    /// <summary>
    /// Показать окно редактирования списка исключений
    /// </summary>
    /// <param name="settings">Хранилище настроек с исключениями</param>
    void ShowThreatExclusions(ICommitableConfigurableValue<ExclusionSettings> settings);

    /// <summary>
    /// Показать окно "Доверенные программы"
    /// </summary>
    /// <param name="settings">Настройки доверенных приложений, не вызывающих угрозу</param>
    void ShowTrustedApplicationsSettings(ICommitableConfigurableValue<ExclusionSettings> settings);

    /// <summary>
    /// Показать окно проверки для указанной проверки
    /// </summary>
    /// <param name="scanTask">Проверка</param>
    void ShowScanDialog(LiveScanTask scanTask);

    /// <summary>
    /// Показать окно диалога редактирования исключений сетевых правил приложения
    /// для обработки ложных срабатываний в тревогах платформы
    /// </summary>
    /// <param name="data">Данные тревоги</param>
    /// <param name="onSettingsAppliedAction">Действие после применения настроек</param>
    void ShowEditApplicationNetworkRule(FirewallAlertData data, Action onSettingsAppliedAction);

    /// <summary>
    /// Показать окно редактирования состояния пакетных правил
    /// для указанного приложения
    /// </summary>
    /// <param name="applicationId">ИД приложения</param>
    /// <returns>Если окно закрылось нажатием OK, возвращает true; в противном случае возвращает false.</returns>
    bool TryShowFirewallApplicationRules(ulong applicationId);

    /// <summary>
    /// Показать окно раздела "Угрозы"
    /// </summary>
    /// <param name="groupId">Ид группы угроз</param>
    void ShowThreats(uint groupId);

    /// <summary>
    /// Показать окно раздела "Подробные отчеты по событиям на компьютере"
    /// </summary>
    /// <param name="update">Панель с начальными настройками</param>
    /// <param name="month">Начальный месяц</param>
    /// <param name="selectedReport">Отчет по умолчанию</param>
    void ShowDetailedReports(
        EventsPaneType update, 
        ReportPeriod month = ReportPeriod.CurrentInstallMonth,
        ReportId? selectedReport = null);
	
    /// <summary>
    /// Показать окно мастера сброса настроек
    /// </summary>
    /// <param name="resetSettingsWizardOptions">Опции открытия мастера</param>
    void ShowResetSettingsWizard(ResetSettingsWizardOptions resetSettingsWizardOptions);
    
    /// <summary>
    /// Показать окно настроек интерфейса
    /// </summary>
    void ShowInterfaceSettingsPage();
}
