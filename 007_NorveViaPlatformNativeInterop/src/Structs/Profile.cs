/*
 * Extends ProfileBase's 92-byte layout to 664 bytes (0x298), continuing at offset 92 where the
 * base fields end. Besides 32-bit numbers, flags and strings, it embeds a 512-byte Cfg at 96. It
 * also has a 4-byte statistics slot at 608 that is handled as a PragueStruct through Module1.upc
 * and Module1.upb. Getters read memory through the holder's raw pointer and setters delegate to
 * Module1 helpers. ProfileEx continues this layout from offset 664.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x160D00, Size = 0x298)]
    public class Profile : ProfileBase
    {
        public virtual uint flags
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // flags sits at 92, immediately after ProfileBase's last field,
                    // skipSettingsUpgrade, which spans 88 to 91.
                    var ret = *(int*)((byte*)_holder.GetValue() + 92); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 92, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual Cfg Profile1
        {
            get
            {
                var ret = Module1.uny(this.Holder, offset: 96, size: 512, id: 1); GC.KeepAlive(this); return ret;
            }
            set
            {
                // The setter writes no slot directly: it fetches the embedded 512-byte Cfg through
                // the getter and calls op_Assign on it. The assignment is therefore done by Cfg on
                // the block at offset 96.
                this.Profile1.op_Assign(value);
            }
        }

        public virtual PragueStruct statistics
        {
            get
            {
                // Unlike Profile1, statistics takes only a 4-byte slot, and both directions pass
                // size 4 to the Module1 helpers.
                var ret = Module1.upc(this.Holder, offset: 608, size: 4, id: 2); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.upb(value, this.Holder, offset: 608, size: 4);
                GC.KeepAlive(this);
            }
        }

        public virtual string components
        {
            get
            {
                var ret = Module1.uoy(this.Holder, offset: 612, size: 12, id: 3); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.uox(value, this.Holder, offset: 612, 12);
                GC.KeepAlive(this);
            }
        }

        public virtual uint idSettings
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // The pointer arithmetic here is on int*, so + 156 advances 156 * 4 = 624
                    // bytes, the same offset the setter passes. idStatistics uses 157 * 4 = 628
                    // the same way, and changing the pointer type would change the byte offset.
                    var ret = *((int*)_holder.GetValue() + 156); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 624, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint idStatistics
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *((int*)_holder.GetValue() + 157); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 628, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool singleton
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // Only the first byte at 632 is tested, and any nonzero value means true,
                    // while the setter passes a size of 4 to Module1.uoz.
                    var ret = *((byte*)_holder.GetValue() + 632) != 0; GC.KeepAlive(_holder); GC.KeepAlive(this); return ret;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.uoz(value, this.Holder, offset: 632, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool eventsDeleted
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *((byte*)_holder.GetValue() + 636) != 0; GC.KeepAlive(_holder); GC.KeepAlive(this); return ret;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.uoz(value, this.Holder, offset: 636, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint creationDate
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // creationDate, lastModified and lastCompleted are consecutive 4-byte slots at
                    // 640, 644 and 648, each reinterpreted from int to uint.
                    var ret = *(int*)((byte*)_holder.GetValue() + 640); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 640, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint lastModified
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *(int*)((byte*)_holder.GetValue() + 644); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 644, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint lastCompleted
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *(int*)((byte*)_holder.GetValue() + 648); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 648, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual string relation
        {
            get
            {
                // relation spans 652 to 663 and ends exactly at the 664-byte size.
                var ret = Module1.uoy(this.Holder, offset: 652, size: 12, id: 11); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.uox(value, this.Holder, offset: 652, 12);
                GC.KeepAlive(this);
            }
        }
    }
}
