// The name and the schedule data that Schedule's Equals compares after Id. The layout is inferred from the
// callers, not known: after the 4-byte Id at offset 0, a 32-byte native text at the next 8-byte boundary, then
// the data vector (taken as bytes, as the other byte vectors of this folder read).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl
{
    public partial class Schedule
    {
        public unsafe string Name
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 8)));
                global::System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 8), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<byte> Data
        {
            get
            {
                var result = new global::NorveVia.Platform.NativeInterop.Details.ByteVectorWrapper(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 40));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
