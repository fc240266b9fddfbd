using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // The field that Equals compares and the custom icon service sets on a record it makes itself. The
    // layout is inferred: the record holds the icon alone, at offset 0.
    public partial class UiProductIconSettings
    {
        public UiProductIconSettings() { }

        public unsafe ProductIcon Type
        {
            get
            {
                var result = (ProductIcon)(*(uint*)GetNativeValue());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)GetNativeValue() = (uint)value;
                GC.KeepAlive(this);
            }
        }
    }
}
