/*
 * Abstract base for antivirus profile report views. On top of the BaseEvent columns it maps user,
 * application location, session, error code, verdict and decision columns. Concrete subclasses
 * such as FileAvProfileReport supply the table name.
 */
using System;
using System.Diagnostics;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Common.Av
{
    public abstract class BaseAvProfileReportEvent : BaseEvent
    {
        [Column(Name = "user.name"), NotNull] public string UserName { [DebuggerStepThrough] get; set; }
        [Column(Name = "user.type"), NotNull] public UserOrigin UserType { [DebuggerStepThrough] get; set; }

        /// <summary>
        /// These columns use flat names such as applicationName, not the dotted application.name
        /// used by ApplicationDetectObjectInfoReport.
        /// </summary>
        [Column( Name = "applicationName" ), NotNull]
        public string ApplicationName { [DebuggerStepThrough] get; set; }

        [Column( Name = "applicationDirectory" ), NotNull]
        public string ApplicationDirectory { [DebuggerStepThrough] get; set; }

        [Column(Name = "sessionId"), NotNull] public int SessionId { [DebuggerStepThrough] get; set; }

        /// <summary>
        /// The error is kept as a raw Int32 code rather than an enum.
        /// </summary>
        [Column(Name = "error"), NotNull] public Int32 Error { [DebuggerStepThrough] get; set; }
        [Column(Name = "verdict"), NotNull] public Verdict Verdict { [DebuggerStepThrough] get; set; }
        [Column(Name = "decisionReason"), NotNull] public DecisionReason DecisionReason { [DebuggerStepThrough] get; set; }
    }
}
