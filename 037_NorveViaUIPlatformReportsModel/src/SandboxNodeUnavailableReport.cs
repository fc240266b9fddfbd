/*
 * Node-unavailable rows with a request URI and description only.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("SandboxNodeUnavailableReport_raw")]
public sealed class SandboxNodeUnavailableReport() : RequestUriReport()
{
}
