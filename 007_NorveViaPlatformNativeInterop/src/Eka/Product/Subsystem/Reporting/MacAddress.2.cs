/*
 * Wraps a native MAC address record: Address exposes the raw address as a 64-bit value stored at
 * the start of the struct, and equality needs both Address and Length to match. The constructors
 * bind the wrapper to a holder, and GetNativePointer returns the typed address.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 1162099355u)]
    public partial class MacAddress : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The address lives in a signed 64-bit slot and the casts only change how the bits are
        /// viewed; a ulong with its top bit set is written as a negative long and reads back
        /// unchanged.
        /// </summary>
        public ulong Address
        {
            get
            {
                unsafe
                {
                    long value = *(long *)this.GetNativeValue();
                    GC.KeepAlive(this);
                    return (ulong)value;
                }
            }
            set
            {
                unsafe
                {
                    (*(long *)this.GetNativeValue()) = (long)value;
                    GC.KeepAlive(this);
                }
            }
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            MacAddress s = obj as MacAddress;
            if (s == null)
            {
                return false;
            }
            bool result;
            // Length is compared too, so two records with the same Address but a different Length
            // are unequal; because of && it is read only when the addresses match.
            if (this.Address == s.Address && this.Length == s.Length)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
        internal MacAddress(IStructHolder holder) : base(holder, 1162099355u)
        {
        }
        internal unsafe MacAddress(IStructHolder owner, void * pointer) : base(owner, pointer, 1162099355u)
        {
        }
        protected unsafe MacAddress(IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected MacAddress(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        internal unsafe product.subsystem.reporting.MacAddress * GetNativePointer()
        {
            return (product.subsystem.reporting.MacAddress *)(void*)this.GetNativeValue();
        }
    }
}
