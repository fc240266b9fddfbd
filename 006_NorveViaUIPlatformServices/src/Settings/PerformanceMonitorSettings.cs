/*
 * Manages performance monitor service settings through a dedicated facade instead of the generic
 * service-manager calls. The base class still provides change tracking, events and container
 * saving. Reads and writes reach the facade only when OperatingSystemInfo.IsVistaOrHigher is true.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Product.Performance;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.SystemInfo;

namespace NorveVia.UI.Platform.Services.Settings
{
    public sealed class PerformanceMonitorSettings : EkaServiceManagerSettingsBase<PerformanceMonitorServiceSettings>, IEnableable
    {
        public PerformanceMonitorSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            IServiceManager serviceManager,
            IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            IPerformanceMonitorServiceSettingsFacade performanceMonitorServiceSettingsFacade,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.PerformanceMonitorService)
        {
            _performanceMonitorServiceSettingsFacade = Guard.EnsureArgumentIsNotNull(performanceMonitorServiceSettingsFacade, nameof(performanceMonitorServiceSettingsFacade));
            // In bulk mode, Apply just stores and announces edits, and a failed write leaves them
            // pending instead of reloading them.
            IsBulkApply = true;
        }

        public bool IsPerformanceMonitorServiceSupported => OperatingSystemInfo.IsVistaOrHigher;

        protected override bool GetSettingsInternal(ref PerformanceMonitorServiceSettings settings)
        {
            // On unsupported systems this returns false without calling the facade, so the base
            // traces an error and returns the new TSettings.
            return IsPerformanceMonitorServiceSupported && _performanceMonitorServiceSettingsFacade.GetSettings(ref settings);
        }

        protected override ResultCode SetServiceSettingsInternal(PerformanceMonitorServiceSettings settings)
        {
            // eNotSupported is neither success nor cancel, so ApplyChanges traces it and, in bulk
            // mode, keeps the edit pending.
            return IsPerformanceMonitorServiceSupported ?
                _performanceMonitorServiceSettingsFacade.SetSettingsAsync(settings) :
                ResultCode.eNotSupported;
        }

        private readonly IPerformanceMonitorServiceSettingsFacade _performanceMonitorServiceSettingsFacade;
    }
}
