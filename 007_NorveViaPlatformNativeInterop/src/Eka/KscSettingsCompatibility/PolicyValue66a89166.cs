/*
 * Wraps a native policy entry whose value is a MailAv.ScanDirection stored as a 32-bit integer at
 * the start of the block. The getter and setter work directly on that native integer. Equality
 * requires the same Value, Mandatory and Locked.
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
    [NativeStructInfo(Id = 1722323302)]
    public partial class PolicyValue66a89166 : EkaStruct, IUnknownStruct
    {
        internal PolicyValue66a89166(IStructHolder holder) : base(holder, 1722323302) {}

        unsafe internal PolicyValue66a89166(IStructHolder owner, void* pointer) : base(owner, pointer, 1722323302) {}
        unsafe protected PolicyValue66a89166(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected PolicyValue66a89166(IStructHolder holder, uint id) : base(holder, id) {}
        /// <summary>
        /// Gives internal callers the block typed as SmallBlock37. The caller must keep this
        /// wrapper reachable while using the pointer.
        /// </summary>
        unsafe internal ksc_settings_compatibility.SmallBlock37* NativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock37*)GetNativeValue();
        }

        
        unsafe public MailAv.ScanDirection Value
        {
            get
            {
                // Reads the leading four bytes as an int and casts them to ScanDirection. An
                // undefined number is returned as is, without an exception.
                var result = (MailAv.ScanDirection)(*(int*)GetNativeValue());
                GC.KeepAlive(this);
                return result;
            }
            // Overwrites the native integer in place, so other wrappers over the same address read
            // the new direction.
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
            var that = obj as PolicyValue66a89166;
            if ((object)that == null) return false;

            // All three parts must match; a difference in Value skips reading Mandatory and
            // Locked.
            bool retVal = Value == that.Value && Mandatory == that.Mandatory && Locked == that.Locked;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
