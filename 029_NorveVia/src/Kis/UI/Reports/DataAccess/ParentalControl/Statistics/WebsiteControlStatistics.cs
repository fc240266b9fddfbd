using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;

/// <summary>
/// Visits of one domain in a period.
/// </summary>
public sealed class DomainStatistics
{
    public DomainStatistics(string domain, uint visitCount, uint deniedCount)
    {
        Domain = domain;
        VisitCount = visitCount;
        DeniedCount = deniedCount;
    }

    public string Domain { get; }
    public uint VisitCount { get; }
    public uint DeniedCount { get; }
}

/// <summary>
/// A user's website visits in a period: the domains, most visited first, and the totals.
/// </summary>
public sealed class WebsiteControlStatistics
{
    public WebsiteControlStatistics(IEnumerable<DomainStatistics> domains)
    {
        Domains = domains.OrderByDescending(domain => domain.VisitCount).ToList();
        TotalCount = (uint)Domains.Sum(domain => (long)domain.VisitCount);
        TotalDeniedCount = (uint)Domains.Sum(domain => (long)domain.DeniedCount);
    }

    public IReadOnlyList<DomainStatistics> Domains { get; }
    public uint TotalCount { get; }
    public uint TotalDeniedCount { get; }

    public static WebsiteControlStatistics Load(string userId, DateTime start, DateTime end, Func<SqliteConnection> connectionFactory)
    {
        const string sql =
            "SELECT domain, COUNT(*), SUM(CASE WHEN isBlocked <> 0 THEN 1 ELSE 0 END) FROM " + ParentalControlDatabase.WebsiteEventsTable +
            " WHERE userId = @userId AND timestamp >= @start AND timestamp < @end GROUP BY domain";

        return new WebsiteControlStatistics(ParentalControlDatabase.Read(connectionFactory, sql, userId, start, end, reader =>
            new DomainStatistics(ParentalControlDatabase.GetText(reader, 0), (uint)reader.GetInt64(1), (uint)reader.GetInt64(2))));
    }
}
