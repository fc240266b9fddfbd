using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Bl.Parctrl;
using Microsoft.Data.Sqlite;

namespace NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;

/// <summary>
/// Use of one application: how many times it started, for how long it ran, and, for a stored
/// session, that session's id.
/// </summary>
public sealed class ApplicationUsageStatistics
{
    public ApplicationUsageStatistics(ulong startCount, string uuid, TimeSpan duration, long appId, string appName, string appPath)
    {
        StartCount = startCount;
        Uuid = uuid;
        Duration = duration;
        AppId = appId;
        AppName = appName;
        AppPath = appPath;
    }

    public ulong StartCount { get; }
    public string Uuid { get; }
    public TimeSpan Duration { get; }
    public long AppId { get; }
    public string AppName { get; }
    public string AppPath { get; }
}

/// <summary>
/// A user's application use in a period and its total duration.
/// </summary>
public sealed class ApplicationControlStatistics
{
    public ApplicationControlStatistics(TimeSpan duration, IEnumerable<ApplicationUsageStatistics> applications)
    {
        Duration = duration;
        Applications = applications ?? Enumerable.Empty<ApplicationUsageStatistics>();
    }

    public TimeSpan Duration { get; }
    public IEnumerable<ApplicationUsageStatistics> Applications { get; }

    /// <summary>
    /// One entry per stored application session, cut to the period.
    /// </summary>
    public static ApplicationControlStatistics Load(string userId, DateTime start, DateTime end, Func<SqliteConnection> connectionFactory)
    {
        var applications = StoredSession.Load(userId, SessionType.ApplicationContorl, start, end, connectionFactory)
            .Select(session => new ApplicationUsageStatistics(1, session.Uuid, session.EndTime - session.StartTime, session.AppId, session.AppName, session.AppPath))
            .ToList();

        return new ApplicationControlStatistics(
            applications.Aggregate(TimeSpan.Zero, (total, application) => total + application.Duration),
            applications);
    }
}
