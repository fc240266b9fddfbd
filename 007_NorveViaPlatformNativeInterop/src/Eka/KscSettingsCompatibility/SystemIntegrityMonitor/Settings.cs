/*
 * Wraps the top-level native settings of the system integrity monitor. Enabled is exposed as a
 * PolicyValuea0fc73cf over this object's holder and pointer. Equality checks six members in turn:
 * Enabled, MonitoringMode, OnAccessMonitoringEnabled, OnAccessScope, UseOnDemandScope and
 * OnDemandScope.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    [NativeStructInfo(Id = 0xAD3D1C24)]
    public partial class Settings : EkaStruct, IUnknownStruct
    {
         internal Settings(IStructHolder holder): base(holder, 0xAD3D1C24)
        {
        }

        /// <summary>
        /// This constructor wraps memory owned by the holder. The id 0xAD3D1C24 matches the
        /// attribute.
        /// </summary>
        internal unsafe Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 0xAD3D1C24)
        {
        }

        protected unsafe Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id): base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.SystemIntegrityMonitor.Settings* GetNativePointer()
        {
            return (ksc_settings_compatibility.SystemIntegrityMonitor.Settings*)GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf Enabled
        {
            get {
                ksc_settings_compatibility.SystemIntegrityMonitor.Settings* native = (ksc_settings_compatibility.SystemIntegrityMonitor.Settings*)GetNativeValue();
                // The unchanged parent pointer is handed to the policy, and a new wrapper is built
                // on every read.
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
            Settings other = obj as Settings;
            if (other == null)
            {
                return false;
            }
            // The checks run left to right and stop at the first mismatch. If Enabled and
            // MonitoringMode match but OnAccessMonitoringEnabled differs, neither scope is read.
            bool result = Enabled.Equals(other.Enabled)
                && MonitoringMode.Equals(other.MonitoringMode)
                && OnAccessMonitoringEnabled.Equals(other.OnAccessMonitoringEnabled)
                && OnAccessScope.Equals(other.OnAccessScope)
                && UseOnDemandScope.Equals(other.UseOnDemandScope)
                && OnDemandScope.Equals(other.OnDemandScope);
            // These calls keep both settings wrappers reachable until every nested native
            // comparison has returned.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
