/*
 * Holds one flat record that can carry the fields of any device-control report kind, with Type
 * telling which kind it is; it has no Table attribute, unlike the report classes beside it.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Platform.Reports.Model.Common;
using System;
using Verdict = NorveVia.UI.Platform.Reports.Model.Common.Verdict;

namespace NorveVia.UI.Platform.Reports.Model.DeviceControl
{
    public sealed class DeviceControlEvent : BaseEvent
    {
        public DeviceControlEventType Type { get; set; }

        public string DeviceName { get; set; }
        public DeviceType DeviceType { get; set; }
        public string DeviceVidPid { get; set; }
        public string DeviceId { get; set; }
        /// <summary>
        /// Nullable, unlike ResultOperation, so a record can be left without a device-control
        /// verdict.
        /// </summary>
        public DcVerdict? ResultVerdict { get; set; }
        public Operation ResultOperation { get; set; }
        /// <summary>
        /// Not initialized here, unlike in AntiBridgingReport, so these stay null until they are
        /// set.
        /// </summary>
        public AntiBridgingConnection BlockedConnection { get; set; }
        public AntiBridgingConnection ActiveConnection { get; set; }
        public string UserName { get; set; }
        public UserOrigin UserType { get; set; }
        public BusType? Bus { get; set; }
        public string FileName { get; set; }
        public Int64 FileSize { get; set; }
        public Int64 FileType { get; set; }
        public string ApplicationName { get; set; }
        public string ApplicationDirectory { get; set; }
        public int SessionId { get; set; }
        public int Error { get; set; }
        public Verdict Verdict { get; set; }
        public DecisionReason DecisionReason { get; set; }
        /// <summary>
        /// GrantedTime, DurationHours and the wireless fields are nullable, so records of kinds
        /// that lack them can leave them unset.
        /// </summary>
        public Int64? GrantedTime { get; set; }
        public UInt32? DurationHours { get; set; }
        public string Ssid { get; set; }
        public WirelessAuthenticationMode? WirelessAuthenticationMode { get; set; }
        public WirelessEncryptionType? WirelessEncryptionType { get; set; }
    }
}
