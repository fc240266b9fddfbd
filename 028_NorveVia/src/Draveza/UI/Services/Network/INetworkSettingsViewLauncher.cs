using JetBrains.Annotations;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Platform.Services.Proxy;
using NorveVia.Kis.UI.Settings;
using DnsSettings = NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Dns.Settings;
using NetworkThreatProtectionSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection.Settings;
using TrafficMonitoringSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings;

namespace NorveVia.Kis.UI.Services.Network;

/// <summary>
/// Интерфейс сервиса отображения страниц интерфейса раздела "Сеть"
/// </summary>
[UsedImplicitly]
public interface INetworkSettingsViewLauncher
{
    /// <summary>
    /// Показать окно ввода учетных данных для подключения прокси-сервера
    /// </summary>
    /// <param name="proxyCredentialsRequest">Обратный вызов для получения введенных учетных данных</param>
    void ShowCredentialsDialog(ProxyCredentialsRequest proxyCredentialsRequest);

    /// <summary>
    /// Показать окно редактирования списка серверов DoH
    /// </summary>
    /// <param name="settings">Настройки DNS-over-HTTPS</param>
    void ShowDnsOverHttpsServersList(ICommitableConfigurableValue<DnsSettings> settings);

    /// <summary>
    /// Показать окно просмотра списка сайтов несовместимых с инспектированием
    /// </summary>
    void ShowMitmWebsiteIncompatibleList();

    /// <summary>
    /// Показать окно редактирования исключений блокировщика сетевых атак
    /// </summary>
    /// <param name="settings">Настройки, хранящие исключения блокировщика</param>
    /// <param name="defferedChangesViewModel">Вью-модель панели настроек, которая содержит отложенные изменения</param>
    void ShowNetworkAttackBlockerExclusionsSettings(
        ICommitableConfigurableValue<NetworkThreatProtectionSettings> settings,
        IDefferedChangesViewModel defferedChangesViewModel);

    /// <summary>
    /// Показать страницу интерфейса в разделе блокировщика сетевых атак
    /// </summary>
    void ShowNetworkAttackBlockerSettings();

    /// <summary>
    /// Показать окно редактирования исключений по доменам
    /// </summary>
    /// <param name="settings">Настройки, хранящие список исключений</param>
    void ShowNetworkDomainExcludes(ICommitableConfigurableValue<TrafficMonitoringSettings> settings);

    /// <summary>
    /// Показать окно редактирования исключений по корневым сертификатам
    /// </summary>
    /// <param name="settings">Настройки, хранящие список исключений</param>
    void ShowCustomRootCaExcludes(ICommitableConfigurableValue<TrafficMonitoringSettings> settings);

    /// <summary>
    /// Показать окно монитора сетевой активности
    /// </summary>
    void ShowNetworkMonitor();

    /// <summary>
    /// Показать окно редактирования отслеживаемых портов
    /// </summary>
    /// <param name="settings">Настройки, хранящие список отслеживания портов</param>
    void ShowNetworkMonitoredPorts(ICommitableConfigurableValue<TrafficMonitoringSettings> settings);

    /// <summary>
    /// Показать окно редактирования отслеживаемых сетевых приложений пользователя
    /// </summary>
    /// <param name="settings">Настройки, хранящие список отслеживания приложений</param>
    void ShowNetworkMonitoredApplications(ICommitableConfigurableValue<TrafficMonitoringSettings> settings);

    /// <summary>
    /// Показать окно просмотра списка особых сайтов
    /// </summary>
    void ShowNetworkSpecialWebsitesList();
}
