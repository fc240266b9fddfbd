/*
 * Maps rows of the bus access view to an event with the user name, the user origin and the bus
 * type; unlike the other device-control reports here, it derives from BaseEvent directly.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.DeviceControl
{
    [Table(Name = "BusAccessReport_raw_view")]
    public sealed class BusAccessReport : BaseEvent
    {
        [Column("user.name"), NotNull]
        public string UserName { get; set; }

        [Column("user.type"), NotNull]
        public UserOrigin UserType { get; set; }

        [Column("bus"), NotNull]
        public BusType Bus { get; set; }
    }
}
