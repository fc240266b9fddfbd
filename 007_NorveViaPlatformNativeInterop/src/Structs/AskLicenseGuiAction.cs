/*
 * Extends the GUI-action record with one string in a 12-byte slot at 0x50, the first byte past the
 * parent's 80-byte size; the slot ends at 92 of the declared 96 bytes.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 1246464, Size = 96)]
    public class AskLicenseGuiAction : AskGuiAction
    {
        public virtual String Code
        {
            get { var __ret = NativeFields.ReadString(Holder, 0x50, 12, 0); GC.KeepAlive(this); return __ret; }
            set { NativeFields.WriteString(value, Holder, 0x50, 12); GC.KeepAlive(this); }
        }
    }
}
