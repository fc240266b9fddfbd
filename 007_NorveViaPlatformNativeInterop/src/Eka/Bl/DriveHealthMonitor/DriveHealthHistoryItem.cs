/*
 * Wraps a native struct as an EkaStruct whose first field is exposed as the DateTime Timestamp,
 * converted through Module1 on each read and write, and compares two entries by Timestamp and
 * Health.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor
{
    [NativeStructInfo(Id = 802505330u)]
    public partial class DriveHealthHistoryItem : EkaStruct, IUnknownStruct
    {
        internal DriveHealthHistoryItem(IStructHolder holder)
            : base(holder, 802505330u)
        {
        }

        /// <summary>
        /// A new native history entry (the history chart builds its per-day entries so).
        /// </summary>
        public DriveHealthHistoryItem()
        {
        }

        internal unsafe DriveHealthHistoryItem(IStructHolder owner, void* pointer)
            : base(owner, pointer, 802505330u)
        {
        }

        protected unsafe DriveHealthHistoryItem(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected DriveHealthHistoryItem(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.drive_health_monitor.DriveHealthHistoryItem* ToNativePointer()
        {
            return (bl.drive_health_monitor.DriveHealthHistoryItem*)GetNativeValue();
        }

        /// <summary>
        /// Both accessors address offset zero of the native struct: the getter reads it as
        /// datetime_t and the setter writes it as a 64-bit unsigned value, so both rely on that
        /// field staying first.
        /// </summary>
        public unsafe DateTime Timestamp
        {
            get
            {
                datetime_t datetime_t;
                bl.drive_health_monitor.DriveHealthHistoryItem* nativeValue = (bl.drive_health_monitor.DriveHealthHistoryItem*)GetNativeValue();
                datetime_t = *(datetime_t*)nativeValue;
                // The conversion runs on every read and nothing is cached, so a value stored
                // through the setter is seen by the next get.
                DateTime result = Module1.FromUnixSeconds(datetime_t);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(ulong*)GetNativeValue() = Module1.ToUnixSeconds(value);
                GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            DriveHealthHistoryItem driveHealthHistoryItem = obj as DriveHealthHistoryItem;
            if (driveHealthHistoryItem == null)
            {
                return false;
            }
            // DateTime equality compares ticks only, so two timestamps with the same ticks but a
            // different DateTimeKind still count as equal; Health is read only when the timestamps
            // match.
            bool result = Timestamp == driveHealthHistoryItem.Timestamp && Health == driveHealthHistoryItem.Health;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
