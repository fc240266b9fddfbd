using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using NorveVia.UI.Framework.Extensions.DateTimes;

namespace NorveVia.Kis.UI.Reports.DataAccess.ParentalControl;

/// <summary>
/// Reads the parental-control records that the product writes into the reports database. The
/// native side owns the tables and no file here gives their layout: the table and column names
/// follow the fields the callers read (a judgement). Times are stored as file times (UTC), as in the
/// other report tables, and session durations in ticks, as the running sessions give them. Every
/// value reaches the query as a parameter.
/// </summary>
internal static class ParentalControlDatabase
{
    public const string WebsiteEventsTable = "ParentalControlWebsiteEvents";
    public const string FileDownloadEventsTable = "ParentalControlFileDownloadEvents";
    public const string PersonalInfoEventsTable = "ParentalControlPersonalInfoEvents";
    public const string SessionsTable = "ParentalControlSessions";

    /// <summary>
    /// Runs the query for one user and period (@userId, @start, @end, and any other parameters) and
    /// reads each row.
    /// </summary>
    public static List<T> Read<T>(
        Func<SqliteConnection> connectionFactory,
        string sql,
        string userId,
        DateTime start,
        DateTime end,
        Func<SqliteDataReader, T> readRow,
        params (string Name, object Value)[] parameters)
    {
        using var connection = connectionFactory();
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        command.Parameters.AddWithValue("@userId", userId ?? string.Empty);
        command.Parameters.AddWithValue("@start", start.ToFileTimeUtcSafe());
        command.Parameters.AddWithValue("@end", end.ToFileTimeUtcSafe());
        foreach (var parameter in parameters)
        {
            command.Parameters.AddWithValue(parameter.Name, parameter.Value);
        }

        var rows = new List<T>();
        using var reader = command.ExecuteReader();
        while (reader.Read())
        {
            rows.Add(readRow(reader));
        }
        return rows;
    }

    public static DateTime ToDateTime(long fileTime) => DateTime.FromFileTimeUtc(Math.Max(0, fileTime));

    public static string GetText(SqliteDataReader reader, int ordinal) => reader.IsDBNull(ordinal) ? string.Empty : reader.GetString(ordinal);
}
