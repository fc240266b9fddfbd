// The Reason that WrongCertificateAgentReport.cs and CloudXdrWrongCertificateAgentReport.cs compare in
// Equals and do not declare: a four-byte enum, as the Ndr and Kics agent reports read theirs. The native
// layout gives no offsets: inferred, right after the connection report's own fields (the 24-byte address
// record at 88; the two 32-byte texts at 160 and 192).
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KataConnector
{
    public partial class WrongCertificateAgentReport
    {
        public global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.KataConnector.Reason Reason => (global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.KataConnector.Reason)F.U32(this, 112);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.CloudXdrConnector
{
    public partial class CloudXdrWrongCertificateAgentReport
    {
        public global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.CloudXdrConnector.Reason Reason => (global::NorveVia.Platform.NativeInterop.Eka.Product.Reports.CloudXdrConnector.Reason)F.U32(this, 224);
    }
}
