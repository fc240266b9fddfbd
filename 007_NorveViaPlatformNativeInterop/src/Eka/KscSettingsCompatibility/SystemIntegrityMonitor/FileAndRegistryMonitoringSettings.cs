/*
 * Wraps the native file-and-registry monitoring settings of the integrity monitor. Enabled is
 * exposed as a PolicyValuea0fc73cf over the same holder and pointer, so changes through it land in
 * this block. Two settings are equal when Enabled and Rules both compare equal.
 * IntegrityMonitorScope hands out and assigns instances of this type.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    [NativeStructInfo(Id = 0x16375531)]
    public partial class FileAndRegistryMonitoringSettings : EkaStruct, IUnknownStruct
    {
         internal FileAndRegistryMonitoringSettings(IStructHolder holder): base(holder, 0x16375531)
        {
        }

        /// <summary>
        /// This constructor adopts native memory owned by the holder. The id 0x16375531 matches the
        /// NativeStructInfo attribute.
        /// </summary>
        internal unsafe FileAndRegistryMonitoringSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x16375531)
        {
        }

        protected unsafe FileAndRegistryMonitoringSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected FileAndRegistryMonitoringSettings(IStructHolder holder, uint id): base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.SystemIntegrityMonitor.FileAndRegistryMonitoringSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.SystemIntegrityMonitor.FileAndRegistryMonitoringSettings*)GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf Enabled
        {
            get {
                ksc_settings_compatibility.SystemIntegrityMonitor.FileAndRegistryMonitoringSettings* native = (ksc_settings_compatibility.SystemIntegrityMonitor.FileAndRegistryMonitoringSettings*)GetNativeValue();
                // A fresh wrapper is created on every access, so two reads are different objects
                // over one native block.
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
            FileAndRegistryMonitoringSettings other = obj as FileAndRegistryMonitoringSettings;
            if (other == null)
            {
                return false;
            }
            // Rules is compared with its own Equals only after Enabled matches, because &&
            // short-circuits.
            bool result = Enabled.Equals(other.Enabled)
                && Rules.Equals(other.Rules);
            // Both wrappers stay reachable until the nested comparisons have finished reading
            // native data.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
