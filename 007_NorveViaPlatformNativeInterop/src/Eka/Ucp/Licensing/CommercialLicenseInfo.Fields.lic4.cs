// The field that CommercialLicenseInfo.cs compares in Equals and does not declare. The native layout is
// inferred: the 4-byte license type fills the gap between the signed binding text (48..80) and IsActivated (84).
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    public partial class CommercialLicenseInfo
    {
        public LicenseType LicenseType => (LicenseType)F.U32(this, 80);
    }
}
