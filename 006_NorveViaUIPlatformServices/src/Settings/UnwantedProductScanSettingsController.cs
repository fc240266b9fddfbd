/*
 * Binds the shared service-manager settings base to the UnwantedProductScanSettings structure and
 * the UnwantedProductScan service. The class has no members, so reading, saving and change events
 * all come from EkaServiceManagerSettingsBase.
 */
using JetBrains.Annotations;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.UI.Platform.Services.Settings;

using System;

namespace NorveVia.UI.Platform.Services.Settings
{
    public sealed class UnwantedProductScanSettingsController : EkaServiceManagerSettingsBase<UnwantedProductScanSettings>
    {
        /// <summary>
        /// Arguments go to the base unchanged. The saved notifier stays Lazy, so it is created only
        /// when the base reads its Value, not while this controller is constructed.
        /// </summary>
        public UnwantedProductScanSettingsController(
            SettingsKind settingsKind,
            [NotNull] ISettingsManagerStatisticsService statistics,
            [NotNull] IServiceManager serviceManager,
            [NotNull] IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            [NotNull] Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.UnwantedProductScan)
        {
        }
    }
}
