using System;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    // The count that Eka.licensing.facade.product.cs's Equals reads: a signed int at offset 4,
    // as LicensedObject.cs (left out as the repeat) reads it.
    public partial class LicensedObject
    {
        public unsafe int ObjectsCount
        {
            get
            {
                int result = *(int*)((byte*)GetNativeValue() + 4);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(int*)((byte*)GetNativeValue() + 4) = value;
                GC.KeepAlive(this);
            }
        }
    }
}
