using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;

namespace NorveVia.Kis.UI.Reports.DataAccess.ParentalControl;

/// <summary>
/// A file download of a user and the content category it was checked against.
/// </summary>
public sealed class FileDownloadEvent
{
    public FileDownloadEvent(long id, DateTime timestamp, string fileName, FileContentCategory contentCategory, bool isBlocked)
    {
        Id = id;
        Timestamp = timestamp;
        FileName = fileName;
        ContentCategory = contentCategory;
        IsBlocked = isBlocked;
    }

    public long Id { get; }
    public DateTime Timestamp { get; }
    public string FileName { get; }
    public FileContentCategory ContentCategory { get; }
    public bool IsBlocked { get; }

    /// <summary>
    /// The blocked downloads of the user in [start, end).
    /// </summary>
    public static IEnumerable<FileDownloadEvent> LoadBlocked(string userId, DateTime start, DateTime end, Func<SqliteConnection> connectionFactory)
    {
        const string sql =
            "SELECT id, timestamp, fileName, contentCategory FROM " + ParentalControlDatabase.FileDownloadEventsTable +
            " WHERE userId = @userId AND isBlocked <> 0 AND timestamp >= @start AND timestamp < @end";

        return ParentalControlDatabase.Read(connectionFactory, sql, userId, start, end, reader => new FileDownloadEvent(
            reader.GetInt64(0),
            ParentalControlDatabase.ToDateTime(reader.GetInt64(1)),
            ParentalControlDatabase.GetText(reader, 2),
            (FileContentCategory)reader.GetInt32(3),
            true));
    }
}
