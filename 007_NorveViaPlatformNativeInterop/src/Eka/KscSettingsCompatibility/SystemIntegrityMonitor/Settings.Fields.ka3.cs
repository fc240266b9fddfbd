// The fields that the system integrity monitor Settings' Equals compares after Enabled.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class Settings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MonitoringModePolicy MonitoringMode
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MonitoringModePolicy(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf OnAccessMonitoringEnabled
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 11);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.IntegrityMonitorScope OnAccessScope
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.IntegrityMonitorScope(m_holder, (byte*)GetNativeValue() + 14);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf UseOnDemandScope
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 78);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.IntegrityMonitorScope OnDemandScope
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.IntegrityMonitorScope(m_holder, (byte*)GetNativeValue() + 81);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The device monitoring that IntegrityMonitorScope's Equals compares after the file and registry monitoring.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 64, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class IntegrityMonitorScope
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.DeviceMonitoringSettings DeviceMonitoringSettings
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.DeviceMonitoringSettings(m_holder, (byte*)GetNativeValue() + 64);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The severity that DeviceMonitoringSettings' Equals compares after Enabled.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class DeviceMonitoringSettings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea6776c2 Severity
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea6776c2(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The rules that FileAndRegistryMonitoringSettings' Equals compares after Enabled.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class FileAndRegistryMonitoringSettings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue2d827ad Rules
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue2d827ad(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
