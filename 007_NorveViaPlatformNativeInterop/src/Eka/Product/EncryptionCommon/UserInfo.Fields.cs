using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    // The name that UserInfo's Equals reads: a 32-byte native text right after the Sid text (layout
    // inferred from the callers; the native layouts give no offsets).
    public partial class UserInfo
    {
        public unsafe string Name
        {
            get
            {
                string ret = new string(Module1.ReadNativeChars((NativeCharBuffer*)((byte*)GetNativeValue() + 32)));
                GC.KeepAlive(this);
                return ret;
            }
        }
    }
}
