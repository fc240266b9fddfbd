/*
 * Connects the shared service-manager settings behaviour to the service named by
 * ServiceName.DuplicatePasswordControlLogic. All reading, writing, default lookup, change tracking
 * and event subscription come from the base class, with no overrides here.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Bl.CredentialsProtection;
using System;

namespace NorveVia.UI.Platform.Services.Settings
{
    public class PasswordControlSettingsController : EkaServiceManagerSettingsBase<PasswordControlSettings>
    {
        public PasswordControlSettingsController(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            IServiceManager serviceManager,
            IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.DuplicatePasswordControlLogic)
        {
        }
    }
}
