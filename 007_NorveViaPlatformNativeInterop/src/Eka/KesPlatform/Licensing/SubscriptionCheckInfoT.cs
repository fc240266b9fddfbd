/*
 * Wraps a native subscription_check_info_t. SubscriptionExpirationDate copies the datetime_t
 * stored at the struct's start and turns it into a managed DateTime through
 * Module1.FromUnixSeconds. Equals compares that date together with DaysTillExpiration and
 * DaysTillGraceExpiration. GC.KeepAlive follows each pointer use so the wrapper outlives the
 * native read.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 1997412976)]
    public partial class SubscriptionCheckInfoT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the id from the NativeStructInfo attribute to the base; both must stay the same
        /// number.
        /// </summary>
        internal SubscriptionCheckInfoT(IStructHolder holder)
            : base(holder, 1997412976)
        {
        }

        unsafe internal SubscriptionCheckInfoT(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1997412976)
        {
        }

        protected unsafe SubscriptionCheckInfoT(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected unsafe SubscriptionCheckInfoT(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        unsafe internal kes_platform.licensing.subscription_check_info_t* AsNativePointer()
        {
            return (kes_platform.licensing.subscription_check_info_t*)(GetNativeValue());
        }

        public unsafe DateTime SubscriptionExpirationDate {
            get {
                // tmp761 holds a copy taken by value, so the conversion works on a snapshot rather
                // than on the live native field.
                datetime_t tmp761;
                kes_platform.licensing.subscription_check_info_t* l = (kes_platform.licensing.subscription_check_info_t*)(GetNativeValue());
                // The struct pointer is cast straight to datetime_t*, so the expiration date is
                // read from offset zero.
                tmp761 = *((datetime_t *)l);
                DateTime retval = Module1.FromUnixSeconds (tmp761);
                GC.KeepAlive(this);
                return (DateTime)(retval);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            SubscriptionCheckInfoT other = obj as SubscriptionCheckInfoT;
            if (other == null) {
                return false;
            }
            bool retval;
            // DateTime == compares only Ticks and ignores Kind, so a UTC value and a Local value
            // with the same ticks count as equal.
            if (SubscriptionExpirationDate == other.SubscriptionExpirationDate && DaysTillExpiration == other.DaysTillExpiration && DaysTillGraceExpiration == other.DaysTillGraceExpiration) {
                retval = true;
            } else {
                retval = false;
            }
            // Keeps both wrappers reachable until every date and count above has been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retval;
        }
    }
}
