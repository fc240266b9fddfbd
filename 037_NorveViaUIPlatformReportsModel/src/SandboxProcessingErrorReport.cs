/*
 * Processing error rows with the base event fields, an object path and its hashes.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("SandboxProcessingErrorReport_raw")]
public sealed class SandboxProcessingErrorReport() : ObjectInfoReport()
{
}
