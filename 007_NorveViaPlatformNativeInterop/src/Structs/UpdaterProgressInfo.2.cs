/*
 * Extends TaskStatistics, whose part ends at offset 32, with five unsigned progress values and two
 * strings, making a 168-byte record. Every property has a getter and a setter that go directly to
 * the Holder storage, passing offset and width, and the getters add a sequence number from 0 to 6.
 * Nothing here computes one value from another: Percent is stored and read as its own field, not
 * derived from Current and Total.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (unchecked((uint) 3475383205U)), Size = (unchecked((uint) 168U)))]
    public class UpdaterProgressInfo : global::NorveVia.Platform.NativeInterop.Structs.TaskStatistics
    {
        public virtual global::System.UInt32 Current
        {
            get
            {
                // Current, Total, Percent, DownloadedSizeTotal and DownloadSpeed are packed at 32,
                // 36, 40, 44 and 48, 4 bytes each.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 32U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 0U)));
                // KeepAlive keeps this wrapper reachable until the helper returns, so it is not
                // collected while the call still uses its Holder.
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 32U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 Total
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 36U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 1U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 36U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 Percent
        {
            get
            {
                // This value is stored independently, so setting Current or Total leaves this slot
                // unchanged. A writer that changes them must also set Percent if it should match.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 40U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 2U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 40U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 DownloadedSizeTotal
        {
            get
            {
                // This is a 32-bit unsigned slot, so the largest value it can hold is
                // 4,294,967,295.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 44U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 3U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 44U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 DownloadSpeed
        {
            get
            {
                // Occupies bytes 48 to 51. Bytes 52 to 55 are unused, and the first string slot
                // begins at 56.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 48U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 48U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.String SelectedSource
        {
            get
            {
                // A 48-byte String8 slot from 56 to 103, followed directly by FileName.
                global::System.String Ø = NativeInteropDetailsIpcHelpers.GetString8(this.Holder, (unchecked((global::System.UInt64) 56U)), (unchecked((global::System.UInt64) 48U)), (unchecked((global::System.UInt64) 5U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetString8(value, this.Holder, (unchecked((global::System.UInt64) 56U)), (unchecked((global::System.UInt64) 48U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.String FileName
        {
            get
            {
                // The second 48-byte String8 slot, from 104 to 151. The declared Size of 168
                // leaves 16 bytes after it that no property here maps.
                global::System.String Ø = NativeInteropDetailsIpcHelpers.GetString8(this.Holder, (unchecked((global::System.UInt64) 104U)), (unchecked((global::System.UInt64) 48U)), (unchecked((global::System.UInt64) 6U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetString8(value, this.Holder, (unchecked((global::System.UInt64) 104U)), (unchecked((global::System.UInt64) 48U)));
                global::System.GC.KeepAlive(this);
            }
        }

    }
}
