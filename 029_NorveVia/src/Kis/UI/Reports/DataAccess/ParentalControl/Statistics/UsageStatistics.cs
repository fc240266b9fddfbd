using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Bl.Parctrl;
using Microsoft.Data.Sqlite;
using NorveVia.UI.Framework.Extensions.DateTimes;

namespace NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;

/// <summary>
/// One session of use, by the session's id.
/// </summary>
public sealed class UsagePeriod
{
    public UsagePeriod(string uuid, DateTime startTime, DateTime endTime)
    {
        Uuid = uuid;
        StartTime = startTime;
        EndTime = endTime;
    }

    public string Uuid { get; }
    public DateTime StartTime { get; }
    public DateTime EndTime { get; }
    public TimeSpan Duration => EndTime - StartTime;
}

/// <summary>
/// A user's stored sessions of one type in a period, each cut to the period; the usage time is
/// their sum.
/// </summary>
public abstract class UsageStatistics
{
    private IEnumerable<UsagePeriod> _usagePeriods = Enumerable.Empty<UsagePeriod>();

    protected abstract SessionType SessionType { get; }

    public IEnumerable<UsagePeriod> UsagePeriods
    {
        get => _usagePeriods;
        set => _usagePeriods = value ?? Enumerable.Empty<UsagePeriod>();
    }

    public TimeSpan UsageTime => UsagePeriods.Aggregate(TimeSpan.Zero, (total, period) => total + period.Duration);

    public void LoadStatistics(string userId, DateTime start, DateTime end, Func<SqliteConnection> connectionFactory)
    {
        UsagePeriods = StoredSession.Load(userId, SessionType, start, end, connectionFactory)
            .Select(session => new UsagePeriod(session.Uuid, session.StartTime, session.EndTime))
            .ToList();
    }
}

public sealed class ComputerUsageStatistics : UsageStatistics
{
    protected override SessionType SessionType => SessionType.ComputerContol;
}

public sealed class InternetUsageStatistics : UsageStatistics
{
    protected override SessionType SessionType => SessionType.InternetControl;
}

/// <summary>
/// A finished session as the product stores it, cut to the period asked for.
/// </summary>
internal sealed class StoredSession
{
    public string Uuid { get; private set; }
    public DateTime StartTime { get; private set; }
    public DateTime EndTime { get; private set; }
    public long AppId { get; private set; }
    public string AppName { get; private set; }
    public string AppPath { get; private set; }

    /// <summary>
    /// The sessions of the type that overlap [start, end).
    /// </summary>
    public static List<StoredSession> Load(string userId, SessionType sessionType, DateTime start, DateTime end, Func<SqliteConnection> connectionFactory)
    {
        // A session is stored with its start (file time) and its duration in ticks, which are file
        // time units too, so its end is their sum.
        const string sql =
            "SELECT uuid, startTime, duration, appId, appName, appPath FROM " + ParentalControlDatabase.SessionsTable +
            " WHERE userId = @userId AND sessionType = @sessionType AND startTime < @end AND startTime + duration > @start";

        var startUtc = ParentalControlDatabase.ToDateTime(start.ToFileTimeUtcSafe());
        var endUtc = ParentalControlDatabase.ToDateTime(end.ToFileTimeUtcSafe());

        return ParentalControlDatabase.Read(connectionFactory, sql, userId, start, end, reader =>
        {
            var sessionStart = ParentalControlDatabase.ToDateTime(reader.GetInt64(1));
            var sessionEnd = sessionStart + TimeSpan.FromTicks(reader.GetInt64(2));
            return new StoredSession
            {
                Uuid = ParentalControlDatabase.GetText(reader, 0),
                StartTime = sessionStart > startUtc ? sessionStart : startUtc,
                EndTime = sessionEnd < endUtc ? sessionEnd : endUtc,
                AppId = reader.IsDBNull(3) ? 0 : reader.GetInt64(3),
                AppName = ParentalControlDatabase.GetText(reader, 4),
                AppPath = ParentalControlDatabase.GetText(reader, 5)
            };
        }, ("@sessionType", (long)sessionType));
    }
}
