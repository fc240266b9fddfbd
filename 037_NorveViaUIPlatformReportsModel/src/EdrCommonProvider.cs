/*
 * Builds merged EDR rows of type T from three raw tables: access-blocked prevention events,
 * prevention profile settings and network isolation profile settings. Each row goes through an
 * overloaded From, and each specific overload first calls the BaseAvProfileReportEvent one. That
 * overload takes a fresh object from the abstract GetReport and copies the shared profile fields;
 * the specific overload then adds its own. Subclasses supply GetReport and can extend GetItems
 * with more sources.
 */
using System;
using System.Linq;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model;

public abstract class EdrCommonProvider<T>(string dbLocation) : DbItemsProvider<T>(dbLocation)
    where T : EdrCommonMergedEvent
{
    /// <summary>
    /// AsEnumerable switches each source to LINQ to Objects before Concat, so the result is an
    /// in-memory concatenation wrapped by AsQueryable. Access-blocked rows come first, then
    /// prevention settings, then isolation settings.
    /// </summary>
    protected override IQueryable<T> GetItems(DataConnection db)
    {
        var preventionEvents = Items<PreventionAccessBlockedReport>(db, From);
        var preventionSettings = Items<PreventionProfileSettingsReport>(db, From);
        var isolationSettings = Items<NetworkIsolationProfileSettingsReport>(db, From);
        return preventionEvents.AsEnumerable().Concat(preventionSettings.AsEnumerable()).Concat(isolationSettings.AsEnumerable()).AsQueryable();
    }

    /// <summary>
    /// Must return a new object on each call, since every From fills and returns the one it gets.
    /// </summary>
    protected abstract T GetReport();

    /// <summary>
    /// Protected so subclasses can reuse it for reports that derive from
    /// PreventionAccessBlockedReport. Process hashes go to Md5 and Sha256, and the file's path and
    /// hashes go to the Object fields. EventType changes from Profile to AccessBlocked.
    /// </summary>
    protected T From(PreventionAccessBlockedReport preventionEvent)
    {
        var edrReportEvent = From((BaseAvProfileReportEvent)preventionEvent);
        edrReportEvent.ImagePath = preventionEvent.ImagePath;
        edrReportEvent.Sha256 = preventionEvent.Sha256;
        edrReportEvent.Md5 = preventionEvent.Md5;
        edrReportEvent.Pid = preventionEvent.Pid;
        edrReportEvent.ObjectPath = preventionEvent.FilePath;
        edrReportEvent.ObjectMd5 = preventionEvent.FileInfoMd5;
        edrReportEvent.ObjectSha256 = preventionEvent.FileInfoSha256;
        edrReportEvent.IsObjectSco = preventionEvent.Sco;
        edrReportEvent.IsObjectKl = preventionEvent.Kl;
        edrReportEvent.EventType = EdrEventType.AccessBlocked;

        return edrReportEvent;
    }

    private T From(NetworkIsolationProfileSettingsReport edrEvent)
    {
        var edrReportEvent = From((BaseAvProfileReportEvent)edrEvent);
        // The stored integer is read as milliseconds, so 90000 gives 1 minute 30 seconds.
        edrReportEvent.IsolationDuration = new TimeSpan(0, 0, 0, 0, edrEvent.IsolationDuration);
        edrReportEvent.IsRulesChanged = edrEvent.IsRulesChanged;
        return edrReportEvent;
    }

    private T From(PreventionProfileSettingsReport edrEvent)
    {
        var edrReportEvent = From((BaseAvProfileReportEvent)edrEvent);
        edrReportEvent.IsBlockedObjectsChanged = edrEvent.IsBlockedObjectsChanged;
        edrReportEvent.Options = edrEvent.Options;
        return edrReportEvent;
    }

    /// <summary>
    /// Sets EventType to Profile. The settings overloads keep that value, and the access-blocked
    /// overload overwrites it.
    /// </summary>
    private T From(BaseAvProfileReportEvent edrEvent)
    {
        var edrReportEvent = GetReport();
        edrReportEvent.ApplicationDirectory = edrEvent.ApplicationDirectory;
        edrReportEvent.ApplicationName = edrEvent.ApplicationName;
        edrReportEvent.SessionId = edrEvent.SessionId;
        edrReportEvent.Error = edrEvent.Error;
        edrReportEvent.Verdict = edrEvent.Verdict;
        edrReportEvent.DecisionReason = edrEvent.DecisionReason;
        edrReportEvent.Severity = edrEvent.Severity;
        edrReportEvent.TaskGroup = edrEvent.TaskGroup;
        edrReportEvent.TaskId = edrEvent.TaskId;
        edrReportEvent.TimeStamp = edrEvent.TimeStamp;
        edrReportEvent.UserName = edrEvent.UserName;
        edrReportEvent.UserType = edrEvent.UserType;
        edrReportEvent.EventId = edrEvent.EventId;
        edrReportEvent.EventType = EdrEventType.Profile;
        return edrReportEvent;
    }
}
