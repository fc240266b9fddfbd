/*
 * Rows for local cache purges, holding only the base event fields.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("SandboxLocalCachePurgedReport_raw")]
public sealed class SandboxLocalCachePurgedReport() : BaseEvent()
{
}
