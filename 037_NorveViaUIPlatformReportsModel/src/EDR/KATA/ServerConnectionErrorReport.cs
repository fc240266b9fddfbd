/*
 * Maps rows of the KATA server connection error view as plain connection reports.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.EDR.KATA
{
    [Table(Name = "ServerConnectionErrorReport_raw_View")]
    public sealed class ServerConnectionErrorReport : ConnectionReport { }
}
