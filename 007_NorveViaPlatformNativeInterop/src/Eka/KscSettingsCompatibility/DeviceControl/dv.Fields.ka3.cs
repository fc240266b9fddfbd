// The comment that AntiBridgingExclusion's Equals compares after DeviceId.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class AntiBridgingExclusion
    {
        public unsafe string Comment
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The connection type that AntiBridgingRule's Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class AntiBridgingRule
    {
        public unsafe NetworkConnectionType ConnectionType
        {
            get
            {
                var value = (NetworkConnectionType)(*(uint*)((byte*)GetNativeValue() + 8));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 8) = (uint)value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The file kinds that FileFormatFilter's Equals compares after Text: bool policy values like it.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class FileFormatFilter
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Video
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Audio
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 6);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Images
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 9);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Executable
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 12);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Office
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 15);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Archives
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 18);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Databases
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 21);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The remove flag that FileOperations' Equals compares after Write.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class FileOperations
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Remove
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that FileOperationsMonitoringSettings' Equals compares after Enable.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class FileOperationsMonitoringSettings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.FileOperations FileOperations
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.FileOperations(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf UseFileFormatFilter
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 67);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.FileFormatFilter FileFormatFilter
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.FileFormatFilter(m_holder, (byte*)GetNativeValue() + 70);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a MinimumFileSize
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (byte*)GetNativeValue() + 134);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue203cccf9 Principals
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue203cccf9(m_holder, (byte*)GetNativeValue() + 142);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that Schedule's Equals compares after Enabled.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class Schedule
    {
        public unsafe uint Id
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 8) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Name
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 12)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 12), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<byte> Data
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 44);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<byte>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The other trusted network lists that WirelessSettings' Equals compares after TrustedNetworks.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class WirelessSettings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrustedWirelessNetworkPolicyValue TrustedNetworksExtended
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrustedWirelessNetworkPolicyValue(m_holder, (byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrustedWirelessNetworkPolicyValue TrustedNetworksV3
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrustedWirelessNetworkPolicyValue(m_holder, (byte*)GetNativeValue() + 16);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
