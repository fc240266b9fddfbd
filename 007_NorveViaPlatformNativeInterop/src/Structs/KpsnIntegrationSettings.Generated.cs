/*
 * Maps a 24-byte block with an enable flag at 16 and a timeout number at 20, read and written
 * through Holder. HTTPSettings embeds exactly 24 bytes of this type at its position 160.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x985d0400, Size = 24)]
    public class KpsnIntegrationSettings : PragueStruct
    {
        internal KpsnIntegrationSettings(IStructHolder holder) : base(holder)
        {
        }
        protected KpsnIntegrationSettings(uint id) : base(id)
        {
        }
        public KpsnIntegrationSettings() : base(0x985d0400) { }
        public virtual bool UseKpsn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(16, 4, 0);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 16, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual uint CloudTimeout
        {
            get
            {
                // A plain uint from a 4-byte slot, so values run from 0 to 4294967295. Nothing
                // here checks the range.
                var _val = Holder.Get<uint>(20, 4, 1);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.Set(value, 20, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
