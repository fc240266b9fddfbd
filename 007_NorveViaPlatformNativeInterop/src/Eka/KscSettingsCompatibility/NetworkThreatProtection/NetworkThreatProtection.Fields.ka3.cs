// The fields that the network threat protection Settings' Equals compares after Enabled.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection
{
    public partial class Settings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EnableBan
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a BanTimeout
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (byte*)GetNativeValue() + 6);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ProtectionModePolicyValue MacSpoofingProtectionMode
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ProtectionModePolicyValue(m_holder, (byte*)GetNativeValue() + 14);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuee24d6dc7 ExcludeIPs
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuee24d6dc7(m_holder, (byte*)GetNativeValue() + 22);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue920badd4 AttackFilters
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue920badd4(m_holder, (byte*)GetNativeValue() + 30);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf NotifyOnly
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 38);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EnableExcludesWithPorts
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 41);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue7b27e3cf ExcludesWithPorts
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue7b27e3cf(m_holder, (byte*)GetNativeValue() + 44);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The action that AttackFilter's Equals compares after AttackId.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 4, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection
{
    public partial class AttackFilter
    {
        public unsafe uint Action
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 4);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 4) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that ExcludesWithPorts' Equals compares after EnableIpProto.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 4, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection
{
    public partial class ExcludesWithPorts
    {
        public unsafe byte IpProto
        {
            get
            {
                byte value = *(byte*)((byte*)GetNativeValue() + 4);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(byte*)((byte*)GetNativeValue() + 4) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.IpAddressWithMask RemoteAddress
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.IpAddressWithMask(m_holder, (byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
            // Copies the contents of value into this record's remote address.
            set
            {
                global::Module1.AssignPragueStruct(1143071574U, (byte*)GetNativeValue() + 8, value.NativeValue);
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection.PortRange> LocalPorts
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 72);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection.PortRange>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe bool EnableExclude
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 96);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 96) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The end port that PortRange's Equals compares after Start.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 2, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection
{
    public partial class PortRange
    {
        public unsafe ushort End
        {
            get
            {
                ushort value = *(ushort*)((byte*)GetNativeValue() + 2);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(ushort*)((byte*)GetNativeValue() + 2) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
