/*
 * Maps rows of the device access view to a device-control event that records the user and the
 * accessed file; all five columns are marked NotNull, and the file type is read as a plain long,
 * not an enum.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.DeviceControl
{
    [Table(Name = "DeviceAccessReport_raw_view")]
    public sealed class DeviceAccessReport : BaseDeviceControlEvent
    {
        [Column("user.name"), NotNull]
        public string UserName { get; set; }

        [Column("user.type"), NotNull]
        public UserOrigin UserType { get; set; }

        [Column("file.name"), NotNull]
        public string FileName { get; set; }

        [Column("file.size"), NotNull]
        public long FileSize { get; set; }

        [Column("file.type"), NotNull]
        public long FileType { get; set; }
    }
}
