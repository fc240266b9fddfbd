/*
 * Maps rows of the EAC profile view onto the shared profile report shape.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.EAC
{
    [Table(Name = "EACProfileReport_raw_View")]

    public sealed class EacProfileEvent : BaseAvProfileReportEvent
    {

    }
}
