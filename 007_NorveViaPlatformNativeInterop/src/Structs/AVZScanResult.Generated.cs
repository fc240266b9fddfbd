/*
 * Maps a 48-byte scan-result record: a numeric code at 16, a 16-byte string at 24 and a backup
 * flag at 40. The third number in each getter follows declaration order, not position. For
 * example, szResult is declared first and gets 0 although it sits after dwResult, which gets 1.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x9c630100, Size = 48)]
    public class AVZScanResult : PragueStruct
    {
        internal AVZScanResult(IStructHolder holder) : base(holder)
        {
        }
        protected AVZScanResult(uint id) : base(id)
        {
        }
        public AVZScanResult() : base(0x9c630100) { }
        public virtual string szResult
        {
            get
            {
                var _val = Holder.GetStr(24, 16, 0);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                // The setter passes only the position and width, not the ordinal the getter uses,
                // so a field move must update both accessors.
                Holder.RedirectStr(value, 24, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual uint dwResult
        {
            get
            {
                var _val = Holder.Get<uint>(16, 4, 1);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.Set(value, 16, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool bHasBackup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(40, 4, 2);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 40, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
