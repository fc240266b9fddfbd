/*
 * Adds a single unsigned field to the TaskSettings layout at offset 64, giving a 72-byte record.
 * It sits at the same offset as executionMode in LargeFilesScanTaskSettings, because both classes
 * build on the same base.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (unchecked((uint) 3490823988U)), Size = (unchecked((uint) 72U)))]
    public class RegistryScanTaskSettings : global::NorveVia.Platform.NativeInterop.Structs.TaskSettings
    {
        public virtual global::System.UInt32 executionMode
        {
            get
            {
                // Occupies bytes 64 to 67. Bytes 68 to 71 fill out the declared Size of 72.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 64U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 0U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 64U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

    }
}
