/*
 * Registers the DNS interceptor service's settings with the settings framework. It adds no
 * members: it only passes its dependencies and ServiceName.DnsInterceptor to
 * EkaServiceManagerSettingsBase, which uses that name to pick the service whose settings it reads,
 * tracks and saves.
 */
using NorveVia.UI.Platform.Services.Settings;
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Dns;

namespace NorveVia.Kis.UI.Services.Settings
{
    public sealed class DnsInterceptorSettingsController : EkaServiceManagerSettingsBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Dns.Settings>
    {
        public DnsInterceptorSettingsController(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            IServiceManager serviceManager,
            IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(
                settingsKind,
                statistics,
                serviceManager,
                serviceSettingsEventsSubscription,
                settingsSavedNotifier,
                ServiceName.DnsInterceptor)
        { }
    }
}
