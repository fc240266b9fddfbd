/*
 * Adds three fields to the TaskHeader layout, which ends at offset 80 here, to make a 144-byte
 * record. The fields are a numeric value, a 48-byte string slot handled by the String8 helpers,
 * and a trailing unsigned value. Each accessor works directly on the Holder storage and calls
 * KeepAlive afterwards. Because the class is partial, other declarations can add members to it.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (unchecked((uint) 3665707070U)), Size = (unchecked((uint) 144U)))]
    public partial class PrDenyPasswordTransferAskAction : global::NorveVia.Platform.NativeInterop.Structs.TaskHeader
    {
        public virtual global::System.UInt32 pid
        {
            get
            {
                // The first slot past the TaskHeader part, starting at offset 80.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 80U)), (unchecked((global::System.UInt64) 8U)), (unchecked((global::System.UInt64) 0U)));
                // KeepAlive keeps this wrapper reachable until the helper returns, so it is not
                // collected while its Holder is in use.
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 80U)), (unchecked((global::System.UInt64) 8U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.String domain
        {
            get
            {
                // GetString8 and SetString8 work on a 48-byte slot from 88 to 135, three times the
                // 16 bytes that the GetString fields in these files use.
                global::System.String Ø = NativeInteropDetailsIpcHelpers.GetString8(this.Holder, (unchecked((global::System.UInt64) 88U)), (unchecked((global::System.UInt64) 48U)), (unchecked((global::System.UInt64) 1U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetString8(value, this.Holder, (unchecked((global::System.UInt64) 88U)), (unchecked((global::System.UInt64) 48U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 result
        {
            get
            {
                // Occupies bytes 136 to 139, directly after the string slot. No property here maps
                // the last 4 bytes before the declared 144.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 136U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 2U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 136U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

    }
}
