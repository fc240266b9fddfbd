/*
 * Exposes an 80-byte native record as typed properties. Each getter and setter reads or writes a
 * fixed byte range of the IStructHolder through HolderExt, passing the byte offset, the field
 * width and, for reads, the property's ordinal. An instance is built either from an existing
 * holder or from the struct Id handed to the base class.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.ExceptionServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 3213694208u, Size = 80)]
    public class AppStatistics : PragueStruct
    {
        internal AppStatistics(IStructHolder holder) : base(holder) { }
        protected AppStatistics(uint id) : base(id) { }
        public AppStatistics() : this(3213694208u) { }
        /// <summary>
        /// Offset 16 is the first field exposed here. GC.KeepAlive after each call keeps this
        /// object reachable until the HolderExt call has returned.
        /// </summary>
        public virtual /*0x00000010*/ uint PID { get { uint ret = HolderExt.vms(Holder, 16ul, 4ul, 0); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 16ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x00000018*/ ulong UniquePID { get { ulong ret = HolderExt.vmm(Holder, 24ul, 8ul, 1); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 24ul, 8ul); GC.KeepAlive(this); } }
        public virtual /*0x00000020*/ string Image { get { string ret = HolderExt.vmo(Holder, 32ul, 16ul, 2); GC.KeepAlive(this); return ret; } set { HolderExt.vmn(value, Holder, 32ul, 16ul); GC.KeepAlive(this); } }
        /// <summary>
        /// The two connection lists have getters only and fill bytes 48–79, which ends exactly at
        /// the declared Size of 80.
        /// </summary>
        public virtual /*0x00000030*/ IExtendedList<FwConnection> OpenedPorts { get { IExtendedList<FwConnection> ret = HolderExt.vgg(Holder, 48ul, 16ul, 3); GC.KeepAlive(this); return ret; } }
        public virtual /*0x00000040*/ IExtendedList<FwConnection> Connections { get { IExtendedList<FwConnection> ret = HolderExt.vgg(Holder, 64ul, 16ul, 4); GC.KeepAlive(this); return ret; } }
    } // AppStatistics
}
