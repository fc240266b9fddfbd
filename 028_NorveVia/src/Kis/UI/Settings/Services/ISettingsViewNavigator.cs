/*
 * Declares navigation to the notification rules view and the mail notification settings view; both
 * take a commitable application settings value, and the mail view also takes a deferred-changes
 * view model.
 */
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services.Configurable;
using AppSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

namespace NorveVia.Kis.UI.Settings.Services
{
    public interface ISettingsViewNavigator
    {
        void ShowNotificationRules(ICommitableConfigurableValue<AppSettings> commitableConfigurableValue);

        void ShowMailNotificationSettings(
            ICommitableConfigurableValue<AppSettings> commitableConfigurableValue,
            IDefferedChangesViewModel defferedChangesViewModel);
    }
}
