/*
 * Maps a 104-byte native record, made of an embedded IP record and a 64-bit number, onto
 * properties. The embedded record occupies 80 bytes starting at offset 16, so the 8-byte value
 * follows at 96 and ends at 104, the declared Size. The constructors mirror those of the other
 * PragueStruct wrappers.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (unchecked((uint) 3998155520U)), Size = (unchecked((uint) 104U)))]
    public class IdsBannedHost : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal IdsBannedHost(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder)
        {
        }

        protected IdsBannedHost(global::System.UInt32 id)
            : base(id)
        {
        }

        public IdsBannedHost()
            : base((unchecked((uint) 3998155520U)))
        {
        }

        public virtual global::NorveVia.Platform.NativeInterop.Structs.IP IP
        {
            get
            {
                // GetStruct receives the region that starts at 16 and spans 80 bytes, and it
                // returns an IP over that region.
                global::NorveVia.Platform.NativeInterop.Structs.IP Ø = NativeInteropDetailsIpcHelpers.GetStruct<global::NorveVia.Platform.NativeInterop.Structs.IP>(this.Holder, (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 80U)), (unchecked((global::System.UInt64) 0U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                // There is no reference slot to overwrite here. The setter fetches the embedded IP
                // through the getter and applies value to it with op_Assign.
                this.IP.op_Assign(value);
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt64 Time
        {
            get
            {
                global::System.UInt64 Ø = NativeInteropDetailsIpcHelpers.GetUint64(this.Holder, (unchecked((global::System.UInt64) 96U)), (unchecked((global::System.UInt64) 8U)), (unchecked((global::System.UInt64) 1U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                // The unsigned 64-bit value is written with SetInt64 into the 8-byte slot at 96.
                NativeInteropDetailsIpcHelpers.SetInt64(value, this.Holder, (unchecked((global::System.UInt64) 96U)), (unchecked((global::System.UInt64) 8U)));
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
