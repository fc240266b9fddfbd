/*
 * Wraps a 48-byte (0x30) native settings block through Holder, with fields at fixed byte offsets:
 * three 12-byte string slots and one 32-bit value. Strings are read and written through
 * Module1.uoy and Module1.uox. AllowedAreas is read straight from memory and written through
 * Module1.upa. Every accessor ends with GC.KeepAlive, and instances are the element type of
 * PasswordProtectionSettings.CustomProtection.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x225B00, Size = 0x30)]
    public class CustomProtectionSettings : PragueStruct
    {
        internal CustomProtectionSettings(IStructHolder holder)
            : base(holder)
        {
        }

        protected CustomProtectionSettings(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// Passes 0x225B00, the same Id as the NativeStructInfo attribute above; the protected
        /// overload lets a subclass pass its own Id instead.
        /// </summary>
        public CustomProtectionSettings()
            : base(0x225B00)
        {
        }

        public virtual string PasswordHash
        {
            get
            {
                var ret = Module1.uoy(this.Holder, offset: 20, size: 12, id: 0); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.uox(value, this.Holder, offset: 20, 12);
                GC.KeepAlive(this);
            }
        }

        public virtual string PasswordSalt
        {
            get
            {
                var ret = Module1.uoy(this.Holder, offset: 32, size: 12, id: 1); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.uox(value, this.Holder, offset: 32, 12);
                GC.KeepAlive(this);
            }
        }

        public virtual string Login
        {
            get
            {
                // The id arguments follow declaration order (PasswordHash 0, PasswordSalt 1, Login
                // 2), not offset order, in which Login at 8 comes first.
                var ret = Module1.uoy(this.Holder, offset: 8, size: 12, id: 2); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.uox(value, this.Holder, offset: 8, 12);
                GC.KeepAlive(this);
            }
        }

        public virtual uint AllowedAreas
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // Reads the 4 bytes at offset 44 as an int and reinterprets them as uint, so a
                    // stored -1 comes back as 4294967295; 44 + 4 = 48 is the full 0x30 size.
                    var ret = *(int*)((byte*)_holder.GetValue() + 44); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 44, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
