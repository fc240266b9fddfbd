/*
 * Flat record that SimProvider builds from every kind of system integrity monitor report row, so
 * one list can hold them all. EventType records which report a record came from. Each other field
 * is filled only by the From overloads for report kinds that carry it, and otherwise keeps its
 * default, which is null for these nullable and string fields.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.IntegrityMonitor;
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.Sim;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.DeviceMonitor;
using NorveVia.UI.Platform.Reports.Model.Common.Av;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    public sealed class SimEvent : BaseAvProfileReportEvent
    {
        /// <summary>
        /// Nullable so that records from reports without these columns, such as device or snapshot
        /// rows, hold null rather than a zero or default enum value that would look real.
        /// </summary>
        public ObjectModification? ModificationType { get; set; }
        public AggregationType? AggregationType { get; set; }
        public String RuleName { get; set; }
        public String FileName { get; set; }
        public String Md5 { get; set; }
        public String Sha256 { get; set; }
        public String ProcessName { get; set; }
        public String RegistryKeyName { get; set; }
        public String RegistryValueName { get; set; }
        public String DeviceName { get; set; }
        public DeviceType? DeviceType { get; set; }
        public String ObjectName { get; set; }
        public String NotFoundObjects { get; set; }
        public UInt64? CreatedCount { get; set; }
        public UInt64? ChangedCount { get; set; }
        public UInt64? DeletedCount { get; set; }
        public UInt64? ModificationsCount { get; set; }
        public Int64? AggregationStartTime { get; set; }
        public Int64? LastAggregatedEventTime { get; set; }
        public SimEventType EventType { get; set; }
        public String Login { get; set; }
        public String AffectedIncludes { get; set; }
    }
}
