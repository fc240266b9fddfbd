/*
 * Extends the common EDR provider's items with rows from KATA-specific views. Four prevention and
 * network isolation tables are narrowed to rows whose task id is 59, while the profile table and
 * four connection tables are read in full. Each row is converted by the From overload that matches
 * its type, which also sets EventType, and all the sequences are joined in memory after the base
 * items.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Data;
using System.Linq;

namespace NorveVia.UI.Platform.Reports.Model.EDR.KATA
{
    public sealed class EdrKataProvider: EdrCommonProvider<EdrKataEvent>
    {
        /// <summary>
        /// Rows from the shared prevention and isolation tables count as KATA rows only when their
        /// TaskId, cast to uint, equals this value.
        /// </summary>
        private const uint EdrKataTaskId = 59;

        public EdrKataProvider(string dbLocation) : base(dbLocation) { }

        protected override IQueryable<EdrKataEvent> GetItems(DataConnection db)
        {
            var base_ = base.GetItems(db);

            // Passing the From method group lets the compiler pick, for each row type, the
            // overload in this class that accepts it.
            var networkIsolationReportItems = Items<NetworkIsolationReport>(db,
                row => (uint)row.TaskId == EdrKataTaskId,
                From);

            var processBlockedItems = Items<PreventionProcessStartBlockedReport>(db,
                row => (uint)row.TaskId == EdrKataTaskId, 
                From);

            var objectBlockedItems = Items<PreventionObjectBlockedReport>(db,
                row => (uint)row.TaskId == EdrKataTaskId,
                From);
            
            var scriptExecutionBlockedItems = Items<PreventionScriptExecutionBlockedReport>(db,
                row => (uint)row.TaskId == EdrKataTaskId, 
                From);

            // No task filter is applied here, so every row of these five views is included.
            var profileItems = Items<EdrKataProfileReport>(db, From);
            // Server-error, successful-connection and wrong-server-certificate rows all go through
            // From(ConnectionReport), so all three are tagged KATAConnection and EventType does
            // not tell them apart.
            var serverConnectionErrorItems = Items<ServerConnectionErrorReport>(db, From);
            var wrongCertificateServerItems = Items<WrongCertificateServerReport>(db, From);
            var wrongCertificateAgentItems = Items<WrongCertificateAgentReport>(db, From);
            var successfullyConnectedItems = Items<SuccessfullyConnectedReport>(db, From);

            // Base items come first; AsEnumerable makes every Concat run in memory, with each
            // source query run separately, before AsQueryable wraps the combined sequence.
            return base_
                .AsEnumerable()
                .Concat(networkIsolationReportItems)
                .Concat(processBlockedItems)
                .Concat(objectBlockedItems)
                .Concat(scriptExecutionBlockedItems)
                .Concat(profileItems)
                .Concat(serverConnectionErrorItems)
                .Concat(wrongCertificateServerItems)
                .Concat(wrongCertificateAgentItems)
                .Concat(successfullyConnectedItems)
                .AsQueryable();
        }

        /// <summary>
        /// Supplies a new EdrKataEvent as the report object; the network isolation converter builds
        /// its result through it.
        /// </summary>
        protected override EdrKataEvent GetReport() => new EdrKataEvent();

        /// <summary>
        /// Copies application, session, error, verdict and user fields from any profile-shaped
        /// event and tags it Profile; the process-start converter builds on this and then
        /// overwrites the tag.
        /// </summary>
        private EdrKataEvent From(BaseAvProfileReportEvent edrEvent)
        {
            return new EdrKataEvent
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
                EventType = EdrEventType.Profile
            };
        }
        /// <summary>
        /// Connection rows carry only the base fields and an IP address.
        /// </summary>
        private EdrKataEvent From(ConnectionReport edrEvent)
        {
            return new EdrKataEvent
            {
                Severity = edrEvent.Severity,
                TaskGroup = edrEvent.TaskGroup,
                TaskId = edrEvent.TaskId,
                TimeStamp = edrEvent.TimeStamp,
                EventId = edrEvent.EventId,
                IpAddress = edrEvent.IpAddress,
                EventType = EdrEventType.KATAConnection
            };
        }
        /// <summary>
        /// Adds the certificate failure reason to the plain connection mapping, and the tag stays
        /// KATAConnection.
        /// </summary>
        private EdrKataEvent From(WrongCertificateAgentReport edrEvent)
        {
            var result = From((ConnectionReport)edrEvent);
            
            result.Reason = edrEvent.Reason;
            
            return result;
        }
        /// <summary>
        /// Adds the image path, file names, hashes, pid, and the Sco and Kl flags (renamed
        /// IsObjectSco and IsObjectKl) to the profile mapping.
        /// </summary>
        private EdrKataEvent From(PreventionProcessStartBlockedReport edrEvent)
        {
            var result = From((BaseAvProfileReportEvent)edrEvent);
            
            result.ImagePath = edrEvent.ImagePath;
            result.OriginalFileName = edrEvent.OriginalFileName;
            result.Sha256 = edrEvent.Sha256;
            result.Md5 = edrEvent.Md5;
            result.Pid = edrEvent.Pid;
            result.IsObjectSco = edrEvent.Sco;
            result.IsObjectKl = edrEvent.Kl;
            result.EventType = EdrEventType.ProcessStartBlocked;
            
            return result;
        }
        /// <summary>
        /// The cast reaches the common provider's access-blocked converter, and only EventType is
        /// replaced; the script converter below works the same way.
        /// </summary>
        private EdrKataEvent From(PreventionObjectBlockedReport edrEvent)
        {
            var result = base.From((PreventionAccessBlockedReport)edrEvent);
            
            result.EventType = EdrEventType.ObjectBlocked;
            
            return result;
        }
        private EdrKataEvent From(PreventionScriptExecutionBlockedReport edrEvent)
        {
            var result = base.From((PreventionAccessBlockedReport)edrEvent);
            
            result.EventType = EdrEventType.ScriptExecutionBlocked;
            
            return result;
        }
        /// <summary>
        /// Isolation rows carry only base fields and a ClientId, with no user or application data.
        /// </summary>
        private EdrKataEvent From(NetworkIsolationReport edrEvent)
        {
            var result = GetReport();
            
            result.Severity = edrEvent.Severity;
            result.TaskGroup = edrEvent.TaskGroup;
            result.TaskId = edrEvent.TaskId;
            result.TimeStamp = edrEvent.TimeStamp;
            result.EventId = edrEvent.EventId;
            result.ClientId = edrEvent.ClientId;
            result.EventType = EdrEventType.NetworkIsolation;
            
            return result;
        }
    }
}
