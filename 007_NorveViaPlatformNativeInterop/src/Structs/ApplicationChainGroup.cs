/*
 * Presents a 40-byte native chain-group record as two 32-bit ids at offsets 16 and 20 and a
 * read-only list of 32-bit values at 24. The list's 16 bytes end at the declared Size of 40. Every
 * access goes through HolderExt and is followed by GC.KeepAlive.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.ExceptionServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 3213704704u, Size = 40)]
    public class ApplicationChainGroup : PragueStruct
    {
        internal ApplicationChainGroup(IStructHolder holder) : base(holder) { }
        protected ApplicationChainGroup(uint id) : base(id) { }
        public ApplicationChainGroup() : this(3213704704u) { }
        public virtual /*0x00000010*/ uint GrId { get { uint ret = HolderExt.vms(Holder, 16ul, 4ul, 0); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 16ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x00000014*/ uint ChainID { get { uint ret = HolderExt.vms(Holder, 20ul, 4ul, 1); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 20ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x00000018*/ IExtendedList<uint> Childs { get { IExtendedList<uint> ret = HolderExt.vmh(Holder, 24ul, 16ul, 2); GC.KeepAlive(this); return ret; } }
    } // ApplicationChainGroup
}
