using System;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    // The ObjectsCount field that LicensedObjectT's Equals compares. The native layout is inferred from the
    // callers: a 4-byte count right after the 4-byte LicensedObjectId at offset 0 (a uint, as the Product.Licensing twin reads it).
    public partial class LicensedObjectT
    {
        public unsafe uint ObjectsCount
        {
            get
            {
                uint count = *(uint*)((byte*)GetNativeValue() + 4);
                GC.KeepAlive(this);
                return count;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 4) = value;
                GC.KeepAlive(this);
            }
        }
    }
}
