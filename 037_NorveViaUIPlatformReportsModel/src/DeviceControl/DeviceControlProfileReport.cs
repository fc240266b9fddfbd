/*
 * Maps rows of the device-control profile view onto the shared profile report shape, adding no
 * columns.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.DeviceControl
{
    [Table(Name = "DeviceControlProfileReport_raw_view")]
    public sealed class DeviceControlProfileReport : BaseAvProfileReportEvent { }
}
