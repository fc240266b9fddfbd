using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;

namespace NorveVia.Kis.UI.Reports.DataAccess.ParentalControl;

/// <summary>
/// A website visit of a user; Categories is the bit mask of report website categories (bit n is
/// category n + 1).
/// </summary>
public sealed class WebsiteEvent
{
    public WebsiteEvent(long id, DateTime timestamp, string url, long categories, bool isBlocked)
    {
        Id = id;
        Timestamp = timestamp;
        Url = url;
        Categories = categories;
        IsBlocked = isBlocked;
    }

    public long Id { get; }
    public DateTime Timestamp { get; }
    public string Url { get; }
    public long Categories { get; }
    public bool IsBlocked { get; }

    /// <summary>
    /// The blocked visits of the user in [start, end).
    /// </summary>
    public static IEnumerable<WebsiteEvent> LoadBlocked(string userId, DateTime start, DateTime end, Func<SqliteConnection> connectionFactory)
    {
        const string sql =
            "SELECT id, timestamp, url, categories FROM " + ParentalControlDatabase.WebsiteEventsTable +
            " WHERE userId = @userId AND isBlocked <> 0 AND timestamp >= @start AND timestamp < @end";

        return ParentalControlDatabase.Read(connectionFactory, sql, userId, start, end, reader => new WebsiteEvent(
            reader.GetInt64(0),
            ParentalControlDatabase.ToDateTime(reader.GetInt64(1)),
            ParentalControlDatabase.GetText(reader, 2),
            reader.GetInt64(3),
            true));
    }
}
