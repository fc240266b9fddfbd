/*
 * Holds the latest native statistic of type TNativeStatistic and raises StatisticChanged when it
 * changes. IStatisticUpdater's timer methods drive the refresh, and UpdateTimer has the shape of a
 * task state-change handler.
 */
using System;
using NorveVia.UI.Platform.Services.Tasks.Common;

namespace NorveVia.UI.Platform.Services.Tasks.Statistics
{

public interface IStatisticWrapper<TNativeStatistic> : IStatisticUpdater
{
    event Action<TNativeStatistic> StatisticChanged;

    TNativeStatistic CurrentValue { get; }
}

public interface IStatisticUpdater
{
    void StartUpdateTimer();

    void StopUpdateTimer();

    void UpdateTimer(object sender, TaskStateChangedEventArgs eventArgs);

    void RefreshStatistic();
}

} // NorveVia.UI.Platform.Services.Tasks.Statistics
