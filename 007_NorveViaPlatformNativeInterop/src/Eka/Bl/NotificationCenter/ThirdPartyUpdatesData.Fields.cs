// The field that ThirdPartyUpdatesData.cs compares in Equals and does not declare. The native layout is
// inferred from callers: a 4-byte count after NumberOfCriticalFixes (at 0).
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    public partial class ThirdPartyUpdatesData
    {
        public uint NumberOfUpdates => F.U32(this, 4);
    }
}
