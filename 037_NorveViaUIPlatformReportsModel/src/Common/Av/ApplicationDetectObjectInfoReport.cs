/*
 * Adds application and remote-session columns to the detection columns of DetectObjectInfoReport.
 * A concrete subclass with a Table attribute, such as FileAvReport, then maps one view row
 * carrying detection, object, user, application and remote-session data.
 */
using System;
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Common.Av
{
    public abstract class ApplicationDetectObjectInfoReport : DetectObjectInfoReport
    {
        [Column( Name = "application.name" ), NotNull]
        public string ApplicationName { [DebuggerStepThrough] get; set; }

        [Column( Name = "application.directory" ), NotNull]
        public string ApplicationDirectory { [DebuggerStepThrough] get; set; }

        [Column( Name = "application.description" ), NotNull]
        public string ApplicationDescription { [DebuggerStepThrough] get; set; }

        [Column(Name = "application.type"), NotNull] public ApplicationType ApplicationType { [DebuggerStepThrough] get; set; }

        [Column( Name = "application.pid" ), NotNull]
        public Int64 ApplicationPid { [DebuggerStepThrough] get; set; }

        /// <summary>
        /// The remote host address is mapped as text, not as a numeric address type, so this
        /// mapping does no address parsing.
        /// </summary>
        [Column( Name = "remoteInfo.hostIpAddress" ), NotNull]
        public string RemoteInfoHostIpAddress { [DebuggerStepThrough] get; set; }

        [Column( Name = "remoteInfo.hostName" ), NotNull]
        public string RemoteInfoHostName { [DebuggerStepThrough] get; set; }

        [Column( Name = "remoteInfo.isRemote" ), NotNull]
        public bool RemoteInfoIsRemote { [DebuggerStepThrough] get; set; }

        /// <summary>
        /// The session id is read as a 64-bit integer, unlike the int SessionId of
        /// BaseAvProfileReportEvent.
        /// </summary>
        [Column( Name = "remoteInfo.sessionId" ), NotNull]
        public Int64 RemoteInfoSessionId { [DebuggerStepThrough] get; set; }
    }
}
