/*
 * Quarantine rows for delete outcomes, with a skip response reason.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("SandboxObjectQuarantineDeleteReport_raw")]
public sealed class SandboxObjectQuarantineDeleteReport() : ObjectQuarantineSuccessReport()
{
}
