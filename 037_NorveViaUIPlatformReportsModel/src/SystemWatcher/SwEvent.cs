using NorveVia.Platform.NativeInterop.Eka.Antimalware.RawDetectData;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemWatcher
{
    /// <summary>
    /// One row of a system watcher report: a detection record or a task profile record, as Type
    /// tells; fields the other kind supplies stay null.
    /// </summary>
    public sealed class SwEvent : BaseEvent, IApplicationDetectObjectInfoEvent
    {
        public SwEventType Type { get; set; }

        public ApplicationType? ApplicationType { get; set; }
        public string ApplicationDescription { get; set; }
        public string ApplicationDirectory { get; set; }
        public string ApplicationName { get; set; }
        public long? ApplicationPid { get; set; }
        public bool? RemoteInfoIsRemote { get; set; }
        public string RemoteInfoHostIpAddress { get; set; }
        public string RemoteInfoHostName { get; set; }
        public long? RemoteInfoSessionId { get; set; }

        public string UserName { get; set; }
        public UserOrigin? UserType { get; set; }

        public DetectType? ResultType { get; set; }
        public string ResultName { get; set; }
        public DetectDanger? ResultDanger { get; set; }
        public DetectStatus? ResultStatus { get; set; }
        public DecisionReason? ResultDecisionReason { get; set; }
        public bool? IsNotifyOnly { get; set; }

        public ObjType? ObjectType { get; set; }
        public string ObjectName { get; set; }
        public string ObjectDirectory { get; set; }
        public byte[] ObjectHash { get; set; }
        public byte[] ObjectHashMd5 { get; set; }
        public Verdict? ObjectVerdict { get; set; }

        public int? BaseRecordRevision { get; set; }
        public int? Error { get; set; }
    }
}
