// Field properties that bl.LicenseParametersAndRequestedLicense.cs compares in Equals and its callers read, and does not declare. The native
// layouts are inferred: each record keeps the first field where bl.LicenseParametersAndRequestedLicense.cs reads it (the event type and the
// expiration date at 0, the 16-byte license GUID at 0), and the rest follow in the order Equals names them
// (4-byte numbers, enums and flags, 32-byte native texts, an optional nested record as a flag then the record).
using NorveVia.UI.Framework.Eka.Optional;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class LicenseParametersChangedDetailedEvent
    {
        public LicenseParametersChangedEvent EventType => (LicenseParametersChangedEvent)F.U32(this, 0);
    }

    public partial class RequestedLicenseExpiration
    {
        public uint DaysLeft => F.U32(this, 8);
    }

    public partial class RequestedLicenseInfo
    {
        public string Tier => F.Text(this, 16);
        public NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseType LicenseType => (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseType)F.U32(this, 48);
        public bool IsActivated => F.Flag(this, 52);
        public uint DeviceLimitations => F.U32(this, 56);
        public uint DeviceUsage => F.U32(this, 60);
        public unsafe Option<RequestedLicenseExpiration> Expiration =>
            F.Flag(this, 64) ? Option.Some(new RequestedLicenseExpiration(m_holder, F.At(this, 72))) : Option.None<RequestedLicenseExpiration>();
        public uint ProductTier => F.U32(this, 88);
        public string ProductType => F.Text(this, 92);
        public bool IsAccountBased => F.Flag(this, 124);
        public bool IsNoSlots => F.Flag(this, 125);
    }
}
