/*
 * Wraps a native sleep-mode application-set struct that pairs an Enabled policy value with a list
 * of applications. Enabled is rebuilt from the struct's base pointer on each access. Equality
 * requires both Enabled and Apps to match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv
{
    [NativeStructInfo(Id = 246738196)]
    public partial class SleepModeApps : EkaStruct, IUnknownStruct
    {
        internal SleepModeApps(IStructHolder holder) : base(holder, 246738196) {}

        unsafe internal SleepModeApps(IStructHolder owner, void* pointer) : base(owner, pointer, 246738196) {}
        unsafe protected SleepModeApps(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected SleepModeApps(IStructHolder holder, uint id) : base(holder, id) {}
        unsafe internal ksc_settings_compatibility.FileAv.SleepModeApps* NativePointer()
        {
            return (ksc_settings_compatibility.FileAv.SleepModeApps*)GetNativeValue();
        }

        
        /// <summary>
        /// Each read allocates a new PolicyValuea0fc73cf that shares m_holder with this object.
        /// </summary>
        unsafe public PolicyValuea0fc73cf Enabled
        {
            get
            {
                var pointer = (ksc_settings_compatibility.FileAv.SleepModeApps*)GetNativeValue();
                var result=new PolicyValuea0fc73cf(m_holder, pointer);
                // The wrapper must stay reachable until the new wrapper has taken the raw pointer.
                GC.KeepAlive(this);
                return result;
            }
                    }
    

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var that = obj as SleepModeApps;
            if ((object)that == null) return false;

            // Enabled is compared first; when it differs, Apps is never read.
            var retVal = Enabled.Equals(that.Enabled) && Apps.Equals(that.Apps);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
