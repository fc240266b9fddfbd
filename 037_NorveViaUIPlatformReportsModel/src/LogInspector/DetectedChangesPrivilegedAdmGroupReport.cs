/*
 * Binds the DetectedChangesPrivilegedAdmGroupReport_raw_View view to a PredefinedRuleReport entity
 * that declares no columns of its own.
 */
using LinqToDB.Mapping;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.LogInspector;
[Table(Name = "DetectedChangesPrivilegedAdmGroupReport_raw_View")]
public sealed class DetectedChangesPrivilegedAdmGroupReport : PredefinedRuleReport;
