/*
 * Wraps a profile-action task record with one string field, Info, stored in a 12-byte slot at 0x38
 * and read and written through NativeFields.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 1245696, Size = 72)]
    public class ProfileAction : TaskHeader
    {
        public virtual String Info
        {
            get { var __ret = NativeFields.ReadString(Holder, 0x38, 12, 0); GC.KeepAlive(this); return __ret; }
            set { NativeFields.WriteString(value, Holder, 0x38, 12); GC.KeepAlive(this); }
        }
    }
}
