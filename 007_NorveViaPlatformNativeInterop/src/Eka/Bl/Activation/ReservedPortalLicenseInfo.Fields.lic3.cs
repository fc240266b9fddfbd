// Field properties that ReservedPortalLicenseInfo.cs compares in Equals and does not declare. The native
// layout is inferred: after LicenseId (a 16-byte GUID at 0, as the file reads it), the fields follow in the
// order Equals names them (32-byte texts, then 4-byte numbers and flags).
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    public partial class ReservedPortalLicenseInfo
    {
        public string ActivationCode => F.Text(this, 16);
        public string SignedBinding => F.Text(this, 48);
        public uint ProductTier => F.U32(this, 80);
        public bool IsAccountBased => F.Flag(this, 84);
    }
}
