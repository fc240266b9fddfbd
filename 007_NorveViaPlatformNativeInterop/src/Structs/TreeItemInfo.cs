/*
 * Maps a 40-byte native tree node onto a 64-bit nID at offset 16 and a string sName at 24, whose
 * 16-byte width reaches the declared Size. Both are read and written through HolderExt, with
 * GC.KeepAlive after each call. TreeItemInfo is the element type of HipsAskObjectAction's
 * group-path lists.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.ExceptionServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 3213695232u, Size = 40)]
    public class TreeItemInfo : PragueStruct
    {
        internal TreeItemInfo(IStructHolder holder) : base(holder) { }
        protected TreeItemInfo(uint id) : base(id) { }
        public TreeItemInfo() : this(3213695232u) { }
        public virtual /*0x00000010*/ ulong nID { get { ulong ret = HolderExt.vmm(Holder, 16ul, 8ul, 0); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 16ul, 8ul); GC.KeepAlive(this); } }
        public virtual /*0x00000018*/ string sName { get { string ret = HolderExt.vmo(Holder, 24ul, 16ul, 1); GC.KeepAlive(this); return ret; } set { HolderExt.vmn(value, Holder, 24ul, 16ul); GC.KeepAlive(this); } }
    } // TreeItemInfo
}
