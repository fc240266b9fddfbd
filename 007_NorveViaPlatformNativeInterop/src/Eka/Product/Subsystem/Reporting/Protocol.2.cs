/*
 * Wraps a native protocol descriptor with a Direction and a Type and compares instances on both.
 * Direction is read from and written to the first four bytes of the native struct, and the
 * constructors bind the wrapper to a holder and optional address.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 2629475524u)]
    public partial class Protocol : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Stored as a signed 32-bit integer at offset zero; the casts keep the bits, so in the
        /// default unchecked context a stored -1 reads as 4294967295, and writing 4294967295 stores
        /// -1.
        /// </summary>
        public uint Direction
        {
            get
            {
                unsafe
                {
                    int value = *(int *)this.GetNativeValue();
                    GC.KeepAlive(this);
                    return (uint)value;
                }
            }
            set
            {
                unsafe
                {
                    (*(int *)this.GetNativeValue()) = (int)value;
                    // Keeps the wrapper reachable until the native write is complete.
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
            Protocol t = obj as Protocol;
            if (t == null)
            {
                return false;
            }
            bool result;
            // Direction is compared before Type, so Type is read only when the directions agree.
            if (this.Direction == t.Direction && this.Type == t.Type)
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
        internal Protocol(IStructHolder holder) : base(holder, 2629475524u)
        {
        }
        internal unsafe Protocol(IStructHolder owner, void * pointer) : base(owner, pointer, 2629475524u)
        {
        }
        protected unsafe Protocol(IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected Protocol(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        internal unsafe product.subsystem.reporting.Protocol * GetNativePointer()
        {
            return (product.subsystem.reporting.Protocol *)(void*)this.GetNativeValue();
        }
    }
}
