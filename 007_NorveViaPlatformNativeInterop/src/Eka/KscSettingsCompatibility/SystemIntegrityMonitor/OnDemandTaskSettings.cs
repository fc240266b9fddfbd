/*
 * Wraps the native settings of the on-demand integrity check. Its only property is a
 * VerificationModePolicy over the same holder and pointer, so the policy reads its mode from the
 * start of this block. Two settings are equal exactly when their verification-mode policies are
 * equal, which compares the mode, Mandatory and Locked.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    /// <summary>
    /// The attribute id 0xC5186368 is the same value passed by the holder-only constructors.
    /// </summary>
    [NativeStructInfo(Id = 0xC5186368)]
    public class OnDemandTaskSettings : EkaStruct, IUnknownStruct
    {
         internal OnDemandTaskSettings(IStructHolder holder): base(holder, 0xC5186368)
        {
        }

        internal unsafe OnDemandTaskSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0xC5186368)
        {
        }

        protected unsafe OnDemandTaskSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected OnDemandTaskSettings(IStructHolder holder, uint id): base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.SystemIntegrityMonitor.OnDemandTaskSettings* GetNativePointer()
        {
            // This returns the block that VerificationMode also wraps, so both views address the
            // same memory.
            return (ksc_settings_compatibility.SystemIntegrityMonitor.OnDemandTaskSettings*)GetNativeValue();
        }

        public unsafe VerificationModePolicy VerificationMode
        {
            get {
                ksc_settings_compatibility.SystemIntegrityMonitor.OnDemandTaskSettings* native = (ksc_settings_compatibility.SystemIntegrityMonitor.OnDemandTaskSettings*)GetNativeValue();
                // The pointer is passed on unchanged. Each access builds a new
                // VerificationModePolicy over it.
                VerificationModePolicy result = new VerificationModePolicy(m_holder, (void*)native);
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
            OnDemandTaskSettings other = obj as OnDemandTaskSettings;
            if (other == null)
            {
                return false;
            }
            // The getter always constructs a wrapper and never returns null, so the Equals call
            // below cannot fail on a null receiver.
            VerificationModePolicy mode = VerificationMode;
            bool result;
            VerificationModePolicy otherMode = other.VerificationMode;
            result = mode.Equals(otherMode);
            // Both settings wrappers stay reachable until the policy comparison is complete.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
