// Field properties of the licensing facade wrappers that their Equals methods compare but no file
// declares. The native layout is inferred from the callers: fields follow one another in the order
// the Equals methods name them, after the fields that the given properties already place.
using System;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    public partial class SubscriptionCheckInfo
    {
        public uint DaysTillExpiration => F.U32(this, 8);
        public uint DaysTillGraceExpiration => F.U32(this, 12);
    }

    public partial class KeySerialNumber
    {
        public uint ApplicationId => F.U32(this, 4);
        public uint SerialNumber => F.U32(this, 8);
    }

    public partial class TicketId
    {
        // A guid, as its callers read it (compared with and defaulted to Guid.Empty).
        public unsafe Guid LicenseId
        {
            get
            {
                Guid result = Module1.ToManagedGuid((NativeLayouts.guid_t*)F.At(this, 16));
                GC.KeepAlive(this);
                return result;
            }
        }
        public uint SequenceId => F.U32(this, 32);
    }

    public partial class LicenseId
    {
        public LicenseFormat Format => (LicenseFormat)F.U32(this, 0);
        public unsafe KeySerialNumber KeyId => new KeySerialNumber(m_holder, F.At(this, 4));
        public unsafe TicketId TicketId => new TicketId(m_holder, F.At(this, 16));
    }

    public partial class ComponentFunctionality
    {
        public uint Level => F.U32(this, 4);
    }

    public partial class SubscriptionInfo
    {
        public SubscriptionExpirationDateType EndDateType => (SubscriptionExpirationDateType)F.U32(this, 8);
        public uint GraceTerm => F.U32(this, 12);
        public string ProviderUrl => F.Text(this, 16);
        public SubscriptionState State => (SubscriptionState)F.U32(this, 48);
        public SubscriptionStateReason StateReason => (SubscriptionStateReason)F.U32(this, 52);
    }

    public partial class DaysTillSpecialModeExpiration
    {
        public LicenseSpecialMode LicenseSpecialMode => (LicenseSpecialMode)F.U32(this, 0);
        public uint DaysTillSpecialModeExpirationProperty => F.U32(this, 4);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    public partial class LicenseImage
    {
        public LicenseFormat Format => (LicenseFormat)F.U32(this, 0);
        public string ActivationCode => F.Text(this, 8);
        public bool IsBlocked => F.Flag(this, 40);
        public unsafe System.Collections.Generic.IList<byte> Image => new ByteCollection(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, F.At(this, 48)));
    }
}
