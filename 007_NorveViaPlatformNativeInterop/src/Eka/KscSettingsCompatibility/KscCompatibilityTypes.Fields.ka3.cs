// The fields that AllowedOperations' Equals compares after Enabled.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 1, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class AllowedOperations
    {
        public unsafe uint ScheduleId
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 1);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 1) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool AllowConnect
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 5);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 5) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool AllowRead
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 6);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 6) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool AllowWrite
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 7);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 7) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool AllowDisconnect
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 8) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool AllowDelete
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 9);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 9) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool AllowAdbAccess
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 10);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 10) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that Attribute's Equals compares after Principals.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 24, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class Attribute
    {
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.AllowedOperations> AllowedOperations
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 24);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.AllowedOperations>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe uint RulePriority
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 48);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 48) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The verdict that BusAccessRule's Equals compares after BusType.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 4, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class BusAccessRule
    {
        public unsafe Verdict Verdict
        {
            get
            {
                Verdict value = (Verdict)(*(uint*)((byte*)GetNativeValue() + 4));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 4) = (uint)value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that DeviceAccessRule's Equals compares after DeviceType.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 4, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class DeviceAccessRule
    {
        public unsafe Verdict Verdict
        {
            get
            {
                Verdict value = (Verdict)(*(uint*)((byte*)GetNativeValue() + 4));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 4) = (uint)value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute> Attributes
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe bool Audit
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 32);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 32) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool AllowITunesAccess
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 33);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 33) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that the exploit prevention Settings' Equals compares after Enabled.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExploitPrevention
{
    public partial class Settings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ActionPolicyValue Action
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ActionPolicyValue(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EnableSystemProcessesMemoryProtection
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 11);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that TrustedWirelessNetwork's Equals compares after Ssid.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class TrustedWirelessNetwork
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public TrustedWirelessNetwork()
            : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(2580476604u))
        {
        }
        public unsafe WirelessEncryptionType EncryptionType
        {
            get
            {
                var value = (WirelessEncryptionType)(*(uint*)((byte*)GetNativeValue() + 32));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 32) = (uint)value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe WirelessAuthenticationMode AuthenticationMode
        {
            get
            {
                var value = (WirelessAuthenticationMode)(*(uint*)((byte*)GetNativeValue() + 36));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 36) = (uint)value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Comment
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40), value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
