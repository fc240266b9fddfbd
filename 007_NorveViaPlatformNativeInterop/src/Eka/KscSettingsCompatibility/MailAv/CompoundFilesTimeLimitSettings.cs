/*
 * Wraps a native mail-scanning struct that limits compound files by time. It pairs an Enabled
 * policy value with a MaxTime setting. Enabled is rebuilt from the base pointer on every read, and
 * Equals requires both fields to match.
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

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    [NativeStructInfo(Id = 100072366)]
    public partial class CompoundFilesTimeLimitSettings : EkaStruct, IUnknownStruct
    {
        internal CompoundFilesTimeLimitSettings(IStructHolder holder) : base(holder, 100072366) {}

        unsafe internal CompoundFilesTimeLimitSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 100072366) {}
        unsafe protected CompoundFilesTimeLimitSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        /// <summary>
        /// Protected constructors let a derived wrapper pass its own struct id while reusing this
        /// layout.
        /// </summary>
        protected CompoundFilesTimeLimitSettings(IStructHolder holder, uint id) : base(holder, id) {}
        unsafe internal ksc_settings_compatibility.MailAv.CompoundFilesTimeLimitSettings* NativePointer()
        {
            return (ksc_settings_compatibility.MailAv.CompoundFilesTimeLimitSettings*)GetNativeValue();
        }

        
        unsafe public PolicyValuea0fc73cf Enabled
        {
            get
            {
                var pointer = (ksc_settings_compatibility.MailAv.CompoundFilesTimeLimitSettings*)GetNativeValue();
                // Every read returns a new PolicyValuea0fc73cf built from the raw base pointer and
                // m_holder.
                var result=new PolicyValuea0fc73cf(m_holder, pointer);
                // Prevents collection of this wrapper while the raw pointer from GetNativeValue is
                // still being used.
                GC.KeepAlive(this);
                return result;
            }
                    }
    

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var that = obj as CompoundFilesTimeLimitSettings;
            if ((object)that == null) return false;

            // Returns false as soon as Enabled differs; MaxTime is only read when Enabled matches.
            var retVal = Enabled.Equals(that.Enabled) && MaxTime.Equals(that.MaxTime);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
