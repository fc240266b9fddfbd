/*
 * Abstract base for detection reports that maps one view row onto properties: user, detection
 * result, detected object and base-record columns, on top of the timestamp and task columns from
 * BaseEvent. It has no Table attribute, so the view name comes from the concrete class at the end
 * of the inheritance chain, such as FileAvReport through ApplicationDetectObjectInfoReport.
 */
using System;
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.RawDetectData;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Common.Av
{
    public abstract class DetectObjectInfoReport : BaseEvent
    {
        [Column(Name = "user.name"), NotNull] public string UserName { [DebuggerStepThrough] get; set; }
        [Column(Name = "user.type"), NotNull] public UserOrigin UserType { [DebuggerStepThrough] get; set; }

        [Column(Name = "result.type"), NotNull] public DetectType ResultType { [DebuggerStepThrough] get; set; }

        [Column( Name = "result.name" ), NotNull]
        public string ResultName { [DebuggerStepThrough] get; set; }

        [Column( Name = "result.danger" ), NotNull]
        public DetectDanger ResultDanger { [DebuggerStepThrough] get; set; }

        [Column( Name = "result.status" ), NotNull]
        public DetectStatus ResultStatus { [DebuggerStepThrough] get; set; }

        [Column( Name = "result.decisionReason" ), NotNull]
        public DecisionReason ResultDecisionReason { [DebuggerStepThrough] get; set; }
        /// <summary>
        /// Verdict maps result.verdict even though its property name lacks the Result prefix used
        /// by the neighbouring result columns.
        /// </summary>
        [Column(Name = "result.verdict"), NotNull] public Verdict Verdict { [DebuggerStepThrough] get; set; }

        [Column( Name = "result.sourceFlags" ), NotNull]
        public DetectFlags ResultSourceFlags { [DebuggerStepThrough] get; set; }

        [Column(Name = "result.isNotifyOnly"), NotNull] public Boolean IsNotifyOnly { [DebuggerStepThrough] get; set; }

        [Column(Name = "object.type"), NotNull] public ObjType ObjectType { [DebuggerStepThrough] get; set; }
        [Column(Name = "object.name"), NotNull] public string ObjectName { [DebuggerStepThrough] get; set; }
        /// <summary>
        /// ObjectStatus and ObjectFlags are plain ints, unlike the typed ResultStatus and
        /// ResultSourceFlags, so their bits are left for callers to interpret.
        /// </summary>
        [Column(Name = "object.status"), NotNull] public int ObjectStatus { [DebuggerStepThrough] get; set; }

        [Column( Name = "object.directory" ), NotNull]
        public string ObjectDirectory { [DebuggerStepThrough] get; set; }

        [Column(Name = "object.flags"), NotNull] public int ObjectFlags { [DebuggerStepThrough] get; set; }

        /// <summary>
        /// Hashes arrive as raw byte arrays, and no hex conversion is done here. A SHA-256 digest
        /// is 32 bytes and an MD5 digest 16 bytes.
        /// </summary>
        [Column( Name = "object.sha256" ), NotNull]
        public Byte[] ObjectHash { [DebuggerStepThrough] get; set; }

        [Column(Name = "object.md5"), NotNull] public Byte[] ObjectHashMd5 { [DebuggerStepThrough] get; set; }
        
        [Column(Name = "baseRecord.id"), NotNull] public int BaseRecordId { [DebuggerStepThrough] get; set; }
        [Column(Name = "baseRecord.revision"), NotNull] public int BaseRecordRevision { [DebuggerStepThrough] get; set; }
        
        [Column(Name = "baseRecord.type"), NotNull] public int BaseRecordType { [DebuggerStepThrough] get; set; }
    }
}
