/*
 * Collects events for the KICS connector from several views and merges them into
 * KicsForNetworksEvent objects. GetItems pulls profile rows, prevention-block rows limited to one
 * task id, and four kinds of connection report. It passes each through the inherited Items helper
 * together with a From converter that overload resolution chooses for the row type. The profile
 * converter tags its results Profile and the connection converters tag theirs KICSConnection. Only
 * the wrong-agent-certificate rows also fill Reason.
 */
using System.Linq;

namespace NorveVia.UI.Platform.Reports.Model.KICS
{
    /// <summary>
    /// Shared base for the four connection report views. Apart from the Reason column of the
    /// wrong-agent-certificate report, they differ only in view name.
    /// </summary>
    public abstract class KicsConnectionReport : NorveVia.UI.Platform.Reports.Model.Common.BaseEvent
    {
        [LinqToDB.Mapping.ColumnAttribute("ipAddress")]
        public string IpAddress { get; set; }
    }
    public sealed class KicsForNetworksEvent : NorveVia.UI.Platform.Reports.Model.Common.Av.BaseAvProfileReportEvent
    {
        public string IpAddress { get; set; }
        /// <summary>
        /// Nullable because only the wrong-agent-certificate converter sets it, and every other
        /// converter leaves it null.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Eka.Product.Reports.KicsConnector.Reason? Reason { get; set; }
        public NorveVia.UI.Platform.Reports.Model.KICS.KicsForNetworksEventType EventType { get; set; }
    }
    public sealed class KicsForNetworksEventProvider : NorveVia.UI.Platform.Reports.Model.DbItemsProvider<NorveVia.UI.Platform.Reports.Model.KICS.KicsForNetworksEvent>
    {
        /// <summary>
        /// The prevention views are filtered so that only rows whose TaskId, cast to uint, equals
        /// this value are kept.
        /// </summary>
        private const uint KicsTaskId = 61u;

        public KicsForNetworksEventProvider(string dbLocation) : base(dbLocation) { }
        protected override System.Linq.IQueryable<NorveVia.UI.Platform.Reports.Model.KICS.KicsForNetworksEvent> GetItems(LinqToDB.Data.DataConnection db)
        {
            var profileEvents = Items<KicsProfileReport>(db, From);
            var objectBlockedEvents = Items<PreventionObjectBlockedReport>(db, e => (uint)e.TaskId == KicsTaskId, From);
            var processBlockedEvents = Items<PreventionProcessStartBlockedReport>(db, e => (uint)e.TaskId == KicsTaskId, From);
            var scriptBlockedEvents = Items<PreventionScriptExecutionBlockedReport>(db, e => (uint)e.TaskId == KicsTaskId, From);
            // The concatenation runs in memory after AsEnumerable. Each query runs on its own, and
            // the results are appended in the order listed. Because of the AsQueryable wrapper,
            // any operators a caller adds also run in memory.
            return profileEvents.AsEnumerable()
                .Concat(objectBlockedEvents)
                .Concat(processBlockedEvents)
                .Concat(scriptBlockedEvents)
                .Concat(Items<KicsServerConnectionErrorReport>(db, From))
                .Concat(Items<KicsWrongCertificateServerReport>(db, From))
                .Concat(Items<KicsWrongCertificateAgentReport>(db, From))
                .Concat(Items<KicsSuccessfullyConnectedReport>(db, From))
                .AsQueryable();
        }
        /// <summary>
        /// Copies every profile field shown here plus the base event fields, and tags the result
        /// Profile whatever the concrete row type is.
        /// </summary>
        private KicsForNetworksEvent From(NorveVia.UI.Platform.Reports.Model.Common.Av.BaseAvProfileReportEvent edrEvent)
        {
            return new KicsForNetworksEvent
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
                EventType = KicsForNetworksEventType.Profile
            };
        }
        /// <summary>
        /// Connection rows have no user, application or verdict data. Only the base event fields
        /// and IpAddress are copied, so the other fields of the result stay at their defaults.
        /// </summary>
        private KicsForNetworksEvent From(KicsConnectionReport edrEvent)
        {
            return new KicsForNetworksEvent
            {
                Severity = edrEvent.Severity,
                TaskGroup = edrEvent.TaskGroup,
                TaskId = edrEvent.TaskId,
                TimeStamp = edrEvent.TimeStamp,
                EventId = edrEvent.EventId,
                IpAddress = edrEvent.IpAddress,
                EventType = KicsForNetworksEventType.KICSConnection
            };
        }
        private KicsForNetworksEvent From(KicsWrongCertificateAgentReport edrEvent)
        {
            // The cast makes overload resolution pick the KicsConnectionReport overload. Without
            // it the call would bind to this same method and recurse until the stack overflows.
            var result = From((KicsConnectionReport)edrEvent);
            result.Reason = edrEvent.Reason;
            return result;
        }
    }
    [LinqToDB.Mapping.TableAttribute("KicsProfileReport_raw_View")]
    public sealed class KicsProfileReport : NorveVia.UI.Platform.Reports.Model.Common.Av.BaseAvProfileReportEvent
    {
    }
    [LinqToDB.Mapping.TableAttribute("KicsServerConnectionErrorReport_raw_View")]
    public sealed class KicsServerConnectionErrorReport : NorveVia.UI.Platform.Reports.Model.KICS.KicsConnectionReport
    {
    }
    [LinqToDB.Mapping.TableAttribute("KicsSuccessfullyConnectedReport_raw_View")]
    public sealed class KicsSuccessfullyConnectedReport : NorveVia.UI.Platform.Reports.Model.KICS.KicsConnectionReport
    {
    }
    [LinqToDB.Mapping.TableAttribute("KicsWrongCertificateAgentReport_raw_View")]
    public sealed class KicsWrongCertificateAgentReport : NorveVia.UI.Platform.Reports.Model.KICS.KicsConnectionReport
    {
        /// <summary>
        /// Non-nullable here, and assigning it to the event's nullable Reason wraps the value.
        /// </summary>
        [LinqToDB.Mapping.ColumnAttribute("reason")]
        public NorveVia.Platform.NativeInterop.Eka.Product.Reports.KicsConnector.Reason Reason { get; set; }
    }
    [LinqToDB.Mapping.TableAttribute("KicsWrongCertificateServerReport_raw_View")]
    public sealed class KicsWrongCertificateServerReport : NorveVia.UI.Platform.Reports.Model.KICS.KicsConnectionReport
    {
    }
}
