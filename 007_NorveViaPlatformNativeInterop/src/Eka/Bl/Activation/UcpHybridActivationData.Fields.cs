// Field properties that UcpHybridActivationData.cs compares in Equals and does not declare. The native
// layout is inferred from callers: 32-byte text fields after ActivationCode (at 0), in the order
// Equals names them.
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    public partial class UcpHybridActivationData
    {
        public string SignedUserBinding => F.Text(this, 32);
        public string ScenarioId => F.Text(this, 64);
        public string OldABTicketHeader => F.Text(this, 96);
        public string LicenseId => F.Text(this, 128);
    }
}
