// Field properties of the licensing facade CheckInfo, which its Equals compares and no file
// declares. The native layout is inferred from callers: fields follow one another in the order
// Equals names them; the nested KeyInfo takes the size its own field offsets give it.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    public partial class CheckInfo
    {
        // A new check record, for the callers that fill it through GetLicenseInfo(ref ...).
        protected CheckInfo()
        {
        }

        public InvalidReason InvalidReason => (InvalidReason)F.U32(this, 0);
        public DateTime LicenseExpiration => F.Time(this, 8);
        public int DaysTillLicenseExpiration => (int)F.U32(this, 16);
        public DateTime AllowedUpdatePeriodBegin => F.Time(this, 24);
        public DateTime AllowedUpdatePeriodEnd => F.Time(this, 32);
        public DateTime LicenseInstallation => F.Time(this, 40);
        public DateTime ActivationStoringDate => F.Time(this, 48);
        public unsafe IList<DateTime> RefreshmentStoringDates => new FieldVectorCollection<DateTime>(new StructHolderFieldReference(m_holder, F.At(this, 56)));
        public ProtectionLevel ProtectionLevel => (ProtectionLevel)F.U32(this, 72);
        public UpdaterLevel UpdaterLevel => (UpdaterLevel)F.U32(this, 76);
        public unsafe IList<LicensedObject> LicensedObjectList => new LicensedObjectCollection(new StructHolderFieldReference(m_holder, F.At(this, 80)));
        public unsafe SubscriptionCheckInfo SubscriptionCheckInfo => new SubscriptionCheckInfo(m_holder, F.At(this, 96));
        public DateTime CheckTimestampUtc => F.Time(this, 112);
        public unsafe KeyInfo KeyInfo => new KeyInfo(m_holder, F.At(this, 120));
        public unsafe IList<DaysTillSpecialModeExpiration> DaysTillSpecialModeExpirationList => new FieldVectorCollection<DaysTillSpecialModeExpiration>(new StructHolderFieldReference(m_holder, F.At(this, 1704)));
        public LicenseSpecialMode CurrentMode => (LicenseSpecialMode)F.U32(this, 1720);
        public bool RefreshNeeded => F.Flag(this, 1724);
        public uint LicenseUsageDays => F.U32(this, 1728);
        public int DaysTillBlackListGraceExpiration => (int)F.U32(this, 1732);
    }
}
