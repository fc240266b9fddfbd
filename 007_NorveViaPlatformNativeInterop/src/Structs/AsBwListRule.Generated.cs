/*
 * Wraps a 40-byte rule entry with an enable flag at 16 and a rule string at 24. The string fills
 * the last 16 bytes up to Size.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x9c550900, Size = 40)]
    public class AsBwListRule : PragueStruct
    {
        /// <summary>
        /// Attaches this wrapper to an existing holder. Because the constructor is internal, only
        /// this assembly can do so.
        /// </summary>
        internal AsBwListRule(IStructHolder holder) : base(holder)
        {
        }
        protected AsBwListRule(uint id) : base(id)
        {
        }
        /// <summary>
        /// Passes the same id that NativeStructInfo declares for this class.
        /// </summary>
        public AsBwListRule() : base(0x9c550900) { }
        public virtual bool Enabled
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
        public virtual string Rule
        {
            get
            {
                var _val = Holder.GetStr(24, 16, 1);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.RedirectStr(value, 24, 16);
                GC.KeepAlive(this);
            }
        }
    }
}
