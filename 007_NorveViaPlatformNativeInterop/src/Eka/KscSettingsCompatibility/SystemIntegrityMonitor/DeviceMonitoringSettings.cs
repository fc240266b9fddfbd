/*
 * Wraps the native device-monitoring settings of the integrity monitor. Enabled returns a
 * PolicyValuea0fc73cf wrapper sharing this object's holder and pointer, so it reads and writes the
 * same native block. Equality requires both Enabled and Severity to match.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    [NativeStructInfo(Id = 0x4F52B294)]
    public partial class DeviceMonitoringSettings : EkaStruct, IUnknownStruct
    {
         internal DeviceMonitoringSettings(IStructHolder holder): base(holder, 0x4F52B294)
        {
        }

        /// <summary>
        /// The pointer overload wraps memory owned by the holder. The id 0x4F52B294 matches the
        /// attribute.
        /// </summary>
        internal unsafe DeviceMonitoringSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x4F52B294)
        {
        }

        protected unsafe DeviceMonitoringSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected DeviceMonitoringSettings(IStructHolder holder, uint id): base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.SystemIntegrityMonitor.DeviceMonitoringSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.SystemIntegrityMonitor.DeviceMonitoringSettings*)GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf Enabled
        {
            get {
                ksc_settings_compatibility.SystemIntegrityMonitor.DeviceMonitoringSettings* native = (ksc_settings_compatibility.SystemIntegrityMonitor.DeviceMonitoringSettings*)GetNativeValue();
                // The parent pointer is passed through as is, so the returned policy starts at the
                // beginning of this block. Each read yields a new wrapper object.
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, (void*)native);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            DeviceMonitoringSettings other = obj as DeviceMonitoringSettings;
            if (other == null)
            {
                return false;
            }
            // Enabled is checked first. When it differs, Severity is never read.
            bool result = Enabled.Equals(other.Enabled)
                && Severity.Equals(other.Severity);
            // These calls keep both wrappers reachable until both native comparisons are done.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
