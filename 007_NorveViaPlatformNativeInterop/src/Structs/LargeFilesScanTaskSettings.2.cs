/*
 * Adds four settings fields to the TaskSettings layout, which these offsets show ends at byte 64.
 * The scalars and a string list are read and written in place through the Holder, and the list is
 * exposed only through a getter. Not every byte is mapped: there are unused gaps between some
 * slots.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (unchecked((uint) 3962838957U)), Size = (unchecked((uint) 104U)))]
    public class LargeFilesScanTaskSettings : global::NorveVia.Platform.NativeInterop.Structs.TaskSettings
    {
        public virtual global::System.UInt32 executionMode
        {
            get
            {
                // This value occupies bytes 64 to 67. The list slot begins at 72, which leaves
                // bytes 68 to 71 unused.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 64U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 0U)));
                // KeepAlive keeps this wrapper reachable until the helper returns, so it is not
                // collected while the call still uses its Holder.
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 64U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::NorveVia.Platform.NativeInterop.Details.IExtendedList<global::System.String> foldersToScan
        {
            get
            {
                // This property has no setter, so the list cannot be replaced as a whole. It can
                // only be used through the IExtendedList that the helper returns.
                global::NorveVia.Platform.NativeInterop.Details.IExtendedList<global::System.String> Ø = NativeInteropDetailsIpcHelpers.GetStringList(this.Holder, (unchecked((global::System.UInt64) 72U)), (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 1U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
        }

        public virtual global::System.UInt64 fileSizeLimit
        {
            get
            {
                // Occupies bytes 88 to 95, directly after the 16-byte list slot that runs from 72
                // to 87.
                global::System.UInt64 Ø = NativeInteropDetailsIpcHelpers.GetUint64(this.Holder, (unchecked((global::System.UInt64) 88U)), (unchecked((global::System.UInt64) 8U)), (unchecked((global::System.UInt64) 2U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt64(value, this.Holder, (unchecked((global::System.UInt64) 88U)), (unchecked((global::System.UInt64) 8U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 area
        {
            get
            {
                // The last field, at bytes 96 to 99. The declared Size of 104 leaves 4 more bytes
                // after it.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 96U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 3U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 96U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

    }
}
