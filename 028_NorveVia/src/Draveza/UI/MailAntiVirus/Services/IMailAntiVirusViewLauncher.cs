using JetBrains.Annotations;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.Kis.UI.Settings;
using MailAvSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.Settings;

namespace NorveVia.Kis.UI.MailAntiVirus.Services;

/// <summary>
/// Представляет сервис для отображения окон почтового антивируса
/// </summary>
[UsedImplicitly(ImplicitUseTargetFlags.WithInheritors | ImplicitUseTargetFlags.WithMembers)]
public interface IMailAntiVirusViewLauncher
{
        /// <summary>
        /// Показать окно редактирования фильтрации по вложениям
        /// </summary>
        /// <param name="settings">Настройки, хранящие фильтрацию по вложениям</param>
        /// <param name="defferedChangesViewModel">Вью-модель панели настроек, которая содержит отложенные изменения</param>
    void ShowMailAntivirusAttachmentsFilters(
        ICommitableConfigurableValue<MailAvSettings> settings,
        IDefferedChangesViewModel defferedChangesViewModel);
        /// <summary>
        /// Показать страницу интерфейса в разделе почтового антивируса
        /// </summary>
    void ShowMailAntiVirusSettings();
}
