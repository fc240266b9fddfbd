/*
 * Describes a family of statistics records. The base is a 136-byte protection block of counters,
 * flags, a 64-bit value and a current-object string, and two extensions append data starting at
 * its end, 0x88. One extension adds an 80-byte scan object and a counter. The other adds a list
 * whose items are that first extension, so a single record can carry per-object statistics. Each
 * getter reads its offset in Holder's memory and then keeps the wrapper reachable.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Fields start at 0x18, leaving the first 24 bytes to TaskStatistics, and run without gaps to
    /// 0x88, the record's declared 136 bytes. Declaration order is not memory order, so place any
    /// new field by its offset.
    /// </summary>
    [NativeStructInfo(Id = 1008128, Size = 136)]
    public class ProtectionStatistics : TaskStatistics
    {
        /// <summary>
        /// Counters are unsigned 32-bit values read as signed and cast back. A stored 0x80000000
        /// comes out of Marshal as -2147483648 and becomes 2147483648 after the cast.
        /// </summary>
        public virtual uint NumScaned
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x18); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x18, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumDetected
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x1c); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x1c, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumDetectedExact
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x20); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x20, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumDetectedSusp
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x24); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x24, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumSkippedVirtualFiles
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x28); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x28, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumSkippedVirtualFolders
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x2c); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x2c, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumDisinfected
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x30); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x30, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumQuarantined
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x34); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x34, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumDeleted
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x38); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x38, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumAbandoned
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x3c); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x3c, 4); GC.KeepAlive(this); }
        }

        /// <summary>
        /// The 4 bytes at 0x40, between NumAbandoned and NumArchived, belong to NumNotProcessed,
        /// which is declared further down.
        /// </summary>
        public virtual uint NumArchived
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x44); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x44, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumPacked
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x48); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x48, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumPswProtected
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x4c); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x4c, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumCorrupted
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x50); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x50, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumScanErrors
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x54); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x54, 4); GC.KeepAlive(this); }
        }

        public virtual uint TotalSleepTime
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x60); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x60, 4); GC.KeepAlive(this); }
        }

        public virtual uint CurCancelId
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x64); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x64, 4); GC.KeepAlive(this); }
        }

        public virtual uint ProtectionStatistics17
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x6c); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x6c, 4); GC.KeepAlive(this); }
        }

        /// <summary>
        /// The string's 12-byte slot spans 0x78 to 0x84, right after the 8-byte value at 0x70, and
        /// meets VisibilityToUser at 0x84.
        /// </summary>
        public virtual String CurObject
        {
            get { var __ret = NativeFields.ReadString(Holder, 0x78, 12, 18); GC.KeepAlive(this); return __ret; }
            set { NativeFields.WriteString(value, Holder, 0x78, 12); GC.KeepAlive(this); }
        }

        /// <summary>
        /// One byte decides the flag, while the setter covers the whole 4-byte slot from 0x68 up to
        /// 0x6C.
        /// </summary>
        public virtual Boolean SomeUntreated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var __holder = Holder; var __ret = Marshal.ReadByte(__holder.GetValue(), 0x68) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeFields.WriteBool(value, Holder, 0x68, 4); GC.KeepAlive(this); }
        }

        /// <summary>
        /// NumNotDeleted at 0x58 and NumNotQuarantined at 0x5C fill the gap between NumScanErrors
        /// at 0x54 and TotalSleepTime at 0x60.
        /// </summary>
        public virtual uint NumNotDeleted
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x58); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x58, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumNotQuarantined
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x5c); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x5c, 4); GC.KeepAlive(this); }
        }

        public virtual uint NumNotProcessed
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x40); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x40, 4); GC.KeepAlive(this); }
        }

        /// <summary>
        /// The value is read as signed 64-bit and cast, so all 64 bits come through unchanged; the
        /// slot fills 0x70 to 0x78.
        /// </summary>
        public virtual ulong ProtectionStatistics23
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt64(__holder.GetValue(), 0x70); GC.KeepAlive(__holder); GC.KeepAlive(this); return (ulong)__ret; }
            set { NativeFields.WriteUInt64(value, Holder, 0x70, 8); GC.KeepAlive(this); }
        }

        /// <summary>
        /// This is the last field: its 4 bytes end at 0x88, where both subclasses begin their own
        /// data.
        /// </summary>
        public virtual uint VisibilityToUser
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x84); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x84, 4); GC.KeepAlive(this); }
        }
    }

    /// <summary>
    /// Adds to the 136-byte base an 80-byte scan object at 0x88, reaching 0xD8, and a counter
    /// there, ending at 0xDC inside the declared 224 bytes.
    /// </summary>
    [NativeStructInfo(Id = 987648, Size = 224)]
    public class ScanObjectStatistics : ProtectionStatistics
    {
        public virtual ScanObject ScanObjectStatistics0
        {
            get { var __ret = NativeFields.GetScanObject(Holder, 0x88, 80, 0); GC.KeepAlive(this); return __ret; }
            // Assigning hands value to op_Assign on the embedded object fetched by the getter
            // instead of replacing it.
            set { ScanObjectStatistics0.op_Assign(value); }
        }

        /// <summary>
        /// Sits at 0xD8, immediately after the scan object's 80 bytes.
        /// </summary>
        public virtual uint ScanObjectStatistics1
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0xd8); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0xd8, 4); GC.KeepAlive(this); }
        }
    }

    /// <summary>
    /// Adds a 12-byte list slot at 0x88, ending at 148 of 152 bytes, whose items are
    /// ScanObjectStatistics records.
    /// </summary>
    [NativeStructInfo(Id = 987904, Size = 152)]
    public class ProtectionStatisticsEx : ProtectionStatistics
    {
        /// <summary>
        /// There is a getter only: the list is reached through Holder, and entries are changed
        /// through the returned list, not by assignment.
        /// </summary>
        public virtual IExtendedList<ScanObjectStatistics> ProtectionStatisticsEx0
        {
            get { var __ret = NativeFields.GetScanObjectStatisticsList(Holder, 0x88, 12, 0); GC.KeepAlive(this); return __ret; }
        }
    }
}
