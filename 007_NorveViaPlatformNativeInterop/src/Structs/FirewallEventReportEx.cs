/*
 * Extends FirewallEventReport by one eight-byte field at 0x1A8, growing the record from 0x1A8 to
 * 0x1B0 bytes while every inherited property keeps its offset.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0xBF8D1A00, Size = 0x1b0)]
    public class FirewallEventReportEx : FirewallEventReport
    {
        public virtual PragueStruct Data
        {
            get
            {
                // Data is read and written as a PragueStruct through NativeFieldAccessor, so its
                // concrete type is not fixed by this class.
                PragueStruct retValue = NativeFieldAccessor.ReadPragueStruct(this.Holder, 0x01a8, 0x0008, 0x00000000);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WritePragueStruct(value, this.Holder, 0x01a8, 0x0008);
                GC.KeepAlive(this);
            }
        }
    }
}
