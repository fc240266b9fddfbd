/*
 * Wraps a native subscription_info_t and defines its equality. Two instances match when
 * EndDateType, EndDate, GraceTerm, State, ProviderUrl and StateReason are all equal under ==.
 * GC.KeepAlive follows the comparison so neither wrapper is collected while its native fields are
 * being read.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 3068877677)]
    public partial class SubscriptionInfoT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the id from the NativeStructInfo attribute to the base; both must stay the same
        /// number.
        /// </summary>
        internal SubscriptionInfoT(IStructHolder holder)
            : base(holder, 3068877677)
        {
        }

        unsafe internal SubscriptionInfoT(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3068877677)
        {
        }

        protected unsafe SubscriptionInfoT(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected unsafe SubscriptionInfoT(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Casts the untyped address from GetNativeValue to the native layout for callers inside
        /// this assembly.
        /// </summary>
        unsafe internal kes_platform.licensing.subscription_info_t* AsNativePointer()
        {
            return (kes_platform.licensing.subscription_info_t*)(GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            SubscriptionInfoT other = obj as SubscriptionInfoT;
            if (other == null) {
                return false;
            }
            bool retval;
            // The six properties are compared in this order, and && stops at the first mismatch,
            // so a differing EndDateType means nothing else is read.
            if (EndDateType == other.EndDateType && EndDate == other.EndDate && GraceTerm == other.GraceTerm && State == other.State && ProviderUrl == other.ProviderUrl && StateReason == other.StateReason) {
                retval = true;
            } else {
                retval = false;
            }
            // Keeps both wrappers reachable until their native fields have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retval;
        }
    }
}
