/*
 * Extends ProfileNotification with two Cfg values and a 32-bit direction code at the end of a
 * 168-byte (0xA8) record, starting at offset 156. Each Cfg slot is only 4 bytes and goes through
 * Module1.unv and Module1.unu, unlike Profile.Profile1, which embeds a whole 512-byte Cfg.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x162A00, Size = 0xA8)]
    public class ProfileConfigModified : ProfileNotification
    {
        public virtual Cfg oldConfig
        {
            get
            {
                var ret = Module1.unv(this.Holder, offset: 156, size: 4, id: 0); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.unu(value, this.Holder, offset: 156, size: 4);
                GC.KeepAlive(this);
            }
        }

        public virtual Cfg newConfig
        {
            get
            {
                var ret = Module1.unv(this.Holder, offset: 160, size: 4, id: 1); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.unu(value, this.Holder, offset: 160, size: 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint customizeSettingsDirection
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // 164 + 4 = 168, the full 0xA8 size.
                    var ret = *(int*)((byte*)_holder.GetValue() + 164); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 164, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
