/*
 * Wraps a small native policy cell whose leading 32-bit integer holds a KSVLA selection method.
 * Value reads and writes that integer in place and casts between int and SelectionMethod. Two
 * cells are equal only when Value, Mandatory and Locked all match.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using ksc_settings_compatibility_SmallBlock30=ksc_settings_compatibility.SmallBlock30;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0xFAAE3202)]
    public partial class PolicyValuefaae3202 : EkaStruct, IUnknownStruct
    {
        internal PolicyValuefaae3202(IStructHolder holder)
            :base(holder, 0xFAAE3202)
        {
        }

        /// <summary>
        /// Binds to a cell at an existing native address under this type's id.
        /// </summary>
        internal unsafe PolicyValuefaae3202(IStructHolder owner, void *pointer)
            :base(owner, pointer, 0xFAAE3202)
        {
            ;
        }

        protected unsafe PolicyValuefaae3202(IStructHolder owner, void *pointer, uint id)
            :base(owner, pointer, id)
        {
            ;
        }

        protected PolicyValuefaae3202(IStructHolder holder, uint id): base(holder, id)
        {
        }


        /// <summary>
        /// Reinterprets the pointer from GetNativeValue as the native block type, without checking
        /// the id.
        /// </summary>
        internal unsafe ksc_settings_compatibility_SmallBlock30* ToNativePointer()
        {
            return (ksc_settings_compatibility_SmallBlock30*)GetNativeValue();
        }
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.SelectionMethod Value {
            get {
                // Reads four bytes at the start of the native value; the cast keeps any int,
                // including one that names no SelectionMethod member.
                int val = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.SelectionMethod)val;
            }
            // The setter stores (int)value in native memory, so an undefined enum number is
            // written as it is.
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
            var value_ = obj as PolicyValuefaae3202;
            if(value_ == null)
            {
                return false;
            }
            // Short-circuits: if Value differs, the flags are not read.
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
