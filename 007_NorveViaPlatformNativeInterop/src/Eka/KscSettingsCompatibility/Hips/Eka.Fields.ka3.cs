// The fields that Application's Equals compares after the ApplicationBase fields.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 128, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class Application
    {
        public unsafe string Hash
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Info
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string NativePath
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 192)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 192), value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The rule lists that ApplicationBase's Equals compares after Name.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class ApplicationBase
    {
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.ResourceRule> Resources
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.ResourceRule>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.PrivilegeRule> Privileges
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 56);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.PrivilegeRule>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.NetworkPacketRule> NetworkPacketRules
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 80);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.NetworkPacketRule>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.NetworkAccessRule> NetworkAccessRules
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 104);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.NetworkAccessRule>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that ApplicationGroup's Equals compares after the ApplicationBase fields.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 128, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class ApplicationGroup
    {
        public unsafe uint Parent
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 128);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 128) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.Application> Applications
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 132);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.Application>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The two address parts that MacAddress' Equals compares after Type.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 4, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class MacAddress
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.MacAddressData AddressData0
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.MacAddressData(m_holder, (byte*)GetNativeValue() + 4);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.MacAddressData AddressData1
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.MacAddressData(m_holder, (byte*)GetNativeValue() + 68);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The bytes after Byte0 that MacAddressData's Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 1, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class MacAddressData
    {
        public unsafe byte Byte1
        {
            get
            {
                byte value = *(byte*)((byte*)GetNativeValue() + 1);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(byte*)((byte*)GetNativeValue() + 1) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe byte Byte2
        {
            get
            {
                byte value = *(byte*)((byte*)GetNativeValue() + 2);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(byte*)((byte*)GetNativeValue() + 2) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe byte Byte3
        {
            get
            {
                byte value = *(byte*)((byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(byte*)((byte*)GetNativeValue() + 3) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe byte Byte4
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
        public unsafe byte Byte5
        {
            get
            {
                byte value = *(byte*)((byte*)GetNativeValue() + 5);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(byte*)((byte*)GetNativeValue() + 5) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that NetworkAdapterBinding's Equals compares after AdapterName.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class NetworkAdapterBinding
    {
        public unsafe uint InterfaceType
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 32);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 32) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Details.EkaStruct> IpAddresses
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 36);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Details.EkaStruct>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.MacAddress> MacAddresses
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 60);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.MacAddress>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that PrivilegeRule's Equals compares after its id.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 4, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class PrivilegeRule
    {
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.Permission> Permissions
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 4);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.Permission>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe bool UserChanged
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 28);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 28) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that ResourceRule's Equals compares after its id.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 4, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class ResourceRule
    {
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.Permission> Permissions
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 4);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.Permission>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe bool UserChanged
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 28);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 28) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The value that EnabledIntegerValue's Equals compares after Enabled.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class EnabledIntegerValue
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a Value
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The HIPS fields that HipsSettings' Equals compares after Enabled, typed as its Equals declares them.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class HipsSettings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue84d0076e Resources
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue84d0076e(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue81596498 Privileges
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue81596498(m_holder, (byte*)GetNativeValue() + 11);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValued2f54dde AppGroups
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValued2f54dde(m_holder, (byte*)GetNativeValue() + 19);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue84d0076e Exclusions
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue84d0076e(m_holder, (byte*)GetNativeValue() + 27);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf UpdateRulesFromKSN
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 35);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf TrustSignedApps
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 38);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a MoveAppGroupId
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (byte*)GetNativeValue() + 41);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.EnabledIntegerValue DeleteRulesForAppsNotStartedInMinutes
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips.EnabledIntegerValue(m_holder, (byte*)GetNativeValue() + 49);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a DefaultAppGroupId
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (byte*)GetNativeValue() + 113);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf NotifyOnly
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 121);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The name and type that Privilege's Equals compares after Parent.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class Privilege
    {
        public unsafe string Name
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint Type
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 40);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 40) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
