using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Enums.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Core;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using NorveVia.UI.Platform.Reports.Model.WebAv;
using WebAvProfileReport = NorveVia.UI.Platform.Reports.Model.WebAv.WebAvProfileReport;
using LinqToDB.Mapping;

#nullable disable

namespace NorveVia.UI.Platform.Reports.Model
{
    /// <summary>
    /// Represents a set of reports contains data for completed task.
    /// </summary>
    public sealed class WebAvReportUnion
        : TaskReportUnion<WebAvReport, WebAvProfileReport>
    {
    }
}
