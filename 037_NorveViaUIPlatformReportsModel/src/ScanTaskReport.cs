/*
 * Maps rows of the ScanTaskReport_raw_View view to a detected-object report with a non-nullable
 * session id.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("ScanTaskReport_raw_View")]
public sealed class ScanTaskReport : DetectObjectInfoReport
{
    [Column("sessionId"), NotNull]
    public int SessionId { get; set; }
}
