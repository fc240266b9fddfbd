/*
 * Maps the 92-byte (0x5C) head of a native profile record, which Profile and then ProfileEx
 * extend. The fields are a 32-bit id, three 12-byte strings (type, name, description) and a run of
 * 4-byte slots holding uint values and booleans from offset 48 to 91. Each getter either
 * dereferences Holder.GetValue() at a fixed offset or gets a string from Module1.uoy. Each setter
 * hands the value, holder, offset and size to a Module1 helper. The properties are declared out of
 * memory order, so the offset literals, not their position in the class, define the layout.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x160C00, Size = 0x5C)]
    public class ProfileBase : PragueStruct
    {
        /// <summary>
        /// Wraps a native struct that holder already holds; the protected id overload lets
        /// subclasses pass a different struct Id to the base.
        /// </summary>
        internal ProfileBase(IStructHolder holder)
            : base(holder)
        {
        }

        protected ProfileBase(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// Uses 0x160C00, the Id declared in NativeStructInfo for this layout.
        /// </summary>
        public ProfileBase()
            : base(0x160C00)
        {
        }

        public virtual uint id
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // GC.KeepAlive on both the holder and this after the dereference keeps them
                    // reachable until the raw read is done. Neither can be collected while the
                    // pointer from GetValue() is in use.
                    var ret = *(int*)((byte*)_holder.GetValue() + 8); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 8, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual string type
        {
            get
            {
                // The strings occupy 12-byte slots back to back: type at 12 to 23, name at 24 to
                // 35 and description at 36 to 47.
                var ret = Module1.uoy(this.Holder, offset: 12, size: 12, id: 1); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.uox(value, this.Holder, offset: 12, 12);
                GC.KeepAlive(this);
            }
        }

        public virtual string name
        {
            get
            {
                var ret = Module1.uoy(this.Holder, offset: 24, size: 12, id: 2); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.uox(value, this.Holder, offset: 24, 12);
                GC.KeepAlive(this);
            }
        }

        public virtual string description
        {
            get
            {
                var ret = Module1.uoy(this.Holder, offset: 36, size: 12, id: 3); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.uox(value, this.Holder, offset: 36, 12);
                GC.KeepAlive(this);
            }
        }

        public virtual uint origin
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // origin at 48 begins the 4-byte slots that fill the rest of the layout
                    // through byte 91.
                    var ret = *(int*)((byte*)_holder.GetValue() + 48); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 48, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool persistent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // A boolean is read as one byte, with any nonzero value counting as true, but
                    // the write passes size 4, so the whole slot from 52 to 55 belongs to this
                    // flag.
                    var ret = *((byte*)_holder.GetValue() + 52) != 0; GC.KeepAlive(_holder); GC.KeepAlive(this); return ret;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.uoz(value, this.Holder, offset: 52, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool delayedStart
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // delayedStart (76) and disableAutostart (80) are declared before ServiceId
                    // (56), but in memory they come after state (68) and notforshell (72).
                    var ret = *((byte*)_holder.GetValue() + 76) != 0; GC.KeepAlive(_holder); GC.KeepAlive(this); return ret;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.uoz(value, this.Holder, offset: 76, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool disableAutostart
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *((byte*)_holder.GetValue() + 80) != 0; GC.KeepAlive(_holder); GC.KeepAlive(this); return ret;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.uoz(value, this.Holder, offset: 80, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint ServiceId
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // ServiceId, admflags, lastErr and state fill offsets 56, 60, 64 and 68 in
                    // order. Each read reinterprets the int bits as uint, so 0xFFFFFFFF reads as
                    // 4294967295 rather than -1.
                    var ret = *(int*)((byte*)_holder.GetValue() + 56); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 56, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint admflags
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *(int*)((byte*)_holder.GetValue() + 60); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 60, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint lastErr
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

        public virtual uint state
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *(int*)((byte*)_holder.GetValue() + 68); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 68, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool notforshell
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *((byte*)_holder.GetValue() + 72) != 0; GC.KeepAlive(_holder); GC.KeepAlive(this); return ret;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.uoz(value, this.Holder, offset: 72, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool useEkaStorage
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *((byte*)_holder.GetValue() + 84) != 0; GC.KeepAlive(_holder); GC.KeepAlive(this); return ret;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.uoz(value, this.Holder, offset: 84, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool skipSettingsUpgrade
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // skipSettingsUpgrade at 88 is the last field here: 88 + 4 = 92 matches the
                    // 0x5C size and is where Profile.flags starts.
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
    }
}
