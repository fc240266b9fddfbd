// Field properties that LicenseCheckData (bl.LicenseCheckDataAndIpmBriefState.cs) compares in Equals and does not declare. The native
// layout is inferred: fields follow in the order Equals names them, RemainingDays first (bl.LicenseCheckDataAndIpmBriefState.cs reads
// it from the start of the record); optional day counts take 8 bytes, texts 32 bytes.
using System;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;
using LicProduct = NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class LicenseCheckData
    {
        public unsafe uint? LicenseLifespanInDays
        {
            get
            {
                uint? value = Module1.ReadOptionalUInt((global::NativeLayouts.NativeOptionalUInt*)F.At(this, 8));
                GC.KeepAlive(this);
                return value;
            }
        }
        public LicProduct.InvalidReason InvalidReason => (LicProduct.InvalidReason)F.U32(this, 16);
        public bool IsAccountBased => F.Flag(this, 20);
        public bool IsTrialOptOut => F.Flag(this, 21);
        public bool IsXsp => F.Flag(this, 22);
        public DateTime ExpirationDate => F.Time(this, 24);
        public LicProduct.UpdaterLevel UpdaterLevel => (LicProduct.UpdaterLevel)F.U32(this, 32);
        public LicProduct.ProtectionLevel ProtectionLevel => (LicProduct.ProtectionLevel)F.U32(this, 36);
        public ProductPlatform.Licensing.LicensingUnboundReason UnboundReason => (ProductPlatform.Licensing.LicensingUnboundReason)F.U32(this, 40);
        public LicProduct.KeyType KeyType => (LicProduct.KeyType)F.U32(this, 44);
        public string SubscriptionProviderUrl => F.Text(this, 48);
        public Activation.ReservedLicenseStatus ReservedPortalLicenseStatus => (Activation.ReservedLicenseStatus)F.U32(this, 80);
    }
}
