/*
 * Wraps a small native policy cell whose leading 32-bit integer holds a KSVLA discovery method.
 * Value reads and writes that integer directly through the native pointer and casts between int
 * and the enum. Equality covers Value, Mandatory and Locked, so two cells with the same method but
 * different flags are unequal.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using ksc_settings_compatibility_SmallBlock29=ksc_settings_compatibility.SmallBlock29;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0x58ED8390u)]
    public partial class PolicyValue58ed8390 : EkaStruct, IUnknownStruct
    {
        internal PolicyValue58ed8390(IStructHolder holder)
            :base(holder, 0x58ED8390u)
        {
        }

        /// <summary>
        /// Binds to a cell inside an existing record, such as the address passed in by the KSVLA
        /// Settings wrapper.
        /// </summary>
        internal unsafe PolicyValue58ed8390(IStructHolder owner, void *pointer)
            :base(owner, pointer, 0x58ED8390u)
        {
            ;
        }

        protected unsafe PolicyValue58ed8390(IStructHolder owner, void *pointer, uint id)
            :base(owner, pointer, id)
        {
            ;
        }

        protected PolicyValue58ed8390(IStructHolder holder, uint id): base(holder, id)
        {
        }


        /// <summary>
        /// The cast does not check the id; it only reinterprets the pointer from GetNativeValue.
        /// </summary>
        internal unsafe ksc_settings_compatibility_SmallBlock29* ToNativePointer()
        {
            return (ksc_settings_compatibility_SmallBlock29*)GetNativeValue();
        }
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.DiscoveryMethod Value {
            get {
                // Reads the first four bytes of the native value as an int, and the cast has no
                // range check, so a stored 7 that matches no DiscoveryMethod member comes back as
                // (DiscoveryMethod)7.
                int val = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.DiscoveryMethod)val;
            }
            // Writes straight into native memory, so another wrapper over the same address sees
            // the new value on its next read.
            set {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            var value_ = obj as PolicyValue58ed8390;
            if(value_ == null)
            {
                return false;
            }
            // Enum == compares the underlying ints, so this matches the raw stored numbers.
            var retVal_ = (Value == value_.Value &&
               Mandatory == value_.Mandatory &&
               Locked == value_.Locked);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal_;
        }
    }
}
