// The favicon size's second field, which FaviconSize.cs compares but does not declare: the height
// follows the width (layout inferred: two 4-byte counts).
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class FaviconSize
    {
        public unsafe uint Height
        {
            get
            {
                uint result = (uint)(*(int*)((byte*)GetNativeValue() + 4));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(int*)((byte*)GetNativeValue() + 4) = (int)value;
                GC.KeepAlive(this);
            }
        }
    }
}
