/*
 * Extends TaskHeader with eleven fields of a 104-byte (0x68) native record, all at fixed offsets
 * from 56 upward. Eight 32-bit values at offsets 56 to 84 are followed by three flags at 88, 92
 * and 96, all in 4-byte slots. Numbers are read by dereferencing Holder.GetValue() and written
 * with Module1.upa. Flags are read as a single nonzero byte and written with Module1.uoz using
 * size 4. Every accessor ends with GC.KeepAlive so the wrapper stays reachable through the raw
 * access.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x161B00, Size = 0x68)]
    public class TaskAskAction : TaskHeader
    {
        public virtual uint TaskAskAction0
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // Offset 56 is the lowest offset this class touches.
                    var ret = *(int*)((byte*)_holder.GetValue() + 56); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 56, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint ActionsAll
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // ActionsAll and ActionsMask occupy 60 and 64. Like every uint here, the
                    // getter reinterprets the stored int, so a value with the top bit set, such as
                    // 0x80000000, reads back as 2147483648 rather than a negative number.
                    var ret = *(int*)((byte*)_holder.GetValue() + 60); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 60, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint ActionsMask
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *(int*)((byte*)_holder.GetValue() + 64); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 64, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint DefaultAction
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // DefaultAction, ResultAction and ExcludeAction sit at 68, 72 and 76. The
                    // offset literal alone ties each property to its native field, so swapping two
                    // literals would exchange what the properties read and write.
                    var ret = *(int*)((byte*)_holder.GetValue() + 68); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 68, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint ResultAction
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *(int*)((byte*)_holder.GetValue() + 72); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 72, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint ExcludeAction
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *(int*)((byte*)_holder.GetValue() + 76); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 76, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint ApplyToAll
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // ApplyToAll is exposed as a 32-bit uint, not as a bool like the flags below,
                    // so callers see the raw value rather than a nonzero-means-true result.
                    var ret = *(int*)((byte*)_holder.GetValue() + 80); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 80, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint DetectDanger
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *(int*)((byte*)_holder.GetValue() + 84); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 84, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool TaskAskAction8
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // Reads only the first byte of the 4-byte slot at 88 and treats any nonzero
                    // value as true, while the setter gives Module1.uoz a size of 4.
                    var ret = *((byte*)_holder.GetValue() + 88) != 0; GC.KeepAlive(_holder); GC.KeepAlive(this); return ret;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.uoz(value, this.Holder, offset: 88, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool Sound
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *((byte*)_holder.GetValue() + 92) != 0; GC.KeepAlive(_holder); GC.KeepAlive(this); return ret;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.uoz(value, this.Holder, offset: 92, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool TaskAskAction10
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // The last flag ends at 96 + 4 = 100, so the properties here leave the final 4
                    // bytes of the 0x68 size untouched.
                    var ret = *((byte*)_holder.GetValue() + 96) != 0; GC.KeepAlive(_holder); GC.KeepAlive(this); return ret;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.uoz(value, this.Holder, offset: 96, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
