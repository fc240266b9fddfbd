/*
 * Supplies UI event statistics settings; SettingsUpdated tells listeners to call GetSettings
 * again.
 */
using System;
using JetBrains.Annotations;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    [PublicAPI]
    public interface IUiEventStatisticsSettingsStorage
    {
        event Action SettingsUpdated;
        UiEventStatisticsSettings GetSettings();
    }
}
