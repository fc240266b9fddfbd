/*
 * Exposes an 80-byte native resource record made of a 32-bit id, parent id and flags, a string
 * name, a PragueStruct slot and a read-only child list. Each member is bound to a fixed offset and
 * accessed through HolderExt. Read indices follow declaration order, so Childs has index 5 even
 * though it sits at the lowest list offset.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.ExceptionServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 3213691648u, Size = 80)]
    public class Resource : PragueStruct
    {
        internal Resource(IStructHolder holder) : base(holder) { }
        protected Resource(uint id) : base(id) { }
        public Resource() : this(3213691648u) { }
        public virtual /*0x00000010*/ uint Id { get { uint ret = HolderExt.vms(Holder, 16ul, 4ul, 0); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 16ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x00000014*/ uint ParentID { get { uint ret = HolderExt.vms(Holder, 20ul, 4ul, 1); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 20ul, 4ul); GC.KeepAlive(this); } }
        /// <summary>
        /// Flags starts at 48 because Childs occupies bytes 24–39, and no property exposes bytes
        /// 40–47.
        /// </summary>
        public virtual /*0x00000030*/ uint Flags { get { uint ret = HolderExt.vms(Holder, 48ul, 4ul, 2); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 48ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x00000038*/ string Name { get { string ret = HolderExt.vmo(Holder, 56ul, 16ul, 3); GC.KeepAlive(this); return ret; } set { HolderExt.vmn(value, Holder, 56ul, 16ul); GC.KeepAlive(this); } }
        /// <summary>
        /// Data starts at 72, and its 8 bytes end at the declared Size of 80.
        /// </summary>
        public virtual /*0x00000048*/ PragueStruct Data { get { PragueStruct ret = HolderExt.vmu(Holder, 72ul, 8ul, 4); GC.KeepAlive(this); return ret; } set { HolderExt.vmt(value, Holder, 72ul, 8ul); GC.KeepAlive(this); } }
        public virtual /*0x00000018*/ IExtendedList<Resource> Childs { get { IExtendedList<Resource> ret = HolderExt.vgk(Holder, 24ul, 16ul, 5); GC.KeepAlive(this); return ret; } }
    } // Resource
}
