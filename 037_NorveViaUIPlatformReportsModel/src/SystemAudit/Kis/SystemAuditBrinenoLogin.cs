/*
 * Maps one row of the SystemAuditBrinenoLogin_raw_View view onto a BaseEvent subclass through
 * LinqToDB column attributes. It adds the login time, the client's browser, device and OS kinds,
 * the user agent, the location and a current-session flag. SystemAuditProviderKis reads these rows
 * and copies each field into a SystemAuditReportKis.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using UcpClient = NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;
using OSType = NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient.OsType;


namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditBrinenoLogin_raw_View")]
    public class SystemAuditBrinenoLogin : BaseEvent
    {
        /// <summary>
        /// Every column in this mapping is marked NotNull, unlike the matching fields in
        /// SystemAuditReportKis, which are nullable or left unset for other event kinds.
        /// </summary>
        [Column("loginDatetime"), NotNull]
        public long LoginDatetime { get; set; }

        [Column("browserType"), NotNull]
        public UcpClient.BrowserType BrowserType { get; set; }

        [Column("deviceType"), NotNull]
        public UcpClient.DeviceType DeviceType { get; set; }

        [Column("osType"), NotNull]
        public OSType OSType { get; set; }

        [Column("userAgent"), NotNull]
        public string UserAgent { get; set; }

        [Column("cityName"), NotNull]
        public string CityName { get; set; }

        [Column("countryName"), NotNull]
        public string CountryName { get; set; }

        [Column("isCurrentDeviceSession"), NotNull]
        public bool IsCurrentDeviceSession { get; set; }
    }
}
