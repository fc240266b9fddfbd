/*
 * Builds parental-control statistics for one user and time window by registering one loader per
 * statistics type with the base loader. Website, personal-info and file-download statistics are
 * read straight from the SQLite store. Application-control, computer-usage and internet-usage
 * statistics are also read from the store, then merged with sessions still running, which come
 * from the running-sessions provider. A running session that started before the window end
 * replaces any stored entry with the same Uuid. Its time is clipped to the window by
 * CalculateCappedDuration, using the Min and Max helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.Bl.Parctrl;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.ApplicationControl;
using Microsoft.Data.Sqlite;

namespace NorveVia.Kis.UI.ParentalControl.Service;

public class StatisticsObtainingService : StatisticsLoader<PerUserStatisticsObtainingConfiguration>
{
    /// <summary>
    /// Created on first use, so the provider is resolved only when a usage or application-control
    /// statistic is loaded.
    /// </summary>
    private readonly Lazy<IRunningSessionsProvider> _runningSessionsProvider;
    /// <summary>
    /// May be unavailable; in that case running application sessions add nothing to the
    /// application-control statistics.
    /// </summary>
    private readonly OptionalService<IApplicationInfoProvider> _applicationInfoProvider;
    private readonly ComponentTracer Trace = ComponentTracer.Get("ParentalControl");

    public StatisticsObtainingService(
        Func<IRunningSessionsProvider> runningSessionsProvider,
        OptionalService<IApplicationInfoProvider> applicationInfoProvider,
        Func<SqliteConnection> connectionFacory)
    {
        Guard.ArgumentIsNotNull(connectionFacory);
        Guard.ArgumentIsNotNull(runningSessionsProvider);
        Guard.ArgumentIsNotNull(applicationInfoProvider);

        _runningSessionsProvider = new Lazy<IRunningSessionsProvider>(runningSessionsProvider);
        _applicationInfoProvider = applicationInfoProvider;

        // Each registration pairs a statistics type with a function that builds it from the user
        // id and window in the configuration; every function captures the same connection factory.
        RegisterStatistics<WebsiteControlStatistics>(config =>
            WebsiteControlStatistics.Load(
                config.UserId,
                config.StartDateTime,
                config.EndDateTime,
                connectionFacory));

        RegisterStatistics<PersonalInfoControlStatistics>(config =>
            PersonalInfoControlStatistics.Load(
                config.UserId,
                config.StartDateTime,
                config.EndDateTime,
                connectionFacory));

        RegisterStatistics<FileDownloadStatistics>(config =>
            FileDownloadStatistics.Load(
                config.UserId,
                config.StartDateTime,
                config.EndDateTime,
                connectionFacory));

        RegisterStatistics<ApplicationControlStatistics>(config =>
            LoadApplicationControlStatistics(config, connectionFacory));

        RegisterStatistics<ComputerUsageStatistics>(config =>
            LoadUsageStatistics<ComputerUsageStatistics>(config, connectionFacory));

        RegisterStatistics<InternetUsageStatistics>(config =>
            LoadUsageStatistics<InternetUsageStatistics>(config, connectionFacory));
    }

    private TStatistics LoadUsageStatistics<TStatistics>(
        PerUserStatisticsObtainingConfiguration configuration,
        Func<SqliteConnection> connectionFacory)
        where TStatistics :UsageStatistics, new()
    {
        // Maps the generic type to the session type queried from the provider; any other
        // UsageStatistics subtype throws before anything is loaded.
        SessionType sessionType = typeof(TStatistics) == typeof(ComputerUsageStatistics)
            ? SessionType.ComputerContol
            : typeof(TStatistics) == typeof(InternetUsageStatistics) ? SessionType.InternetControl : throw new ArgumentOutOfRangeException(nameof(TStatistics), typeof(TStatistics), "Unsupported statistics type");

        var statistics = new TStatistics();
        statistics.LoadStatistics(
            configuration.UserId,
            configuration.StartDateTime,
            configuration.EndDateTime,
            connectionFacory);

        Trace.TraceInformation(
            $"Statistics total (including current running): {statistics.UsageTime.TotalSeconds} seconds");

        // sessionIds holds the Uuids of the running sessions that started before the window end.
        var runningSessions = GetRunningSessions(configuration, sessionType, out var sessionIds);
        var runningStatistics = ConvertRunningSessionsStatistics(configuration, runningSessions).ToList();

        // Stored periods whose Uuid belongs to a running session are dropped, so each such session
        // appears once, from its running data; running periods come first in the result.
        var storedPeriods = statistics.UsagePeriods.Where(period => !sessionIds.Contains(period.Uuid));

        var allPeriods = runningStatistics.Concat(storedPeriods);

        statistics.UsagePeriods = allPeriods;
        return statistics;
    }

    private ApplicationControlStatistics LoadApplicationControlStatistics(
        PerUserStatisticsObtainingConfiguration configuration,
        Func<SqliteConnection> connectionFacory)
    {
        var statistics = ApplicationControlStatistics.Load(
            configuration.UserId,
            configuration.StartDateTime,
            configuration.EndDateTime,
            connectionFacory);

        var runningSessions = GetRunningSessions(
            configuration,
            SessionType.ApplicationContorl,
            out var sessionIds);

        // ToList runs the application-info lookups once, because the list is enumerated twice: for
        // the running total and for the merge below.
        var runningApplicationUsageStatisticses = ConvertRunningApplicationUsageStatisticses(
            configuration,
            runningSessions).ToList();

        var runningDuration = runningApplicationUsageStatisticses.Aggregate(
            TimeSpan.Zero,
            (duration, stats) => duration + stats.Duration);

        // Stored entries replaced by running sessions are removed and the rest are merged with the
        // running entries per AppId. The count is the number of merged entries and the duration is
        // their sum. Name and path come from the first entry in each group, with stored entries
        // ahead of running ones.
        var runningApplicationStatistics = statistics.Applications
            .Where(app => !sessionIds.Contains(app.Uuid))
            .Concat(runningApplicationUsageStatisticses)
            .GroupBy(app => app.AppId)
            .Select(group =>
            {
                var aggregatedDuration = group.Aggregate(
                    TimeSpan.Zero,
                    (duration, stats) => duration + stats.Duration);

                return new ApplicationUsageStatistics(
                    (ulong)group.Count(),
                    string.Empty,
                    aggregatedDuration,
                    group.Key,
                    group.First().AppName,
                    group.First().AppPath);
            }).OrderByDescending(app => app.Duration);

        // Example: a stored total of 60 min, a stored entry of 10 min for a session that is still
        // running, and 15 min of clipped running time give 60 - 10 + 15 = 65 min.
        var replacedDuration = statistics.Applications
            .Where(app => sessionIds.Contains(app.Uuid))
            .Aggregate(TimeSpan.Zero, (duration, stats) => duration + stats.Duration);

        // The total adds the clipped running time to the stored duration of the entries that were kept.
        return new ApplicationControlStatistics(
            statistics.Duration - replacedDuration + runningDuration,
            runningApplicationStatistics);
    }

    private IEnumerable<RunningSession> GetRunningSessions(
        PerUserStatisticsObtainingConfiguration configuration,
        SessionType sessionType,
        out ISet<string> sessionIds)
    {
        var runningSessions = _runningSessionsProvider.Value.GetRunningSessions(
            configuration.UserId,
            sessionType);

        // Only the start is checked against the window end. Sessions that started before the
        // window start are kept and clipped later. ToList fixes the result, so the trace counts
        // and the Uuid set match the sessions returned.
        var runningSessionsForCurrentPeriod = runningSessions
            .Where(session => session.StartTime < configuration.EndDateTime)
            .ToList();

        Trace.TraceInformation(
            $"Total running sessions: {runningSessions.Count}, " +
            $"sessions in current period: {runningSessionsForCurrentPeriod.Count}");

        sessionIds = runningSessionsForCurrentPeriod.Select(session => session.Uuid).ToHashSet();
        return runningSessionsForCurrentPeriod;
    }

    private IEnumerable<ApplicationUsageStatistics> ConvertRunningApplicationUsageStatisticses(
        PerUserStatisticsObtainingConfiguration configuration,
        IEnumerable<RunningSession> runningSessions)
    {
        if (!_applicationInfoProvider.IsAvailable)
        {
            return Enumerable.Empty<ApplicationUsageStatistics>();
        }

        // An app can have several running sessions. They collapse into one entry whose count is
        // the number of sessions and whose duration is the sum of their clipped durations.
        var runningApplications = runningSessions.GroupBy(session => session.AppId);

        return runningApplications.Select(runningApp =>
        {
            // Lookup is by the grouped AppId; the resulting entry takes its id, name and path from
            // the application info rather than from the session.
            var maybeAppInfo = _applicationInfoProvider.ServiceInstance.TryGetApplicationInfo(runningApp.Key);
            if (!maybeAppInfo.HasValue)
            {
                Trace.TraceError(
                    $"Skip collected app usage statistics because app info is unavailable (appId = {runningApp.Key})");
                // Null marks an app without info; the Where below drops it, so its running time is
                // left out of the result.
                return null;
            }

            var appInfo = maybeAppInfo.Value;

            var runningDuration = runningApp.Aggregate(
                TimeSpan.Zero,
                (duration, session) => duration + CalculateCappedDuration(session, configuration));

            return new ApplicationUsageStatistics(
                (ulong)runningApp.Count(),
                string.Empty,
                runningDuration,
                (long)appInfo.Id,
                appInfo.GetApplicationName(),
                appInfo.ExecModuleInfo.Path);
        }).Where(runningApp => runningApp != null);
    }

    private IEnumerable<UsagePeriod> ConvertRunningSessionsStatistics(
        PerUserStatisticsObtainingConfiguration configuration,
        IEnumerable<RunningSession> runningSessions)
    {
        return runningSessions.Select(session =>
        {
            // The period starts at the later of the session start and the window start, and ends
            // after the clipped duration. Its end is therefore the earlier of the session end and
            // the window end.
            var startTime = Max(session.StartTime, configuration.StartDateTime);
            var duration = CalculateCappedDuration(session, configuration);

            ParCtrlTrace.Tracer.TraceInformation(
                $"PC Statistics: Converting session {session.Uuid}, startTime {session.StartTime:u}, duration {duration.TotalMinutes}, type {session.SessionType}");

            return new UsagePeriod(session.Uuid, startTime, startTime + duration);
        });
    }

    private TimeSpan CalculateCappedDuration(
        RunningSession session,
        PerUserStatisticsObtainingConfiguration configuration)
    {
        // The session end is its start plus Duration in ticks, cut at the window end, and the
        // start is raised to the window start. Example: for a window of 10:00 to 11:00, a session
        // that started at 9:30 and lasted 45 min gives end 10:15, start 10:00 and a duration of 15
        // min.
        var endTime = Min(session.StartTime + TimeSpan.FromTicks(session.Duration), configuration.EndDateTime);
        var duration = endTime - Max(session.StartTime, configuration.StartDateTime);

        ParCtrlTrace.Tracer.TraceInformation(
            $"PC Statistics: Calculate capped duration: " +
            $"session = [{session.Uuid}, type {session.SessionType}, startTime {session.StartTime:u}, duration {TimeSpan.FromTicks(session.Duration).TotalMinutes} (min) = {TimeSpan.FromTicks(session.Duration)}]; " +
            $"config = [startTime {configuration.StartDateTime:u}, endTime {configuration.EndDateTime:u}]; " +
            $"FinalDuration = {duration.TotalMinutes} (min) = {duration}");

        return duration;
    }

    private DateTime Max(DateTime timeToCap, DateTime maxValue)
    {
        // Returns the later instant by raw ticks, with Kind set to Utc whatever the inputs' Kind.
        // The ticks are compared without conversion, so both arguments are assumed to share one
        // time base.
        return new DateTime(Math.Max(timeToCap.Ticks, maxValue.Ticks), DateTimeKind.Utc);
    }

    private DateTime Min(DateTime timeToCap, DateTime minValue)
    {
        // Returns the earlier instant by raw ticks, also tagged Utc, under the same time-base
        // assumption as Max.
        return new DateTime(Math.Min(timeToCap.Ticks, minValue.Ticks), DateTimeKind.Utc);
    }
}
