/*
 * Wraps a native mail-scanning struct that limits compound files by size. It pairs an Enabled
 * policy value with a MaxFileSize setting. Enabled is rebuilt from the base pointer on every read,
 * and Equals requires both fields to match.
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
    [NativeStructInfo(Id = 4194768816)]
    public partial class CompoundFilesSizeLimitSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Creates a wrapper whose native storage comes from the holder. The id must equal the
        /// NativeStructInfo Id so the base can pair it with the right native layout.
        /// </summary>
        internal CompoundFilesSizeLimitSettings(IStructHolder holder) : base(holder, 4194768816) {}

        unsafe internal CompoundFilesSizeLimitSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 4194768816) {}
        unsafe protected CompoundFilesSizeLimitSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected CompoundFilesSizeLimitSettings(IStructHolder holder, uint id) : base(holder, id) {}
        unsafe internal ksc_settings_compatibility.MailAv.CompoundFilesSizeLimitSettings* NativePointer()
        {
            return (ksc_settings_compatibility.MailAv.CompoundFilesSizeLimitSettings*)GetNativeValue();
        }

        
        unsafe public PolicyValuea0fc73cf Enabled
        {
            get
            {
                var pointer = (ksc_settings_compatibility.MailAv.CompoundFilesSizeLimitSettings*)GetNativeValue();
                // A new PolicyValuea0fc73cf over this struct's base address, sharing m_holder, is
                // returned on every call.
                var result=new PolicyValuea0fc73cf(m_holder, pointer);
                GC.KeepAlive(this);
                return result;
            }
                    }
    

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var that = obj as CompoundFilesSizeLimitSettings;
            // The as cast yields null for any other type, and the object cast keeps that check a
            // plain reference test.
            if ((object)that == null) return false;

            // Returns false as soon as Enabled differs; MaxFileSize is only read when Enabled
            // matches.
            var retVal = Enabled.Equals(that.Enabled) && MaxFileSize.Equals(that.MaxFileSize);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
