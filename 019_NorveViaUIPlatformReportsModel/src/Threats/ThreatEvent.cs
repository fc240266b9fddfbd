/*
 * Holds one threat report row as two groups of optional fields, one for scan results and one for
 * rollbacks. LocalizedThreatEvent picks the group by whether ThreatStatus is null.
 */
using NorveVia.Platform.NativeInterop.Enums.Antimalware;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Services.Threats;

namespace NorveVia.UI.Platform.Reports.Model.Threats
{
    public sealed class ThreatEvent : BaseEvent
    {
        public ReportScanObjectType? ObjectType { get; set; }
        public string Object { get; set; }
        public string ObjectPath { get; set; }
        public string ThreatName { get; set; }
        public ThreatStatus? ThreatStatus { get; set; }
        public DetectType? DetectType { get; set; }

        public string RollbackObject { get; set; }
        public RollbackAction? RollbackAction { get; set; }
        public RollbackObjectType? RollbackObjectType { get; set; }
        /// <summary>
        /// Unlike the other members, this can be set only from within the same assembly.
        /// </summary>
        public string RollbackObjectPath { get; internal set; }
    }
}
