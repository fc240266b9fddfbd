/*
 * Wraps a 16-byte native struct held by an IStructHolder and exposes two fields at fixed byte
 * offsets from the holder's pointer: a one-byte flag at offset 8 and a 32-bit value at offset 12.
 * Reads go directly through the pointer. Writes go through NativeModule helpers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop
{
namespace Structs
{
    [NativeStructInfo(Id = 2622819584, Size = 16)]
    public class AsTrigger : PragueStruct
    {
        internal AsTrigger(IStructHolder holder)
            : base(holder)
        {
        }

        protected AsTrigger(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// Passes the same id that the NativeStructInfo attribute on the class carries.
        /// </summary>
        public AsTrigger()
            : base(2622819584)
        {
        }

        public virtual unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NorveVia.Platform.NativeInterop.Details.IStructHolder _holder = this.Holder;
                // Any nonzero byte reads as true, not only 1.
                bool _ptr = (*((byte*)((global::System.IntPtr)_holder.GetValue() + 8))) != 0;
                System.GC.KeepAlive(_holder);
                System.GC.KeepAlive(this);
                return _ptr;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeModule.SetBoolean(value, this.Holder, 8, 4);
                System.GC.KeepAlive(this);
            }
        }

        public virtual unsafe uint Level
        {
            get
            {
                NorveVia.Platform.NativeInterop.Details.IStructHolder _holder = this.Holder;
                // The stored int is reinterpreted as unsigned on return, so a stored -1 comes back
                // as 4294967295.
                int _ptr = (*((int*)((global::System.IntPtr)_holder.GetValue() + 12)));
                System.GC.KeepAlive(_holder);
                System.GC.KeepAlive(this);
                return ((uint)(_ptr));
            }
            set
            {
                NativeModule.SetUInt32Field(value, this.Holder, 12, 4);
                System.GC.KeepAlive(this);
            }
        }
    }

}
}
