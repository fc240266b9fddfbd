/*
 * Holds the two lookup tables read by UiEventStatisticsController: technical identifier to mapping
 * item, and business identifier to enabled flag. The parameterless constructor gives empty tables,
 * so every map lookup misses and the empty filter allows any non-empty business identifier.
 */
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;

using System.Collections.Generic;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public sealed class UiEventStatisticsSettings
    {
        public UiEventStatisticsSettings()
        {
            EventsMap = new();
            EventsFilter = new();
        }

        public UiEventStatisticsSettings(
            Dictionary<string, UiEventStatisticsSettingsItem> eventsMap,
            Dictionary<string, bool> eventsFilter)
        {
            Guard.ArgumentIsNotNull(eventsMap, nameof(eventsMap));
            Guard.ArgumentIsNotNull(eventsFilter, nameof(eventsFilter));

            // Dictionaries are stored as given, not copied.
            EventsMap = eventsMap;
            EventsFilter = eventsFilter;
        }

        public Dictionary<string, UiEventStatisticsSettingsItem> EventsMap { get; }
        public Dictionary<string, bool> EventsFilter { get; }
    }
}
