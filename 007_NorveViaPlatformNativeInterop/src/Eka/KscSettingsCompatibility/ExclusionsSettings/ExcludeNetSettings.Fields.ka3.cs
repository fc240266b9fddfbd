// The fields that ExcludeNetSettings' Equals compares after Enabled.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them. Hosts are IP addresses and ports 32-bit numbers, as the trusted application items read and
// write them (TrustedApplication, ExclusionListItemApp).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class ExcludeNetSettings
    {
        public unsafe bool EncryptedTrafficOnly
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 3) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.IpAddress> Hosts
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 4);
                var value = new global::NorveVia.Platform.NativeInterop.Details.IpAddressList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<uint> Ports
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 28);
                var value = new global::NorveVia.Platform.NativeInterop.Details.UIntList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
