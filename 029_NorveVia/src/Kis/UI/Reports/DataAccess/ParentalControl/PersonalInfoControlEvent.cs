using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;

namespace NorveVia.Kis.UI.Reports.DataAccess.ParentalControl;

/// <summary>
/// Personal data that a user tried to send: the kind of data, the keyword found and the recipient.
/// </summary>
public sealed class PersonalInfoControlEvent
{
    public PersonalInfoControlEvent(long id, DateTime timestamp, string personalInfo, string keyword, string recipient)
    {
        Id = id;
        Timestamp = timestamp;
        PersonalInfo = personalInfo;
        Keyword = keyword;
        Recipient = recipient;
    }

    public long Id { get; }
    public DateTime Timestamp { get; }
    public string PersonalInfo { get; }
    public string Keyword { get; }
    public string Recipient { get; }

    /// <summary>
    /// The events of the user in [start, end).
    /// </summary>
    public static IEnumerable<PersonalInfoControlEvent> Load(string userId, DateTime start, DateTime end, Func<SqliteConnection> connectionFactory)
    {
        const string sql =
            "SELECT id, timestamp, personalInfo, keyword, recipient FROM " + ParentalControlDatabase.PersonalInfoEventsTable +
            " WHERE userId = @userId AND timestamp >= @start AND timestamp < @end";

        return ParentalControlDatabase.Read(connectionFactory, sql, userId, start, end, reader => new PersonalInfoControlEvent(
            reader.GetInt64(0),
            ParentalControlDatabase.ToDateTime(reader.GetInt64(1)),
            ParentalControlDatabase.GetText(reader, 2),
            ParentalControlDatabase.GetText(reader, 3),
            ParentalControlDatabase.GetText(reader, 4)));
    }
}
