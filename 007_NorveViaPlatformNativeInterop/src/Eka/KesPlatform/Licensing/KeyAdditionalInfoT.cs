/*
 * Wraps a native key_additional_info_t and defines equality for it. Scheme must match, and the
 * Strings, Integers and Dates collections must hold equal items in the same order. Reads go
 * through GetNativeValue, followed by GC.KeepAlive.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 3584274719)]
    public partial class KeyAdditionalInfoT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the id from the NativeStructInfo attribute to the base; both must stay the same
        /// number.
        /// </summary>
        internal KeyAdditionalInfoT(IStructHolder holder)
            : base(holder, 3584274719)
        {
        }

        unsafe internal KeyAdditionalInfoT(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3584274719)
        {
        }

        protected unsafe KeyAdditionalInfoT(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected unsafe KeyAdditionalInfoT(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Casts the untyped address from GetNativeValue to the native layout for callers inside
        /// this assembly.
        /// </summary>
        unsafe internal kes_platform.licensing.key_additional_info_t* AsNativePointer()
        {
            return (kes_platform.licensing.key_additional_info_t*)(GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            KeyAdditionalInfoT other = obj as KeyAdditionalInfoT;
            if (other == null) {
                return false;
            }
            bool retval;
            // SequenceEqual is order-sensitive: [1,2] against [2,1] is unequal, and sequences of
            // different lengths are unequal.
            if (Scheme == other.Scheme && Strings.SequenceEqual(other.Strings) && Integers.SequenceEqual(other.Integers) && Dates.SequenceEqual(other.Dates)) {
                retval = true;
            } else {
                retval = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retval;
        }
    }
}
