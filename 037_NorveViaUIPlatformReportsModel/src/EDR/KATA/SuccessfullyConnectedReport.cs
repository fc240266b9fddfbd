/*
 * Maps rows of the successful KATA connection view as plain connection reports.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.EDR.KATA
{
    [Table(Name = "SuccessfullyConnectedReport_raw_View")]
    public sealed class SuccessfullyConnectedReport : ConnectionReport { }
}
