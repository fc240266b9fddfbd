using System;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    /// <summary>
    /// Interface to store, update and provide access to UI event statistics settings
    /// </summary>
    public interface IUiEventStatisticsSettingsStorage
    {
        /// <summary>
        /// Method to get the current event statistics settings
        /// </summary>
        /// <returns>Event statistics settings</returns>
        UiEventStatisticsSettings GetSettings();

        /// <summary>
        /// Event called when settings get updated
        /// </summary>
        event Action SettingsUpdated;
    }
}
