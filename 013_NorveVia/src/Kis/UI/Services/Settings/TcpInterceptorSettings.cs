/*
 * Holds the TCP interceptor service's settings; the service-manager base loads, applies and saves
 * them under ServiceName.TcpInterceptor. The class adds one typed property for the SSL decoding
 * mode.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor;
using NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Platform.Services.Settings;
using System;


namespace NorveVia.Kis.UI.Services.Settings {
    public sealed class TcpInterceptorSettings : EkaServiceManagerSettingsBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.TcpInterceptorSettings> {
        public TcpInterceptorSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            IServiceManager serviceManager,
            IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.TcpInterceptor)
        {
        }

        public SslDecodeMode SslDecodeMode {
            // The native field is a uint. Reading casts it to SslDecodeMode, and writing stores
            // the enum's numeric value, so the two must use the same numbering.
            get => GetSettings().SslControlSettings.DecodeMode.Cast<SslDecodeMode>();
            // Apply receives a change that edits the structure and returns it; the setter does not
            // save the change itself.
            set => Apply(settings => {
                settings.SslControlSettings.DecodeMode = (uint)value;
                return settings;
            });
        }
    }
}
