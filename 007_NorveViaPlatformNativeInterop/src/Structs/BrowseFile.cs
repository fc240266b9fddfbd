/*
 * Wraps a browse-file task record whose only own field is a path string in a 12-byte slot at 0x38,
 * after the bytes left to TaskHeader.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 1245440, Size = 72)]
    public class BrowseFile : TaskHeader
    {
        public virtual String PathName
        {
            get { var __ret = NativeFields.ReadString(Holder, 0x38, 12, 0); GC.KeepAlive(this); return __ret; }
            set { NativeFields.WriteString(value, Holder, 0x38, 12); GC.KeepAlive(this); }
        }
    }
}
