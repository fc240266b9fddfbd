/*
 * Wraps a native key_serial_number_t. CustomerId is a read-write view of the first 32-bit field,
 * and two serial numbers are equal when CustomerId, ApplicationId and SerialNumber all match. Each
 * accessor takes the raw address from GetNativeValue and calls GC.KeepAlive afterwards, so the
 * wrapper lives until the pointer is no longer used.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 827455176)]
    public partial class KeySerialNumberT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the id from the NativeStructInfo attribute to the base; both must stay the same
        /// number.
        /// </summary>
        internal KeySerialNumberT(IStructHolder holder)
            : base(holder, 827455176)
        {
        }

        unsafe internal KeySerialNumberT(IStructHolder owner, void* pointer)
            : base(owner, pointer, 827455176)
        {
        }

        protected unsafe KeySerialNumberT(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected unsafe KeySerialNumberT(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        unsafe internal kes_platform.licensing.key_serial_number_t* AsNativePointer()
        {
            return (kes_platform.licensing.key_serial_number_t*)(GetNativeValue());
        }

        public unsafe UInt32 CustomerId {
            get {
                // Stored signed, returned unsigned: the bits 0x80000000 read as int -2147483648
                // and are returned as 2147483648.
                int l = *(int*)(GetNativeValue());
                GC.KeepAlive(this);
                return (UInt32)(l);
            }
            // Writes the value's bits at offset zero with no range check, since every UInt32 fits
            // the int's 32 bits.
            set {
                *(int*)(GetNativeValue()) = (int)(value);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            KeySerialNumberT other = obj as KeySerialNumberT;
            if (other == null) {
                return false;
            }
            bool retval;
            // The fields are compared in this order, and the first unequal one ends the check.
            if (CustomerId == other.CustomerId && ApplicationId == other.ApplicationId && SerialNumber == other.SerialNumber) {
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
