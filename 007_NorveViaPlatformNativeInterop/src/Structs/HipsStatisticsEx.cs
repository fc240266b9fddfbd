/*
 * Adds to TaskStatistics one read-only list of AppStatistics records, stored as 16 bytes at offset
 * 32 and ending at the 48-byte Size.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.ExceptionServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 3213694464u, Size = 48)]
    public class HIPSStatisticsEx : TaskStatistics
    {
        public virtual /*0x00000020*/ IExtendedList<AppStatistics> AppStatistics { get { IExtendedList<AppStatistics> ret = HolderExt.vgf(Holder, 32ul, 16ul, 0); GC.KeepAlive(this); return ret; } }
    } // HIPSStatisticsEx
}
