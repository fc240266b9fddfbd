/*
 * Maps HIPS report rows to LinqToDB entities through Table and Column attributes. Most of the
 * classes add no columns of their own and differ only in the table or view they read. Tables whose
 * names end in _View are views. HipsReport adds the Action and HipsResultType columns, which its
 * four subclasses inherit.
 */
using System;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl;

[Table("HipsProfileReport_raw")]
public sealed class HipsProfileReport : BaseAvProfileReportEvent
{
}

[Table("HipsRcDetectionReport_raw")]
public sealed class HipsRcDetectionReport : HipsReport
{
}

[Table("HipsReport_raw")]
public class HipsReport : ApplicationDetectObjectInfoReport
{
    [Column("action")]
    [NotNull]
    public EventAction Action { get; set; }

    [Column("hipsResultType")]
    [NotNull]
    public RDetectType HipsResultType { get; set; }
}

[Table("HipsReportByDetectName_raw")]
public sealed class HipsReportByDetectName : HipsReport
{
    [Column("resourceGroupName")]
    [NotNull]
    public string ResourceGroupName { get; set; }
}

[Table("HipsReportByScan_raw_View")]
public sealed class HipsReportByScanName : HipsReport
{
}

/// <summary>
/// Derives from ApplicationDetectObjectInfoReport directly, not from HipsReport, so it has no
/// Action or HipsResultType columns.
/// </summary>
[Table("HipsDetectReport_raw")]
public sealed class HipsDetectReport : ApplicationDetectObjectInfoReport
{
}

/// <summary>
/// Adds a non-null appliesToAll flag on top of the columns it inherits from HipsReport.
/// </summary>
[Table("HipsWebCamAccessReport_raw_View")]
public sealed class HipsWebCamAccessReport : HipsReport
{
    [Column("appliesToAll")]
    [NotNull]
    public bool AppliesToAll { get; set; }
}
