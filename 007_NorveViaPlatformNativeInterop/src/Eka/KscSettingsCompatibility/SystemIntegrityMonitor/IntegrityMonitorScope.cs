/*
 * Wraps the native scope of the integrity monitor, which groups file-and-registry and device
 * monitoring settings. The getter returns a FileAndRegistryMonitoringSettings over this scope's
 * own holder and pointer, so it views live native data. The setter copies another instance's
 * native data into this scope through Module1.AssignFileAndRegistryMonitoringSettings. Two scopes
 * are equal when both nested settings compare equal.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    [NativeStructInfo(Id = 0x401AAF23)]
    public partial class IntegrityMonitorScope : EkaStruct, IUnknownStruct
    {
         internal IntegrityMonitorScope(IStructHolder holder): base(holder, 0x401AAF23)
        {
        }

        /// <summary>
        /// This constructor wraps memory the holder owns. The id 0x401AAF23 matches the attribute.
        /// </summary>
        internal unsafe IntegrityMonitorScope(IStructHolder owner, void* pointer) : base(owner, pointer, 0x401AAF23)
        {
        }

        protected unsafe IntegrityMonitorScope(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected IntegrityMonitorScope(IStructHolder holder, uint id): base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.SystemIntegrityMonitor.IntegrityMonitorScope* GetNativePointer()
        {
            return (ksc_settings_compatibility.SystemIntegrityMonitor.IntegrityMonitorScope*)GetNativeValue();
        }

        public unsafe FileAndRegistryMonitoringSettings FileAndRegistryMonitoringSettings
        {
            get {
                ksc_settings_compatibility.SystemIntegrityMonitor.IntegrityMonitorScope* native = (ksc_settings_compatibility.SystemIntegrityMonitor.IntegrityMonitorScope*)GetNativeValue();
                // The nested settings share this wrapper's holder and unchanged pointer. Edits
                // made through the returned object therefore change this scope's native memory.
                FileAndRegistryMonitoringSettings result = new FileAndRegistryMonitoringSettings(m_holder, (void*)native);
                System.GC.KeepAlive(this);
                return result;
            }

            set {
                // Reading NativeValue on a null value throws NullReferenceException before any
                // native call is made.
                void* source = value.NativeValue;
                // This scope's pointer is passed as the first argument and the source's pointer as
                // the second. The getter keeps returning a view over this scope's memory, not over
                // the source.
                Module1.AssignFileAndRegistryMonitoringSettings((ksc_settings_compatibility.SystemIntegrityMonitor.FileAndRegistryMonitoringSettings*)GetNativeValue(), (ksc_settings_compatibility.SystemIntegrityMonitor.FileAndRegistryMonitoringSettings*)source);
                System.GC.KeepAlive(this);
                // This keeps the source wrapper reachable until the native assignment has finished
                // reading its memory.
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            IntegrityMonitorScope other = obj as IntegrityMonitorScope;
            if (other == null)
            {
                return false;
            }
            // DeviceMonitoringSettings is compared only when the file-and-registry settings
            // already match.
            bool result = FileAndRegistryMonitoringSettings.Equals(other.FileAndRegistryMonitoringSettings)
                && DeviceMonitoringSettings.Equals(other.DeviceMonitoringSettings);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
