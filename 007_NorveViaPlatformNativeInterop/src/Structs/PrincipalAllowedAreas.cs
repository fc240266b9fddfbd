/*
 * Wraps a 28-byte (0x1C) native entry that pairs a 12-byte Principal string with two 32-bit
 * values, AskPassword and DenyAreas. These entries are the element type of
 * PasswordProtectionSettings.ACL. Numbers are read by dereferencing Holder.GetValue() directly,
 * while writes and string access go through Module1 helpers using the same offsets.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x224D00, Size = 0x1C)]
    public class PrincipalAllowedAreas : PragueStruct
    {
        internal PrincipalAllowedAreas(IStructHolder holder)
            : base(holder)
        {
        }

        protected PrincipalAllowedAreas(uint id)
            : base(id)
        {
        }

        public PrincipalAllowedAreas()
            : base(0x224D00)
        {
        }

        public virtual string Principal
        {
            get
            {
                var ret = Module1.uoy(this.Holder, offset: 8, size: 12, id: 0); GC.KeepAlive(this); return ret;
            }
            set
            {
                Module1.uox(value, this.Holder, offset: 8, 12);
                GC.KeepAlive(this);
            }
        }

        public virtual uint AskPassword
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    // The string slot spans bytes 8 to 19, so AskPassword starts at 20 and
                    // DenyAreas at 24, which ends at 28, the 0x1C size.
                    var ret = *(int*)((byte*)_holder.GetValue() + 20); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 20, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual uint DenyAreas
        {
            get
            {
                unsafe
                {
                    var _holder = this.Holder;
                    var ret = *(int*)((byte*)_holder.GetValue() + 24); GC.KeepAlive(_holder); GC.KeepAlive(this); return (uint)ret;
                }
            }
            set
            {
                Module1.upa(value, this.Holder, offset: 24, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
