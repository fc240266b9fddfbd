// The field that ConnectionReport.cs compares in Equals and does not declare. The native layout is
// inferred from callers: the address record follows the ReportRecord fields (which end at 88).
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KataConnector
{
    public partial class ConnectionReport
    {
        public unsafe IpAddress IpAddress => new IpAddress(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, F.At(this, 88)));
    }
}
