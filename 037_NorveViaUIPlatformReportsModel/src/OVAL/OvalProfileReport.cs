/*
 * Binds OvalScanProfileReport_raw_View to the shared profile report columns and adds no columns of
 * its own.
 */
using LinqToDB.Mapping;
using NorveVia.UI.Platform.Reports.Model.Common.Av;

namespace NorveVia.UI.Platform.Reports.Model.OVAL;

[Table(Name = "OvalScanProfileReport_raw_View")]
public sealed class OvalProfileReport : BaseAvProfileReportEvent;
