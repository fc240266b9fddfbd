/*
 * Wraps a native IPv6 value split into High and Low parts, with equality on both. High is read and
 * written as the first eight bytes of the native struct, and the constructors bind the wrapper to
 * a holder and optional address.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 2669624773u)]
    public partial class Ipv6 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Stored natively as a signed 64-bit integer at offset zero; the casts keep the bits, so
        /// in the default unchecked context a stored -1 reads back as 18446744073709551615, and
        /// writing that value stores -1 again.
        /// </summary>
        public ulong High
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
                    // Keeps the wrapper reachable until the native write has happened.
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
            Ipv6 s = obj as Ipv6;
            if (s == null)
            {
                return false;
            }
            bool result;
            // Equal only when both parts match; High is compared first, so Low is read only if
            // High agrees.
            if (this.High == s.High && this.Low == s.Low)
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
        internal Ipv6(IStructHolder holder) : base(holder, 2669624773u)
        {
        }
        internal unsafe Ipv6(IStructHolder owner, void * pointer) : base(owner, pointer, 2669624773u)
        {
        }
        protected unsafe Ipv6(IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected Ipv6(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        internal unsafe product.subsystem.reporting.Ipv6 * GetNativePointer()
        {
            return (product.subsystem.reporting.Ipv6 *)(void*)this.GetNativeValue();
        }
    }
}
