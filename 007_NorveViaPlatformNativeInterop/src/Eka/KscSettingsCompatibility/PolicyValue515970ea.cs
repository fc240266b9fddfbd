/*
 * Wraps a native policy entry whose value is a MailAv.ScanAction stored as a 32-bit integer at the
 * start of the block. Reads and writes go straight to native memory. Equality requires the same
 * Value, Mandatory and Locked.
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

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 1364816106)]
    public partial class PolicyValue515970ea : EkaStruct, IUnknownStruct
    {
        internal PolicyValue515970ea(IStructHolder holder) : base(holder, 1364816106) {}

        unsafe internal PolicyValue515970ea(IStructHolder owner, void* pointer) : base(owner, pointer, 1364816106) {}
        unsafe protected PolicyValue515970ea(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected PolicyValue515970ea(IStructHolder holder, uint id) : base(holder, id) {}
        /// <summary>
        /// Returns the block typed as SmallBlock36. Without GC.KeepAlive here, the caller must hold
        /// this object while using the pointer.
        /// </summary>
        unsafe internal ksc_settings_compatibility.SmallBlock36* NativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock36*)GetNativeValue();
        }

        
        unsafe public MailAv.ScanAction Value
        {
            get
            {
                // The int at offset zero is cast to ScanAction without a range check, so unknown
                // numbers pass through unchanged.
                var result = (MailAv.ScanAction)(*(int*)GetNativeValue());
                GC.KeepAlive(this);
                return result;
            }
            // Stores the enum's integer value directly into the native block. Nothing is cached on
            // the managed side.
            set
            {
                *(int*)GetNativeValue()=(int)value;
                GC.KeepAlive(this);
            }
        }
        
    

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var that = obj as PolicyValue515970ea;
            if ((object)that == null) return false;

            // Compares Value first, then the Mandatory and Locked flags, stopping at the first
            // difference.
            bool retVal = Value == that.Value && Mandatory == that.Mandatory && Locked == that.Locked;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
