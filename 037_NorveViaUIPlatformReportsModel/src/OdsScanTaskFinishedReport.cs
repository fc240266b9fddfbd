/*
 * Maps each row of the OdsScanTaskFinishedReport_raw table to an event object through LinqToDB
 * column attributes. It adds a session id, user name and origin, scan type, and threat and file
 * counters to the fields inherited from ApplicationBaseEvent. ScanProvider reads this table, can
 * filter it by session, and wraps each row in a ScanTaskReportUnion.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("OdsScanTaskFinishedReport_raw")]
public sealed class OdsScanTaskFinishedReport : ApplicationBaseEvent
{

    [Column("sessionId"), NotNull]
    public int? SessionId { get; set; }

    /// <summary>
    /// Dotted column names such as user.name are matched exactly as written, so the property name
    /// need not match the column name.
    /// </summary>
    [Column("user.name"), NotNull]
    public string UserName { get; set; }

    [Column("user.type"), NotNull]
    public UserOrigin UserType { get; set; }

    [Column("scanType"), NotNull]
    public ScanType? ScanType { get; set; }

    /// <summary>
    /// Each threat counter is read from its own column; no counter here is computed from the
    /// others.
    /// </summary>
    [Column("threatsDetected"), NotNull]
    public uint? ThreatsDetected { get; set; }

    [Column("threatsNotDisinfected"), NotNull]
    public uint? ThreatsNotDisinfected { get; set; }

    [Column("threatsDisinfected"), NotNull]
    public uint? ThreatsDisinfected { get; set; }

    [Column("threatsDeleted"), NotNull]
    public uint? ThreatsDeleted { get; set; }

    [Column("threatsQuarantined"), NotNull]
    public uint? ThreatsQuarantined { get; set; }

    [Column("threatsProcessed"), NotNull]
    public uint? ThreatsProcessed { get; set; }

    [Column("filesScanned"), NotNull]
    public uint? FilesScanned { get; set; }
}
