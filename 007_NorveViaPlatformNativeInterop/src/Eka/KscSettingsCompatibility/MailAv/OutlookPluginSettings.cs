/*
 * Wraps a native mail-client plugin settings struct. It exposes an Enabled policy value and
 * compares it together with three scan triggers: on receive, on read and on send. Each nested
 * value is a new wrapper on every access, so equality is decided field by field through Equals.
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
    [NativeStructInfo(Id = 2166073032)]
    public partial class OutlookPluginSettings : EkaStruct, IUnknownStruct
    {
        internal OutlookPluginSettings(IStructHolder holder) : base(holder, 2166073032) {}

        /// <summary>
        /// Wraps an existing native block at pointer that is owned through owner, rather than
        /// storage created by the holder.
        /// </summary>
        unsafe internal OutlookPluginSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 2166073032) {}
        unsafe protected OutlookPluginSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected OutlookPluginSettings(IStructHolder holder, uint id) : base(holder, id) {}
        unsafe internal ksc_settings_compatibility.MailAv.OutlookPluginSettings* NativePointer()
        {
            return (ksc_settings_compatibility.MailAv.OutlookPluginSettings*)GetNativeValue();
        }

        
        unsafe public PolicyValuea0fc73cf Enabled
        {
            get
            {
                var pointer = (ksc_settings_compatibility.MailAv.OutlookPluginSettings*)GetNativeValue();
                // Builds the Enabled wrapper from this struct's base address, sharing m_holder.
                var result=new PolicyValuea0fc73cf(m_holder, pointer);
                GC.KeepAlive(this);
                return result;
            }
                    }
    

        /// <summary>
        /// When called through interop, the bool result is marshalled as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var that = obj as OutlookPluginSettings;
            if ((object)that == null) return false;

            // Four fields are compared in order, and evaluation stops at the first one that
            // differs.
            var retVal = Enabled.Equals(that.Enabled) && ScanOnReceive.Equals(that.ScanOnReceive) && ScanOnRead.Equals(that.ScanOnRead) && ScanOnSend.Equals(that.ScanOnSend);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
