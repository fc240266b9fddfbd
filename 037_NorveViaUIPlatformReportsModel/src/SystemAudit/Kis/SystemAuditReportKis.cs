/*
 * Holds one flat report row that can stand for any Kis system audit event kind. It extends
 * SystemAuditBaseReport and adds the fields used by every kind, while Type tells which of those
 * fields SystemAuditProviderKis filled for a given row.
 */
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using LicenseParametersChangedEvent = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.LicenseParametersChangedEvent;
using UcpClient = NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    public sealed class SystemAuditReportKis : SystemAuditBaseReport
    {
        /// <summary>
        /// Set by every conversion in SystemAuditProviderKis; check it before reading any
        /// kind-specific field, since fields belonging to other kinds stay at their defaults.
        /// </summary>
        public SystemAuditReportTypeKis Type { get; set; }
        public BrinenoConnectionFailedReason? FailReason { get; set; }
        /// <summary>
        /// Nullable so rows of other event kinds can leave these fields unset; only BrinenoLogin rows
        /// fill them.
        /// </summary>
        public long? LoginDatetime { get; set; }
        public UcpClient.BrowserType? BrowserType { get; set; }
        public UcpClient.DeviceType? DeviceType { get; set; }
        public UcpClient.OsType? OSType { get; set; }
        public string UserAgent { get; set; }
        public string CityName { get; set; }
        public string CountryName { get; set; }
        public string Login { get; set; }
        /// <summary>
        /// Non-nullable fields such as this one, IsOldState, Error and PauseDurationInSeconds read
        /// false or zero on rows of other kinds. Without Type, those defaults cannot be told apart
        /// from a real false or zero.
        /// </summary>
        public bool IsCurrentDeviceSession { get; set; }
        public bool IsOldState { get; set; }
        public TaskId? TaskFailedToStart { get; set; }
        public string Domain { get; set; }
        public string Region { get; set; }
        public string CurrentRegion { get; set; }
        public string PreviousRegion { get; set; }
        public bool IsProhibitedByCategorySettings { get; set; }
        public int Error { get; set; }
        public UpdateFailReason? UpdateFailReason { get; set; }
        public string Object { get; set; }
        public string CallingModulePath { get; set; }
        public AppResult CalledFunctionCode { get; set; }
        public bool UntilManualResume { get; set; }
        public int PauseDurationInSeconds { get; set; }
        public ProtectionComponentId? ProtectionComponentId { get; set; }
        public LicenseParametersChangedEvent? LicenseChangedEvent { get; set; }
    }
}
