using JetBrains.Annotations;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.Kis.UI.Settings;
using FileAvSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.Settings;

namespace NorveVia.Kis.UI.FileAntiVirus.Services;

/// <summary>
/// Представляет сервис для отображения окон антивируса файлов
/// </summary>
[UsedImplicitly(ImplicitUseTargetFlags.WithInheritors | ImplicitUseTargetFlags.WithMembers)]
public interface IFileAntiVirusViewLauncher
{
    /// <summary>
    /// Показать окно редактирования условий автопаузы
    /// </summary>
    /// <param name="settings">Настройки, хранящие автопаузу</param>
    /// <param name="deferredChangesViewModel">Вью-модель настроек, содержащая отложенные изменения</param>
    void ShowFileAntiVirusPauseSettings(ICommitableConfigurableValue<FileAvSettings> settings, IDefferedChangesViewModel deferredChangesViewModel);
    /// <summary>
    /// Показать окно редактирования условий в области проверки
    /// </summary>
    /// <param name="settings">Настройки, хранящие область проверки</param>
    /// <param name="deferredChangesViewModel">Вью-модель настроек, содержащая отложенные изменения</param>
    void ShowFileAntivirusScanScope(ICommitableConfigurableValue<FileAvSettings> settings, IDefferedChangesViewModel deferredChangesViewModel);
    /// <summary>
    /// Показать страниццу интерфейса оразделе антивируса файлов
    /// </summary>
    void ShowFileAntiVirusSettings();
}
