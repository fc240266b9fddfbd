/*
 * Maps rows of the wrong server certificate view as plain connection reports.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.EDR.KATA
{
    [Table(Name = "WrongCertificateServerReport_raw_View")]
    public sealed class WrongCertificateServerReport : ConnectionReport { }
}
