/*
 * Maps a 168-byte native application record onto properties, each bound to a fixed offset and
 * width in the IStructHolder and accessed through HolderExt. The numeric and string fields can be
 * read and written, while the three list fields are read-only. The last argument of each read
 * counts up from 0 in declaration order, not in offset order.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.ExceptionServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 3213693696u, Size = 168)]
    public class Application : PragueStruct
    {
        internal Application(IStructHolder holder) : base(holder) { }
        protected Application(uint id) : base(id) { }
        /// <summary>
        /// The parameterless constructor passes the same Id as the NativeStructInfo attribute to
        /// the protected constructor, which hands it to PragueStruct. The internal constructor
        /// takes an existing holder instead.
        /// </summary>
        public Application() : this(3213693696u) { }
        public virtual /*0x00000010*/ ulong Id { get { ulong ret = HolderExt.vmm(Holder, 16ul, 8ul, 0); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 16ul, 8ul); GC.KeepAlive(this); } }
        public virtual /*0x00000018*/ ulong ParentID { get { ulong ret = HolderExt.vmm(Holder, 24ul, 8ul, 1); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 24ul, 8ul); GC.KeepAlive(this); } }
        /// <summary>
        /// No property here exposes bytes 48–55, so Flags starts at 56.
        /// </summary>
        public virtual /*0x00000038*/ ulong Flags { get { ulong ret = HolderExt.vmm(Holder, 56ul, 8ul, 2); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 56ul, 8ul); GC.KeepAlive(this); } }
        public virtual /*0x00000040*/ ulong Hash { get { ulong ret = HolderExt.vmm(Holder, 64ul, 8ul, 3); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 64ul, 8ul); GC.KeepAlive(this); } }
        public virtual /*0x00000048*/ string Name { get { string ret = HolderExt.vmo(Holder, 72ul, 16ul, 4); GC.KeepAlive(this); return ret; } set { HolderExt.vmn(value, Holder, 72ul, 16ul); GC.KeepAlive(this); } }
        public virtual /*0x00000058*/ string Info { get { string ret = HolderExt.vmo(Holder, 88ul, 16ul, 5); GC.KeepAlive(this); return ret; } set { HolderExt.vmn(value, Holder, 88ul, 16ul); GC.KeepAlive(this); } }
        public virtual /*0x00000068*/ string DefGrName { get { string ret = HolderExt.vmo(Holder, 104ul, 16ul, 6); GC.KeepAlive(this); return ret; } set { HolderExt.vmn(value, Holder, 104ul, 16ul); GC.KeepAlive(this); } }
        /// <summary>
        /// Childs is declared after the strings but lies at offset 32, right after ParentID. Its
        /// read index of 7 follows declaration order.
        /// </summary>
        public virtual /*0x00000020*/ IExtendedList<Application> Childs { get { IExtendedList<Application> ret = HolderExt.vgj(Holder, 32ul, 16ul, 7); GC.KeepAlive(this); return ret; } }
        public virtual /*0x00000078*/ IExtendedList<ApplicationChainGroup> ChainChilds { get { IExtendedList<ApplicationChainGroup> ret = HolderExt.vgi(Holder, 120ul, 16ul, 8); GC.KeepAlive(this); return ret; } }
        public virtual /*0x00000088*/ IExtendedList<ulong> LaunchChain { get { IExtendedList<ulong> ret = HolderExt.vgh(Holder, 136ul, 16ul, 9); GC.KeepAlive(this); return ret; } }
        /// <summary>
        /// NativePath starts at 152, and with its 16-byte width it ends at 168, the declared Size.
        /// </summary>
        public virtual /*0x00000098*/ string NativePath { get { string ret = HolderExt.vmo(Holder, 152ul, 16ul, 10); GC.KeepAlive(this); return ret; } set { HolderExt.vmn(value, Holder, 152ul, 16ul); GC.KeepAlive(this); } }
    } // Application
}
