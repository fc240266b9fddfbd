using System;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    // The Level field that ComponentFunctionalityT's Equals compares. The native layout is inferred from the
    // callers: a 4-byte level right after the 4-byte ComponentId at offset 0 (as the Product.Licensing twin reads it, a uint).
    public partial class ComponentFunctionalityT
    {
        public unsafe uint Level
        {
            get
            {
                uint level = *(uint*)((byte*)GetNativeValue() + 4);
                GC.KeepAlive(this);
                return level;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 4) = value;
                GC.KeepAlive(this);
            }
        }
    }
}
