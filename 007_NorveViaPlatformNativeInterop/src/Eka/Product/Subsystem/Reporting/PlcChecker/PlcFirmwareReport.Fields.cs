// The field of PlcFirmwareReport.cs that its Equals reads and its file does not hold.
// The native layout gives no offset: inferred, laid out after the PlcReport fields, where
// PlcConnectionErrorReport.Fields.cs puts its Result; the firmware image is a native vector of bytes.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.PlcChecker
{
    public partial class PlcFirmwareReport
    {
        public unsafe global::System.Collections.Generic.IList<byte> Firmware
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Details.ByteVectorWrapper(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 160));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
