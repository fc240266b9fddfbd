using System;
using Microsoft.Data.Sqlite;

namespace NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;

/// <summary>
/// A user's blocked downloads in a period.
/// </summary>
public sealed class FileDownloadStatistics
{
    public FileDownloadStatistics(uint blocked)
    {
        Blocked = blocked;
    }

    public uint Blocked { get; }

    public static FileDownloadStatistics Load(string userId, DateTime start, DateTime end, Func<SqliteConnection> connectionFactory)
    {
        const string sql =
            "SELECT COUNT(*) FROM " + ParentalControlDatabase.FileDownloadEventsTable +
            " WHERE userId = @userId AND isBlocked <> 0 AND timestamp >= @start AND timestamp < @end";

        return new FileDownloadStatistics((uint)ParentalControlDatabase.Read(connectionFactory, sql, userId, start, end, reader => reader.GetInt64(0))[0]);
    }
}

/// <summary>
/// How many times a user's personal data was stopped in a period.
/// </summary>
public sealed class PersonalInfoControlStatistics
{
    public PersonalInfoControlStatistics(uint count)
    {
        Count = count;
    }

    public uint Count { get; }

    public static PersonalInfoControlStatistics Load(string userId, DateTime start, DateTime end, Func<SqliteConnection> connectionFactory)
    {
        const string sql =
            "SELECT COUNT(*) FROM " + ParentalControlDatabase.PersonalInfoEventsTable +
            " WHERE userId = @userId AND timestamp >= @start AND timestamp < @end";

        return new PersonalInfoControlStatistics((uint)ParentalControlDatabase.Read(connectionFactory, sql, userId, start, end, reader => reader.GetInt64(0))[0]);
    }
}
