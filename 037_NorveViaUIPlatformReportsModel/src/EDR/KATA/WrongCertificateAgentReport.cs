/*
 * Maps rows of the wrong agent certificate view as connection reports with an extra reason column.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.KataConnector;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.EDR.KATA
{
    [Table(Name = "WrongCertificateAgentReport_raw_View")]
    public sealed class WrongCertificateAgentReport : ConnectionReport
    {
        
        [Column("reason")]
        public Reason Reason { get; set; }
    }
}
