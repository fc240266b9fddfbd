/*
 * Exposes two text fields of a 160-byte native record as properties that read and write directly
 * into the storage behind the inherited Holder. Each accessor passes the helper a byte offset and
 * a slot width, and the getters also pass a sequence number that counts from 0 in declaration
 * order.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (unchecked((uint) 3358656686U)), Size = (unchecked((uint) 160U)))]
    public class AttachedDiskEncryptionConfirm : global::NorveVia.Platform.NativeInterop.Structs.TaskAskAction
    {
        public virtual global::System.String DeviceInstanceId
        {
            get
            {
                // Offset 128 lies past the inherited part. Together with the 16-byte slot at 144,
                // the last field ends at 160, which is the declared Size.
                global::System.String Ø = NativeInteropDetailsIpcHelpers.GetString(this.Holder, (unchecked((global::System.UInt64) 128U)), (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 0U)));
                // KeepAlive keeps this wrapper reachable until the helper call returns, so it is
                // not collected while the call still uses its Holder.
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetString(value, this.Holder, (unchecked((global::System.UInt64) 128U)), (unchecked((global::System.UInt64) 16U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.String DeviceFriendlyName
        {
            get
            {
                global::System.String Ø = NativeInteropDetailsIpcHelpers.GetString(this.Holder, (unchecked((global::System.UInt64) 144U)), (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 1U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetString(value, this.Holder, (unchecked((global::System.UInt64) 144U)), (unchecked((global::System.UInt64) 16U)));
                global::System.GC.KeepAlive(this);
            }
        }

    }
}
