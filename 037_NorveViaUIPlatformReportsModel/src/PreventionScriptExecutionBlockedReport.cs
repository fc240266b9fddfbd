/*
 * Script-execution-blocked rows that inherit every access-blocked column and are read from their
 * own table.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("PreventionScriptExecutionBlockedReport_raw")]
public sealed class PreventionScriptExecutionBlockedReport() : PreventionAccessBlockedReport()
{
}
