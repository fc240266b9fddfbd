/*
 * Produces the full list of EDR rows. It takes the common sources from the base provider and
 * appends network isolation, prevention block, EDR profile, IOC and quarantine events. Isolation,
 * prevention block and IOC sources keep only rows whose TaskId equals the EDR task id, while the
 * profile and quarantine tables are read unfiltered. An overloaded From maps each row into a new
 * EdrMergedEvent with an EventType category, and several overloads reuse the base mapping and then
 * change EventType.
 */
using System.Linq;
using NorveVia.UI.Platform.Reports.Model.IOC;
using LinqToDB;
using LinqToDB.Data;
using BaseAvProfileReportEvent = NorveVia.UI.Platform.Reports.Model.Common.Av.BaseAvProfileReportEvent;

namespace NorveVia.UI.Platform.Reports.Model;

public sealed class EdrProvider(string dbLocation) : EdrCommonProvider<EdrMergedEvent>(dbLocation)
{
    /// <summary>
    /// The EDR task id from the native interop enum, as uint. It is compared with TaskId cast to
    /// uint?, and in that lifted comparison a null TaskId never matches.
    /// </summary>
    private const uint KeEventFromEDRTask = (uint)NorveVia.Platform.NativeInterop.Bl.Common.TaskId.eTASK_EDR;

    /// <summary>
    /// Output order follows the Concat chain below, starting with the three base sources. Each part
    /// is enumerated in memory, not combined into one database query.
    /// </summary>
    protected override IQueryable<EdrMergedEvent> GetItems(DataConnection db)
    {
        var edrEvents = base.GetItems(db);
        // Keeps only isolation rows recorded under the EDR task. The three prevention block
        // sources below use the same filter.
        var networkIsolationEventsFromEDRTask = Items<NetworkIsolationReport>(db, row => (uint?)row.TaskId == KeEventFromEDRTask, From);
        var preventionProcessStartBlockedEvents  = Items<PreventionProcessStartBlockedReport>(db, row => (uint?)row.TaskId == KeEventFromEDRTask, From);
        var preventionObjectBlockedEvents  = Items<PreventionObjectBlockedReport>(db, row => (uint?)row.TaskId == KeEventFromEDRTask, From);
        var preventionScriptExecutionBlockedEvents  = Items<PreventionScriptExecutionBlockedReport>(db, row => (uint?)row.TaskId == KeEventFromEDRTask, From);
        var edrProfileEvents = Items<EdrProfileReport>(db, From);
        var edrObjectQuarantineSuccessEvents = Items<EDRObjectQuarantineSuccessReport>(db, From);
        var edrObjectQuarantineFailEvents = Items<EDRObjectQuarantineFailReport>(db, From);
        var edrObjectQuarantineDeleteEvents = Items<EDRObjectQuarantineDeleteReport>(db, From);
        var edrObjectQuarantineDeleteOnRebootEvents = Items<EDRObjectQuarantineDeleteOnRebootReport>(db, From);

        // The IOC tables are queried through GetTable with a Where on TaskId. The Select calls the
        // From overloads inside the query expression.
        var iocProfileEvents = db.GetTable<IocProfileReport>()
            .Where(i => (uint?)i.TaskId == KeEventFromEDRTask)
            .Select(i => From(i));
        var iocScanEvents = db.GetTable<IocScannerReport>()
            .Where(i => (uint?)i.TaskId == KeEventFromEDRTask)
            .Select(i => From(i));

        return edrEvents.AsEnumerable().Concat(networkIsolationEventsFromEDRTask.AsEnumerable())
                    .Concat(preventionProcessStartBlockedEvents.AsEnumerable())
                    .Concat(preventionObjectBlockedEvents.AsEnumerable())
                    .Concat(preventionScriptExecutionBlockedEvents.AsEnumerable())
                    .Concat(edrProfileEvents.AsEnumerable())
                    .Concat(iocProfileEvents.AsEnumerable())
                    .Concat(iocScanEvents.AsEnumerable())
                    .Concat(edrObjectQuarantineSuccessEvents.AsEnumerable())
                    .Concat(edrObjectQuarantineFailEvents.AsEnumerable())
                    .Concat(edrObjectQuarantineDeleteEvents.AsEnumerable())
                    .Concat(edrObjectQuarantineDeleteOnRebootEvents.AsEnumerable())
                    .AsQueryable();
    }

    /// <summary>
    /// Supplies a new EdrMergedEvent for the base class's From overloads and the isolation mapping.
    /// </summary>
    protected override EdrMergedEvent GetReport() => new();

    /// <summary>
    /// Applies the shared quarantine mapping, then adds the failure's Error.
    /// </summary>
    private EdrMergedEvent From(EDRObjectQuarantineFailReport edrEvent)
    {
        var resultEdrEvent = From((ObjectQuarantineReport)edrEvent);
        resultEdrEvent.Error = edrEvent.Error;
        return resultEdrEvent;
    }

    /// <summary>
    /// Shared quarantine mapping, built with new instead of GetReport. FilePath becomes ObjectPath
    /// and TaskDescription becomes TaskName. Application, verdict and decision fields stay unset,
    /// and EventType is Quarantine.
    /// </summary>
    private EdrMergedEvent From(ObjectQuarantineReport edrEvent)
    {
        return new EdrMergedEvent()
        {
            Severity = edrEvent.Severity,
            TaskGroup = edrEvent.TaskGroup,
            TaskId = edrEvent.TaskId,
            TimeStamp = edrEvent.TimeStamp,
            EventId = edrEvent.EventId,
            ObjectPath = edrEvent.FilePath,
            Sha256 = edrEvent.Sha256,
            Md5 = edrEvent.Md5,
            UserName = edrEvent.UserName,
            UserType = edrEvent.UserType,
            TaskName = edrEvent.TaskDescription,
            EventType = EdrEventType.Quarantine
        };
    }

