/*
 * Failed quarantine rows, reading the required result column into Error.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("SandboxObjectQuarantineFailReport_raw")]
public sealed class SandboxObjectQuarantineFailReport() : ObjectQuarantineReport()
{
    [Column("result"), NotNull]
    public int Error { get; set; }
}
