/*
 * Wraps a native policy entry whose value is a FileAv.DetectBehavior stored as a 32-bit integer at
 * the start of the block. The value can be read and written directly through the pointer. Equality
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
    [NativeStructInfo(Id = 2160105911)]
    public partial class PolicyDetectBehavior : EkaStruct, IUnknownStruct
    {
        internal PolicyDetectBehavior(IStructHolder holder) : base(holder, 2160105911) {}

        unsafe internal PolicyDetectBehavior(IStructHolder owner, void* pointer) : base(owner, pointer, 2160105911) {}
        unsafe protected PolicyDetectBehavior(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected PolicyDetectBehavior(IStructHolder holder, uint id) : base(holder, id) {}
        /// <summary>
        /// Returns the block typed as SmallBlock24. The caller must keep this object alive while
        /// using that pointer.
        /// </summary>
        unsafe internal ksc_settings_compatibility.SmallBlock24* NativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock24*)GetNativeValue();
        }

        
        unsafe public FileAv.DetectBehavior Value
        {
            get
            {
                // Reads the first four bytes as an int and casts them to the enum. Casting does
                // not check the range, so an integer with no named member still comes back as a
                // DetectBehavior value.
                var result = (FileAv.DetectBehavior)(*(int*)GetNativeValue());
                GC.KeepAlive(this);
                return result;
            }
            // Writes the enum's underlying int straight into native memory, so every wrapper over
            // the same address sees the change.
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
            var that = obj as PolicyDetectBehavior;
            if ((object)that == null) return false;

            // Enum == compares the underlying integers.
            bool retVal = Value == that.Value && Mandatory == that.Mandatory && Locked == that.Locked;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
