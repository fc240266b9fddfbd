/*
 * Lays out a 416-byte statistics record on top of TaskStatistics, whose part ends at offset 32,
 * and exposes its scalars, strings, embedded records and lists as properties over the Holder
 * storage. The embedded ProtectionCounters and TrafficCaptureStatistics are returned by GetStruct
 * as wrappers over regions of this record, and they are assigned through op_Assign. The two lists
 * have getters only. Field offsets rise in declaration order without overlapping, from 32 up to
 * 416, and the getters' trailing argument counts from 0 to 10 in the same order.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (unchecked((uint) 3409865701U)), Size = (unchecked((uint) 416U)))]
    public class PortableScannerSessionStatistics : global::NorveVia.Platform.NativeInterop.Structs.TaskStatistics
    {
        public virtual global::System.UInt32 OdsStatus
        {
            get
            {
                // The first field past the base part. Bytes 36 to 39 stay unused, so the embedded
                // counters start at 40.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 32U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 0U)));
                // KeepAlive keeps this wrapper reachable until the helper returns, so the Holder
                // it uses stays valid for the call.
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 32U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::NorveVia.Platform.NativeInterop.Structs.ProtectionCounters OdsStatistics
        {
            get
            {
                // The 248 bytes passed here equal the Size in ProtectionCounters' own
                // NativeStructInfo attribute, so the region from 40 to 287 covers that whole
                // record. Changing either number alone would make them disagree.
                global::NorveVia.Platform.NativeInterop.Structs.ProtectionCounters Ø = NativeInteropDetailsIpcHelpers.GetStruct<global::NorveVia.Platform.NativeInterop.Structs.ProtectionCounters>(this.Holder, (unchecked((global::System.UInt64) 40U)), (unchecked((global::System.UInt64) 248U)), (unchecked((global::System.UInt64) 1U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                // No reference is stored here. The getter yields the wrapper for bytes 40 to 287,
                // and op_Assign applies value to that embedded region.
                this.OdsStatistics.op_Assign(value);
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.String OdsCurrentObject
        {
            get
            {
                // A 16-byte text slot from 288 to 303, directly after the embedded counters.
                global::System.String Ø = NativeInteropDetailsIpcHelpers.GetString(this.Holder, (unchecked((global::System.UInt64) 288U)), (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 2U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetString(value, this.Holder, (unchecked((global::System.UInt64) 288U)), (unchecked((global::System.UInt64) 16U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 OdsThreatsDetected
        {
            get
            {
                // Bytes 304 and 308 hold two adjacent 4-byte counters, and their getter indexes 3
                // and 4 follow that order.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 304U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 3U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 304U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 OdsThreatsUntreated
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 308U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 308U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 OvalStatus
        {
            get
            {
                // The scalar fields continue at 312 and 316 with no gap, which leads up to the
                // list slot at 320.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 312U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 5U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 312U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 OvalTasksCount
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 316U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 6U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 316U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::NorveVia.Platform.NativeInterop.Details.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.OvalScanTaskReport> OvalStatistics
        {
            get
            {
                // The elements are OvalScanTaskReport records held in the 16-byte slot at 320.
                // With no setter, the list is reachable only through the IExtendedList that is
                // returned.
                global::NorveVia.Platform.NativeInterop.Details.IExtendedList<global::NorveVia.Platform.NativeInterop.Structs.OvalScanTaskReport> Ø = NativeInteropDetailsIpcHelpers.GetStructList<global::NorveVia.Platform.NativeInterop.Structs.OvalScanTaskReport>(this.Holder, (unchecked((global::System.UInt64) 320U)), (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 7U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
        }

        public virtual global::NorveVia.Platform.NativeInterop.Details.IExtendedList<global::System.String> OvalPackageDescription
        {
            get
            {
                // Uses the same list form as OvalStatistics, but with strings, in the next 16-byte
                // slot at 336 to 351.
                global::NorveVia.Platform.NativeInterop.Details.IExtendedList<global::System.String> Ø = NativeInteropDetailsIpcHelpers.GetStringList(this.Holder, (unchecked((global::System.UInt64) 336U)), (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 8U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
        }

        public virtual global::System.UInt32 TrafficCaptureStatus
        {
            get
            {
                // Occupies bytes 352 to 355. Bytes 356 to 359 are unused, and the embedded traffic
                // record starts at 360.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 352U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 9U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 352U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::NorveVia.Platform.NativeInterop.Structs.TrafficCaptureStatistics TrafficCaptureStatistics
        {
            get
            {
                // These 56 bytes run from 360 and end at 416, the declared Size, which makes this
                // the last field of the record.
                global::NorveVia.Platform.NativeInterop.Structs.TrafficCaptureStatistics Ø = NativeInteropDetailsIpcHelpers.GetStruct<global::NorveVia.Platform.NativeInterop.Structs.TrafficCaptureStatistics>(this.Holder, (unchecked((global::System.UInt64) 360U)), (unchecked((global::System.UInt64) 56U)), (unchecked((global::System.UInt64) 10U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                // As with OdsStatistics, value is applied to the embedded region through op_Assign
                // on the wrapper that the getter returns.
                this.TrafficCaptureStatistics.op_Assign(value);
                global::System.GC.KeepAlive(this);
            }
        }

    }
}
