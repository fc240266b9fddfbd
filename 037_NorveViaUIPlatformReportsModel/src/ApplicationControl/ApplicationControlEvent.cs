using NorveVia.Platform.NativeInterop.Eka.Antimalware.RawDetectData;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl
{
    /// <summary>
    /// One row of the application control report, built by ApplicationControlProvider from any of
    /// the HIPS views; Type tells which one, and fields that view lacks keep their defaults.
    /// </summary>
    public sealed class ApplicationControlEvent : BaseEvent
    {
        public HipsReportType Type { get; set; }

        public ApplicationType ApplicationAppid { get; set; }
        public string ApplicationDescription { get; set; }
        public string ApplicationDirectory { get; set; }
        public string ApplicationName { get; set; }
        public long ApplicationPid { get; set; }

        public int ObjectFlags { get; set; }
        public string ObjectName { get; set; }
        public ObjType ObjectType { get; set; }
        public Verdict ObjectVerdict { get; set; }
        public byte[] ObjectHash { get; set; }
        public byte[] ObjectHashMd5 { get; set; }
        public int ObjectStatus { get; set; }
        public string ObjectDirectory { get; set; }

        public DetectDanger ResultDanger { get; set; }
        public DecisionReason ResultDecisionReason { get; set; }
        public string ResultName { get; set; }
        public DetectFlags ResultSourceFlags { get; set; }
        public DetectStatus ResultStatus { get; set; }
        public DetectType ResultType { get; set; }
        public bool IsNotifyOnly { get; set; }

        public string UserName { get; set; }
        public UserOrigin UserType { get; set; }

        /// <summary>
        /// Revision of the base record that made the detection.
        /// </summary>
        public int BasesRevisionTime { get; set; }

        public EventAction Action { get; set; }
        public RDetectType HipsResultType { get; set; }
        public string ResourceGroupName { get; set; }

        public DecisionReason? DecisionReason { get; set; }
        public int Error { get; set; }
        public int SessionId { get; set; }
        public Verdict Verdict { get; set; }
    }

    /// <summary>
    /// Which HIPS view an ApplicationControlEvent was built from.
    /// </summary>
    public enum HipsReportType
    {
        Report,
        ByDetectName,
        ByScanName,
        DetectReport,
        Profile,
    }
}