    /// <summary>
    /// Overload resolution picks this overload for row types that derive from
    /// ObjectQuarantineSuccessReport, so those rows also carry SkipResponseReason.
    /// </summary>
    private EdrMergedEvent From(ObjectQuarantineSuccessReport edrEvent)
    {
        var resultEdrEvent = From((ObjectQuarantineReport)edrEvent);
        resultEdrEvent.SkipResponseReason = edrEvent.SkipResponseReason;
        return resultEdrEvent;
    }


    /// <summary>
    /// Keeps EventType as Profile and adds the task description as TaskName.
    /// </summary>
    private EdrMergedEvent From(IocProfileReport edrEvent)
    {
        var resultEvent = From((BaseAvProfileReportEvent)edrEvent);
        resultEvent.TaskName = edrEvent.TaskDescription;
        return resultEvent;
    }

    /// <summary>
    /// Repeats the field copy of the base class's private overload, which this class cannot call.
    /// It serves the EDR profile, IOC profile and process-start overloads.
    /// </summary>
    private EdrMergedEvent From(BaseAvProfileReportEvent edrEvent)
    {
        return new EdrMergedEvent()
        {
            ApplicationDirectory = edrEvent.ApplicationDirectory,
            ApplicationName = edrEvent.ApplicationName,
            SessionId = edrEvent.SessionId,
            Error = edrEvent.Error,
            Verdict = edrEvent.Verdict,
            DecisionReason = edrEvent.DecisionReason,
            Severity = edrEvent.Severity,
            TaskGroup = edrEvent.TaskGroup,
            TaskId = edrEvent.TaskId,
            TimeStamp = edrEvent.TimeStamp,
            UserName = edrEvent.UserName,
            UserType = edrEvent.UserType,
            EventId = edrEvent.EventId,
            EventType = EdrEventType.Profile,
        };
    }

    /// <summary>
    /// Carries no application, verdict or object fields. UserType is converted explicitly to
    /// UserOrigin.
    /// </summary>
    private EdrMergedEvent From(IocScannerReport edrEvent)
    {
        return new EdrMergedEvent()
        {
            Severity = edrEvent.Severity,
            TaskGroup = edrEvent.TaskGroup,
            TaskId = edrEvent.TaskId,
            TimeStamp = edrEvent.TimeStamp,
            EventId = edrEvent.EventId,
            UserName = edrEvent.UserName,
            UserType = (UserOrigin)edrEvent.UserType,
            SessionId = edrEvent.SessionId,
            TaskName = edrEvent.TaskDescription,
            EventType = EdrEventType.IocScan,
        };
    }

    /// <summary>
    /// This overload has no object path or object hashes. OriginalFileName is filled only here.
    /// </summary>
    private EdrMergedEvent From(PreventionProcessStartBlockedReport edrEvent)
    {
        var edrReportEvent = From((BaseAvProfileReportEvent)edrEvent);
        edrReportEvent.ImagePath = edrEvent.ImagePath;
        edrReportEvent.OriginalFileName = edrEvent.OriginalFileName;
        edrReportEvent.Sha256 = edrEvent.Sha256;
        edrReportEvent.Md5 = edrEvent.Md5;
        edrReportEvent.Pid = edrEvent.Pid;
        edrReportEvent.IsObjectSco = edrEvent.Sco;
        edrReportEvent.IsObjectKl = edrEvent.Kl;
        edrReportEvent.EventType = EdrEventType.ProcessStartBlocked;

        return edrReportEvent;
    }

    /// <summary>
    /// Reuses the base access-blocked mapping, so object path and hashes are filled, then replaces
    /// AccessBlocked with ObjectBlocked.
    /// </summary>
    private EdrMergedEvent From(PreventionObjectBlockedReport edrEvent)
    {
        var edrReportEvent = base.From((PreventionAccessBlockedReport)edrEvent);
        edrReportEvent.EventType = EdrEventType.ObjectBlocked;
        return edrReportEvent;
    }

    /// <summary>
    /// Same as the object-blocked overload, with the event type ScriptExecutionBlocked.
    /// </summary>
    private EdrMergedEvent From(PreventionScriptExecutionBlockedReport edrEvent)
    {
        var edrReportEvent = base.From((PreventionAccessBlockedReport)edrEvent);
        edrReportEvent.EventType = EdrEventType.ScriptExecutionBlocked;
        return edrReportEvent;
    }

    /// <summary>
    /// Fills only the event header fields and ClientId; user and application fields stay unset.
    /// </summary>
    private EdrMergedEvent From(NetworkIsolationReport edrEvent)
    {
        var edrReportEvent = GetReport();
        edrReportEvent.Severity = edrEvent.Severity;
        edrReportEvent.TaskGroup = edrEvent.TaskGroup;
        edrReportEvent.TaskId = edrEvent.TaskId;
        edrReportEvent.TimeStamp = edrEvent.TimeStamp;
        edrReportEvent.EventId = edrEvent.EventId;
        edrReportEvent.ClientId = edrEvent.ClientId;
        edrReportEvent.EventType = EdrEventType.NetworkIsolation;
        return edrReportEvent;
    }
}
