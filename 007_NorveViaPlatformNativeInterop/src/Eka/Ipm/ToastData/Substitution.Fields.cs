using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm.ToastData
{
    // The fields that Equals and the toast builders read after Name. Offsets follow Name with the
    // sizes the other eka wrappers use: 32 bytes a native text, 4 an enum.
    public partial class Substitution
    {
        public unsafe SubstitutionType Type
        {
            get
            {
                SubstitutionType result = (SubstitutionType)(*(uint*)((byte*)GetNativeValue() + 32));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string Value
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 36)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
