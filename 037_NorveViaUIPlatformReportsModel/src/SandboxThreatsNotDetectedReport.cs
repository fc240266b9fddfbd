/*
 * Maps SandboxThreatsNotDetectedReport_raw rows using only ObjectInfoReport's fields.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model
{
    [Table("SandboxThreatsNotDetectedReport_raw")]
    public sealed class SandboxThreatsNotDetectedReport : ObjectInfoReport
    {
    }
}
