/*
 * License violation rows with a request URI and description only.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("SandboxLicenseViolationReport_raw")]
public sealed class SandboxLicenseViolationReport() : RequestUriReport()
{
}
