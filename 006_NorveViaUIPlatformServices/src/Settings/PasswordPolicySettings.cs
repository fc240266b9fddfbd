/*
 * Exposes password policy check settings through the shared service-manager base, bound to
 * ServiceName.PasswordPolicySettings. Every load, write, reset to defaults and refresh on service
 * change events is inherited unchanged.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Bl.PasswordPolicyCheck;

namespace NorveVia.UI.Platform.Services.Settings
{
    public sealed class PasswordPolicySettings : EkaServiceManagerSettingsBase<PasswordPolicyCheckSettings>
    {
        public PasswordPolicySettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            IServiceManager serviceManager,
            IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.PasswordPolicySettings)
        {
        }
    }
}
