using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Services.Configurable;
using ExclusionSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings;

namespace NorveVia.Kis.UI.Services.Scan;

/// <summary>
/// Представляет интерфейс сервиса отображения компонентов, связанных с проверкой
/// </summary>
[UsedImplicitly]
public interface IScanViewLauncher
{
    /// <summary>
    /// Показать страницу раздела проверки уязвимостей в интерфейсе управления функциями
    /// </summary>
    void ShowApplicationVulnerability();              

    /// <summary>
    /// Показать страницу интерфейса в разделе обновления базовых линий в контроле целостности системы
    /// </summary>
    void ShowBaselineUpdateSettings();
    
    /// <summary>
    /// Показать страницу интерфейса в разделе контроля целостности системы
    /// </summary>
    void ShowSystemIntegrityCheckSettings();

    /// <summary>
    /// Показать окно Карантина
    /// </summary>
    void ShowQuarantinePanel();

    /// <summary>
    /// Показать окно проверки
    /// </summary>
    void ShowScan();

    /// <summary>
    /// Показать окно проверки
    /// </summary>
    /// <param name="startScan">Флаг, указывающий, была ли проверка запущена</param>
    void ShowTotalScan(bool startScan);

    /// <summary>
    /// Показать окно "Добавить в доверенные приложения для угроз"
    /// </summary>
    /// <param name="objectName">Наименование объекта</param>
    /// <param name="verdict">Угроза</param>
    void ShowAddToThreatExclusions(string objectName, string verdict);

    /// <summary>
    /// Показать окно редактирования условий контекстной проверки
    /// </summary>
    void ShowContextScanSettings();

    /// <summary>
    /// Показать окно редактирования условий проверки важных областей
    /// </summary>
    void ShowCriticalAreaScanSettings();

    /// <summary>
    /// Показать окно редактирования условий проверки по требованию
    /// </summary>
    void ShowCustomScanSettings();

    /// <summary>
    /// Показать окно редактирования условий проверки всего компьютера
    /// </summary>
    void ShowFullScanSettings();

    /// <summary>
    /// Показать окно редактирования условий фоновой проверки
    /// </summary>
    void ShowIdleScanSettings();

    /// <summary>
    /// Показать окно редактирования условий проверки объектов на целостность
    /// </summary>
    void ShowIntegrityScanSettings();

    /// <summary>
    /// Показать окно редактирования условий проверки съемных дисков
    /// </summary>
    void ShowRemovableScanSettings();

    /// <summary>
    /// Показать окно редактирования условий проверки уязвимостей
    /// </summary>
    void ShowVulnerabilityScanSettings();

    /// <summary>
    /// Показать окно редактирования исключений для угроз
    /// </summary>
    /// <param name="objectName">Наименование объекта</param>
    /// <param name="threatName">Имя угрозы</param>
    /// <returns>Если окно закрылось нажатием OK, возвращает true; в противном случае возвращает false.</returns>
    bool ShowEditThreatExclusion(string objectName = "", string threatName = "");

    /// <summary>
    /// Показать окно редактирования условий области проверки
    /// </summary>
    /// <param name="scanType">Тип устройства</param>
    /// <param name="settings">Настройки, хранящие область проверки</param>
    void ShowScanScopeSettings(ScanTaskType scanType, ICommitableConfigurableValue<OnDemandSettings> settings);

    /// <summary>
    /// Показать окно сканирования для указанной проверки
    /// </summary>
    /// <param name="scanTask">Проверка</param>
    void ShowScanDialog(LiveScanTask scanTask);

    /// <summary>
    /// Показать окно редактирования списка исключений
    /// </summary>
    /// <param name="settings">Настройки, хранящие список исключений</param>
    void ShowThreatExclusions(ICommitableConfigurableValue<ExclusionSettings> settings);

    /// <summary>
    /// Показать страницу интерфейса в разделе "Угроз и исключения"
    /// </summary>
    void ShowThreatsAndExclusionsSettings();
    
    /// <summary>
    /// Показать страницу интерфейса в разделе "Угрозы"
    /// </summary>
    void ShowSpywareThreatsSettings();

    /// <summary>
    /// Показать окно редактирования списка доверенных приложений, не вызывающих угрозу
    /// </summary>
    /// <param name="settings">Настройки, хранящие список доверенных приложений</param>
    void ShowTrustedApplicationsSettings(ICommitableConfigurableValue<ExclusionSettings> settings);

    /// <summary>
    /// Показать раздел оценки уязвимостей)
    /// </summary>
    void ShowVulnerabilityScanPage();
}
