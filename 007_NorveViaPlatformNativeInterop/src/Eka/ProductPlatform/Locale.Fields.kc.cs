// The rest of Locale: the customization field that its Equals compares, and the new record with settable fields that the
// Kis registration (013) builds with an initializer. The layout is inferred from the callers: the locale text sits at
// offset 0 (LocaleProperty reads it there), the customization text follows it.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class Locale
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public Locale()
        {
        }

        public unsafe string Customization
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToLocaleNativePointer()->Customization));
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToLocaleNativePointer()->Customization, value);
                System.GC.KeepAlive(this);
            }
        }
    }
}

namespace product_platform
{
    public unsafe partial struct Locale
    {
        internal NativeLayouts.types.NativeTextBuffer LocaleText;
        internal NativeLayouts.types.NativeTextBuffer Customization;
    }
}
