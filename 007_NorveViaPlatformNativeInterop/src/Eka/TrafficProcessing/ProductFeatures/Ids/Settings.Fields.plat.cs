// The fields that the intrusion detection Settings' and Exclude's Equals compare (Settings.cs, Exclude.cs).
// The layout is inferred from the callers, not known: the fields lie one after another in the order Equals names
// them; a flag takes 1 byte, a number 4, a vector 24. The element types follow the compatibility layer's network
// threat protection settings, which mirror these (AttackFilter, IpAddressWithMask, PortRange; an exclusion with
// ports is an Exclude).
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids
{
    public partial class Settings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids.MonitoringMode MonitoringMode
        {
            get { global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids.MonitoringMode value = *(global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids.MonitoringMode*)((byte*)GetNativeValue() + 0); global::System.GC.KeepAlive(this); return value; }
            set { *(global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids.MonitoringMode*)((byte*)GetNativeValue() + 0) = value; global::System.GC.KeepAlive(this); }
        }
        public unsafe bool EnableKernelMode
        {
            get { bool value = *((byte*)GetNativeValue() + 4) != 0; global::System.GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 4) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
        public unsafe bool EnableUserMode
        {
            get { bool value = *((byte*)GetNativeValue() + 5) != 0; global::System.GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 5) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
        public unsafe bool EnableBan
        {
            get { bool value = *((byte*)GetNativeValue() + 6) != 0; global::System.GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 6) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
        public unsafe uint BanTimeout
        {
            get { uint value = *(uint*)((byte*)GetNativeValue() + 8); global::System.GC.KeepAlive(this); return value; }
            set { *(uint*)((byte*)GetNativeValue() + 8) = value; global::System.GC.KeepAlive(this); }
        }
        public unsafe uint NotifyPeriod
        {
            get { uint value = *(uint*)((byte*)GetNativeValue() + 12); global::System.GC.KeepAlive(this); return value; }
            set { *(uint*)((byte*)GetNativeValue() + 12) = value; global::System.GC.KeepAlive(this); }
        }
        public unsafe bool StartKernelSubsystemOnOsBoot
        {
            get { bool value = *((byte*)GetNativeValue() + 16) != 0; global::System.GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 16) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
        public unsafe bool WorkWithoutService
        {
            get { bool value = *((byte*)GetNativeValue() + 17) != 0; global::System.GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 17) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
        public unsafe bool KeepBanListOnStopOrNotDeny
        {
            get { bool value = *((byte*)GetNativeValue() + 18) != 0; global::System.GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 18) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection.AttackFilter> AttackFilters
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 24);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection.AttackFilter>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe bool ForceSilentMode
        {
            get { bool value = *((byte*)GetNativeValue() + 48) != 0; global::System.GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 48) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids.Exclude> ExcludesWithPorts
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 56);
                var value = new global::NorveVia.Platform.NativeInterop.Details.IdsExcludeList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<string> VerdictMaskExcludes
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 80);
                var value = new global::NorveVia.Platform.NativeInterop.Details.StringVectorWrapper(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe bool EnableExcludesWithPorts
        {
            get { bool value = *((byte*)GetNativeValue() + 104) != 0; global::System.GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 104) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.IpAddressWithMask> Excludes
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 112);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.IpAddressWithMask>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class Exclude
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.IpAddressWithMask RemoteAddress
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.IpAddressWithMask(m_holder, (byte*)GetNativeValue() + 4);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection.PortRange> LocalPorts
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 68);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection.PortRange>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe bool EnableExclude
        {
            get { bool value = *((byte*)GetNativeValue() + 92) != 0; global::System.GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 92) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
    }
}
