/*
 * Maps connection and profile report rows to database columns through LinqToDB attributes, and
 * defines the merged event shape that carries an IP address and an optional reason.
 */
namespace NorveVia.UI.Platform.Reports.Model.EDR.KATA
{
    public abstract class ConnectionReport : NorveVia.UI.Platform.Reports.Model.Common.BaseEvent
    {
        [LinqToDB.Mapping.ColumnAttribute("ipAddress")]
        public string IpAddress { get; set; }
    }
    public sealed class EdrKataEvent : NorveVia.UI.Platform.Reports.Model.Common.EdrCommonMergedEvent
    {
        public string IpAddress { get; set; }
        /// <summary>
        /// Nullable so an event can be built from a row that has no reason column.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Eka.Product.Reports.KataConnector.Reason? Reason { get; set; }
    }
    [LinqToDB.Mapping.TableAttribute("EdrKataProfileReport_raw_View")]
    public sealed class EdrKataProfileReport : NorveVia.UI.Platform.Reports.Model.Common.Av.BaseAvProfileReportEvent
    {
    }
}
