/*
 * Wraps a native severity-notification struct whose entries are policy values, and defines
 * equality over its four severity levels. Critical turns the address returned by GetNativeValue
 * into a PolicyValue1b6c0bd4 that shares this object's holder. Equals calls that accessor and its
 * three siblings on both objects, so each comparison reads native memory afresh.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{

    [Details.NativeStructInfo(Id = 0x000000007AC8CE81u)]
    public partial class SeverityNotifications : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal SeverityNotifications(Details.IStructHolder holder) : base(holder, 0x000000007AC8CE81u) { }
        internal unsafe SeverityNotifications(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0x000000007AC8CE81u) { }
        protected unsafe SeverityNotifications(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected SeverityNotifications(Details.IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe ksc_settings_compatibility.ApplicationSettings.SeverityNotifications* GetNativePointer() { return (ksc_settings_compatibility.ApplicationSettings.SeverityNotifications*)GetNativeValue(); }

        /// <summary>
        /// No offset is added, so Critical views memory that starts at this struct's own address.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue1b6c0bd4 Critical { get { var p_v = (ksc_settings_compatibility.ApplicationSettings.SeverityNotifications*)GetNativeValue(); var res = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue1b6c0bd4(m_holder, (void*)p_v); GC.KeepAlive(this); return res; } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An object of another type, or null, returns false and does not throw.
            var iunknown = obj as SeverityNotifications;
            if (iunknown == null)
            {
                return false;
            }
            // Comparing Critical runs PolicyValue1b6c0bd4.Equals, which checks its event list
            // element by element along with its flags. The && operator skips the remaining levels
            // after a mismatch.
            var result =     Critical.Equals(iunknown.Critical)
                  &&     FunctionalFailure.Equals(iunknown.FunctionalFailure)
                  &&     Important.Equals(iunknown.Important)
                  &&     Informational.Equals(iunknown.Informational);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
