// The fields of CertificateField that its Equals reads and its file does not hold. The native layout gives no
// offsets: inferred as the other records' fields are (the field's id a 4-byte value in an 8-byte slot at 0, its
// value a 32-byte text after it). The fields come from the certificate facade's Decode and are only read.
namespace NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis
{
    public partial class CertificateField
    {
        public unsafe uint FieldId
        {
            get { var value = *((uint*)GetNativeValue()); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string FieldValue
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); global::System.GC.KeepAlive(this); return value; }
        }
    }
}
