/*
 * Exposes a 40-byte native settings record as six contiguous 32-bit properties running from offset
 * 16 to 39. Each one is read or written in the IStructHolder through HolderExt on every access.
 * The read index passed as the last argument runs from 0 to 5 in the same order as the offsets.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.ExceptionServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 3213692672u, Size = 40)]
    public class FirewallSettings : PragueStruct
    {
        internal FirewallSettings(IStructHolder holder) : base(holder) { }
        protected FirewallSettings(uint id) : base(id) { }
        /// <summary>
        /// The parameterless constructor reuses the attribute's Id and passes it through the
        /// protected constructor to PragueStruct.
        /// </summary>
        public FirewallSettings() : this(3213692672u) { }
        public virtual /*0x00000010*/ uint State { get { uint ret = HolderExt.vms(Holder, 16ul, 4ul, 0); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 16ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x00000014*/ uint Flags { get { uint ret = HolderExt.vms(Holder, 20ul, 4ul, 1); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 20ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x00000018*/ uint FwGUISettings { get { uint ret = HolderExt.vms(Holder, 24ul, 4ul, 2); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 24ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x0000001c*/ uint FilteringMode { get { uint ret = HolderExt.vms(Holder, 28ul, 4ul, 3); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 28ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x00000020*/ uint WorkingMode { get { uint ret = HolderExt.vms(Holder, 32ul, 4ul, 4); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 32ul, 4ul); GC.KeepAlive(this); } }
        /// <summary>
        /// AskUserMode starts at 36, and its 4 bytes reach the declared Size of 40.
        /// </summary>
        public virtual /*0x00000024*/ uint AskUserMode { get { uint ret = HolderExt.vms(Holder, 36ul, 4ul, 5); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 36ul, 4ul); GC.KeepAlive(this); } }
    } // FirewallSettings
}
