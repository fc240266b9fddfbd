// Field properties of the ProductInfoStructs.cs wrappers that their Equals methods compare but the
// file does not declare. Offsets: where the other copy of a class (evvivo.platform.nativeinterop.
// Eka.Licensing.Facade.Product.cs, left out) gives them, those; else inferred from callers, in the
// order Equals names the fields and within the sizes KeyInfo.cs's offsets leave each record.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Optional;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    public partial class KeyAdditionalInfo
    {
        public KeyAdditionalInfoScheme Scheme => (KeyAdditionalInfoScheme)F.U32(this, 0);
        public unsafe IList<string> Strings => new FieldVectorCollection<string>(new StructHolderFieldReference(m_holder, F.At(this, 4)));
        public unsafe IList<long> Integers => new FieldVectorCollection<long>(new StructHolderFieldReference(m_holder, F.At(this, 20)));
        public unsafe IList<DateTime> Dates => new FieldVectorCollection<DateTime>(new StructHolderFieldReference(m_holder, F.At(this, 36)));
    }

    public partial class CustomerInformation
    {
        public string Country => F.Text(this, 32);
        public string Name => F.Text(this, 64);
        public string City => F.Text(this, 96);
        public string Address => F.Text(this, 128);
        public string Phone => F.Text(this, 160);
        public string Fax => F.Text(this, 192);
        public string EMail => F.Text(this, 224);
        public string Site => F.Text(this, 256);
    }

    public partial class LicenseSpecialModePeriod
    {
        public LicenseSpecialMode LicenseSpecialMode => (LicenseSpecialMode)F.U32(this, 0);
        public DateTime ModeExpirationUTC => F.Time(this, 8);
    }

    public partial class SaasInfo
    {
        public SaasTier Tier => (SaasTier)F.U32(this, 0);
    }

    public partial class BrinenoBindingInfo
    {
        public BrinenoBindingState State => (BrinenoBindingState)F.U32(this, 0);
        public BrinenoUnboundReason UnboundReason => (BrinenoUnboundReason)F.U32(this, 4);
        public uint UnboundReasonInteger => F.U32(this, 8);
    }

    public partial class CustomerScenarioDetails
    {
        public unsafe Option<PrePaidSubscription> PrePaidSubscription
        {
            get
            {
                var slot = (NInteropModule.NativeScenarioHandle*)F.At(this, 2);
                var result = NInteropModule.IsOptionalEmpty(slot)
                    ? Option.None<PrePaidSubscription>()
                    : Option.Some(NInteropModule.WrapPrePaidSubscription(NInteropModule.GetOptionalValue(slot)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class ActivationSlotsInfo
    {
        public uint NumberOfOccupiedSlots => F.U32(this, 8);
        public int MaximumPossibleNumberOfSlots => (int)F.U32(this, 12);
    }

    public partial class SaleListInfo
    {
        public string TermCode => F.Text(this, 32);
        public string TypeCode => F.Text(this, 64);
        public string LocalizationCode => F.Text(this, 96);
    }

    public partial class ExtraData
    {
        public new string Value => F.Text(this, 32);
    }
}
