/*
 * Row type for the device-changed view. It reads the device name and a DeviceType enum column, and
 * SimProvider copies both into a SimEvent along with the inherited BaseEvent fields.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.DeviceMonitor;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimDeviceChangedReport_raw_View")]
    public sealed class SimDeviceChangedReport : BaseEvent
    {
        [Column("deviceName"), NotNull]
        public String DeviceName { get; set; }

        [Column("deviceType"), NotNull]
        public DeviceType DeviceType { get; set; }
    }
}
