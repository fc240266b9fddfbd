/*
 * Extends ProtectionStatisticsEx, whose part ends at offset 168, into a 248-byte record of six
 * unsigned counters and a text label. This Size matches the 248-byte region that
 * PortableScannerSessionStatistics passes to GetStruct for its OdsStatistics field, where this
 * type describes an embedded region of a larger record. Each accessor reads or writes one slot in
 * the Holder storage, and the getters pass a sequence number from 0 to 6 in declaration order.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (unchecked((uint) 3212730368U)), Size = (unchecked((uint) 248U)))]
    public class ProtectionCounters : global::NorveVia.Platform.NativeInterop.Structs.ProtectionStatisticsEx
    {
        public virtual global::System.UInt32 FirstCount
        {
            get
            {
                // The counters at 168, 172 and 176 are packed back to back, 4 bytes each.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 168U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 0U)));
                // KeepAlive keeps this wrapper reachable until the helper returns, so it is not
                // collected while the call still uses its Holder.
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                // Each setter writes the same offset and width as its matching getter but does not
                // pass the sequence number.
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 168U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 SecondCount
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 172U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 1U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 172U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 ThirdCount
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 176U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 2U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 176U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.String Label
        {
            get
            {
                // Bytes 180 to 183 are left unused, which places the 16-byte label at 184 to 199.
                global::System.String Ø = NativeInteropDetailsIpcHelpers.GetString(this.Holder, (unchecked((global::System.UInt64) 184U)), (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 3U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetString(value, this.Holder, (unchecked((global::System.UInt64) 184U)), (unchecked((global::System.UInt64) 16U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 FourthCount
        {
            get
            {
                // Counting resumes directly after the label at 200. The three counters from here
                // take bytes 200 to 211.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 200U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 200U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 FifthCount
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 204U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 5U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 204U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 SixthCount
        {
            get
            {
                // Ends at byte 212. No property in this class maps the bytes from 212 up to the
                // declared 248.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 208U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 6U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 208U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

    }
}
