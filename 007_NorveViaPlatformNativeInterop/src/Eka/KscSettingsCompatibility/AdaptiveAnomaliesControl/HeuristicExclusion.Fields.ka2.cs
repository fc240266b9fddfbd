// The fields of the HeuristicExclusion record that its Equals compares beside its UserSid. The layout is inferred from the callers,
// not known: the fields follow in the order Equals reads them, after the UserSid vector at offset 0; a native text takes 32
// bytes, a vector 16, a state or percent 4 bytes (uint: the code names no enum for it), a duration or count 8.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl
{
    public partial class HeuristicExclusion
    {
        public unsafe string UserName
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 16)));
                global::System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 16), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string SourceProcessPath
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 48)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string SourceProcessHashSha256
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 80)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string SourceObjectPath
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 112)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string SourceObjectHashSha256
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 144)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string TargetProcessPath
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 176)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string TargetProcessHashSha256
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 208)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string TargetObjectPath
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 240)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string TargetObjectHashSha256
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 272)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string ExclDescription
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 304)));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
