/*
 * Wraps a 24-byte native record with a single 32-bit Type field at offset 16, read and written
 * through HolderExt. Bytes 20–23, up to the Size, are not exposed.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.ExceptionServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 3213692416u, Size = 24)]
    public class Severity : PragueStruct
    {
        internal Severity(IStructHolder holder) : base(holder) { }
        protected Severity(uint id) : base(id) { }
        public Severity() : this(3213692416u) { }
        public virtual /*0x00000010*/ uint Type { get { uint ret = HolderExt.vms(Holder, 16ul, 4ul, 0); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 16ul, 4ul); GC.KeepAlive(this); } }
    } // Severity
}
