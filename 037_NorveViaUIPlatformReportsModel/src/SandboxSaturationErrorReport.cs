/*
 * Maps SandboxSaturationErrorReport_raw rows using only RequestUriReport's fields.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model
{
    [Table("SandboxSaturationErrorReport_raw")]
    public sealed class SandboxSaturationErrorReport : RequestUriReport
    {
    }
}
