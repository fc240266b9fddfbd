/*
 * Maps SandboxProfileReport_raw rows to the shared profile event fields, adding none.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;
   
namespace NorveVia.UI.Platform.Reports.Model;

[Table("SandboxProfileReport_raw")]
public sealed class SandboxProfileReport() : BaseAvProfileReportEvent()
{
}
