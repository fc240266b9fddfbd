using System;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Platform.Services.Tasks.Common;

namespace NorveVia.UI.Platform.Services.Tasks.Statistics;

/// <summary>
/// Обертка над статистикой дат последнего запуска и до
/// </summary>
public sealed class TimeStampsStatisticWrapper : StatisticWrapperBase<TaskTimestamps>
{
    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="taskManager">Менеджер задач</param>
    /// <param name="profileName">Имя профиля</param>
    public TimeStampsStatisticWrapper( TaskManagerTaskBase taskManager, string profileName ) : base( taskManager, profileName )
    {
    }

    public override void RefreshStatistic( ref bool hasChanged )
    {
        // Overwrites the caller's flag instead of combining with it, so it reports only whether
        // this statistic changed.
        hasChanged = UpdateStatistic( TaskSession.GetTimestamps() );
    }

    /// <summary>
    /// дата запуска задачи
    /// </summary>
    public DateTime StartDateTime
    {
        get { return CurrentValue.StartTime; }
    }

    /// <summary>
    /// дата окончания задачи
    /// </summary>
    public DateTime LastStopDateTime
    {
        // Duration is read as 100 ns ticks, so 600,000,000 ticks after a 10:00:00 start gives
        // 10:01:00.
        get { return CurrentValue.StartTime.AddTicks( CurrentValue.Duration ); }
    }
}
