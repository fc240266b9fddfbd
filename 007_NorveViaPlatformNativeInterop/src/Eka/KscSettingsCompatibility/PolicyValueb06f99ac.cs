/*
 * Wraps a small native policy cell whose leading 32-bit integer holds a KSVLA selection path.
 * Value reads and writes that integer in place through the native pointer and casts it to or from
 * SelectionPath. Equals requires the same Value and the same Mandatory and Locked flags.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using ksc_settings_compatibility_SmallBlock31=ksc_settings_compatibility.SmallBlock31;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0xB06F99AC)]
    public partial class PolicyValueb06f99ac : EkaStruct, IUnknownStruct
    {
        internal PolicyValueb06f99ac(IStructHolder holder)
            :base(holder, 0xB06F99AC)
        {
        }

        /// <summary>
        /// Binds to a cell at an existing native address under this type's id.
        /// </summary>
        internal unsafe PolicyValueb06f99ac(IStructHolder owner, void *pointer)
            :base(owner, pointer, 0xB06F99AC)
        {
            ;
        }

        protected unsafe PolicyValueb06f99ac(IStructHolder owner, void *pointer, uint id)
            :base(owner, pointer, id)
        {
            ;
        }

        protected PolicyValueb06f99ac(IStructHolder holder, uint id): base(holder, id)
        {
        }


        /// <summary>
        /// Reinterprets the pointer from GetNativeValue as the native block type, without checking
        /// the id.
        /// </summary>
        internal unsafe ksc_settings_compatibility_SmallBlock31* ToNativePointer()
        {
            return (ksc_settings_compatibility_SmallBlock31*)GetNativeValue();
        }
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.SelectionPath Value {
            get {
                // The first four bytes are read as an int and cast with no range check, so a
                // number outside the enum's named members is returned unchanged.
                int val = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.SelectionPath)val;
            }
            // Writes into native memory at once; there is no managed copy to flush.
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
            var value_ = obj as PolicyValueb06f99ac;
            if(value_ == null)
            {
                return false;
            }
            // The enum values compare as their underlying ints, so the same stored number means
            // the same path.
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
