/*
 * Maps a 208-byte native connection record holding a one-byte protocol and direction, two 16-bit
 * ports, two 80-byte embedded IP values and three 64-bit counters. The scalar fields go through
 * HolderExt readers and writers at fixed offsets. The IP properties return an IP object for their
 * embedded range, and their setters write through that object rather than through HolderExt.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.ExceptionServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 3213697536u, Size = 208)]
    public class FwConnection : PragueStruct
    {
        internal FwConnection(IStructHolder holder) : base(holder) { }
        protected FwConnection(uint id) : base(id) { }
        public FwConnection() : this(3213697536u) { }
        public virtual /*0x00000010*/ byte Proto { get { byte ret = HolderExt.vmk(Holder, 16ul, 1ul, 0); GC.KeepAlive(this); return ret; } set { HolderExt.vmj(value, Holder, 16ul, 1ul); GC.KeepAlive(this); } }
        public virtual /*0x00000011*/ byte Direction { get { byte ret = HolderExt.vmk(Holder, 17ul, 1ul, 1); GC.KeepAlive(this); return ret; } set { HolderExt.vmj(value, Holder, 17ul, 1ul); GC.KeepAlive(this); } }
        public virtual /*0x00000012*/ ushort RemotePort { get { ushort ret = HolderExt.vlr(Holder, 18ul, 2ul, 2); GC.KeepAlive(this); return ret; } set { HolderExt.vlq(value, Holder, 18ul, 2ul); GC.KeepAlive(this); } }
        public virtual /*0x00000014*/ ushort LocalPort { get { ushort ret = HolderExt.vlr(Holder, 20ul, 2ul, 3); GC.KeepAlive(this); return ret; } set { HolderExt.vlq(value, Holder, 20ul, 2ul); GC.KeepAlive(this); } }
        /// <summary>
        /// The setter calls the getter to obtain the IP for offset 24 and passes the new value to
        /// that object's op_Assign. No HolderExt write is made here.
        /// </summary>
        public virtual /*0x00000018*/ IP RemoteIP { get { IP ret = HolderExt.vks(Holder, 24ul, 80ul, 4); GC.KeepAlive(this); return ret; } set { RemoteIP.op_Assign(value); GC.KeepAlive(this); } }
        /// <summary>
        /// LocalIP fills bytes 104–183, directly after RemoteIP's 80 bytes.
        /// </summary>
        public virtual /*0x00000068*/ IP LocalIP { get { IP ret = HolderExt.vks(Holder, 104ul, 80ul, 5); GC.KeepAlive(this); return ret; } set { LocalIP.op_Assign(value); GC.KeepAlive(this); } }
        public virtual /*0x000000b8*/ ulong ActiveTime { get { ulong ret = HolderExt.vmm(Holder, 184ul, 8ul, 6); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 184ul, 8ul); GC.KeepAlive(this); } }
        public virtual /*0x000000c0*/ ulong InBytes { get { ulong ret = HolderExt.vmm(Holder, 192ul, 8ul, 7); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 192ul, 8ul); GC.KeepAlive(this); } }
        /// <summary>
        /// OutBytes starts at 200, and its 8 bytes end at the declared Size of 208.
        /// </summary>
        public virtual /*0x000000c8*/ ulong OutBytes { get { ulong ret = HolderExt.vmm(Holder, 200ul, 8ul, 8); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 200ul, 8ul); GC.KeepAlive(this); } }
    } // FwConnection
}
