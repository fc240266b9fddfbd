/*
 * Builds UiEventStatisticsSettings from the updatable UI statistics config and hands out the same
 * instance until the config changes. The settings sit in a Lazy, so the config is read on the
 * first GetSettings call after construction or after each reset, not at reset time. Both the
 * config-updated event and ReloadConfig replace the Lazy and then raise SettingsUpdated, so
 * listeners that call GetSettings get a freshly built object.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

using System;
using System.Collections.Generic;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public sealed class UiEventStatisticsSettingsStorage : IUiEventStatisticsSettingsStorage
    {
        public UiEventStatisticsSettingsStorage(
            IUiStatUpdatableConfig uiStatUpdatableConfig,
            UiStatUpdatableConfigEventsSubscription uiStatUpdatableConfigEvents)
        {
            _uiStatUpdatableConfig = Guard.EnsureIsNotNull(uiStatUpdatableConfig);
            _uiStatUpdatableConfigEvents = Guard.EnsureIsNotNull(uiStatUpdatableConfigEvents);
            // The subscription stays for the storage's whole lifetime; each update discards the
            // built settings.
            _uiStatUpdatableConfigEvents.OnConfigUpdatedEvent += () =>
            {
                Trace.TraceInformation("UiStatistics config is updated");

                // Replacing the Lazy rather than reading now defers the config read to the next
                // GetSettings caller.
                _eventSettings = new Lazy<UiEventStatisticsSettings>(GetEventSettings);
                SettingsUpdated?.Invoke();
            };

            Trace.TraceInformation("Reset cached UiStatistics config");

            _eventSettings = new Lazy<UiEventStatisticsSettings>(GetEventSettings);
        }

        /// <summary>
        /// Initialized with an empty handler, so raising it with no subscribers does nothing.
        /// </summary>
        public event Action SettingsUpdated = () => { };

        public void ReloadConfig()
        {
            Trace.TraceInformation("Load UiStatistics config");

            _eventSettings = new Lazy<UiEventStatisticsSettings>(GetEventSettings);
            SettingsUpdated?.Invoke();
        }

        /// <summary>
        /// Lazy's default mode is thread-safe, so concurrent first calls build the settings once
        /// per Lazy instance.
        /// </summary>
        public UiEventStatisticsSettings GetSettings() => _eventSettings.Value;

        private UiEventStatisticsSettings GetEventSettings()
        {
            var config = _uiStatUpdatableConfig.GetConfig();

            var eventsMapDict = new Dictionary<string, UiEventStatisticsSettingsItem>(config.EventsMap.Count);

            foreach (var item in config.EventsMap)
            {
                // Indexer assignment rather than Add means a repeated technical identifier keeps
                // the last entry instead of throwing.
                eventsMapDict[item.TechnicalIdentifier] = new UiEventStatisticsSettingsItem(
                    item.BusinessIdentifier,
                    item.Scenario,
                    item.FeatureName);
            }

            var eventsFiltersDict = new Dictionary<string, bool>(config.Filters.Count);

            foreach (var item in config.Filters)
            {
                // Filters work the same way: the last entry for a business identifier wins.
                eventsFiltersDict[item.BusinessIdentifier] = item.Enabled;
            }

            Trace.TraceInformation($"Read UiStatistics config. EventsMap: {eventsMapDict.Count}, filters: {eventsFiltersDict.Count}");

            return new UiEventStatisticsSettings(eventsMapDict, eventsFiltersDict);
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiEventStatistics);

        private Lazy<UiEventStatisticsSettings> _eventSettings;
        private readonly IUiStatUpdatableConfig _uiStatUpdatableConfig;
        private readonly UiStatUpdatableConfigEventsSubscription _uiStatUpdatableConfigEvents;
    }
}
