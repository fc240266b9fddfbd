// The text fields of the marketplace offer parts in Ipm.cs that their Equals and callers read. The layouts are
// inferred from the callers: the first text (Title, Link) at offset 0 where the wrappers read it, the others after
// it in the order the Equals methods touch them.
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public partial class MarketplaceProductPopup
    {
        public unsafe string Description
        {
            get
            {
                string result = new string(Module1.ReadNativeChars(&ToNativePopup()->description));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string DescriptionHtmlUri
        {
            get
            {
                string result = new string(Module1.ReadNativeChars(&ToNativePopup()->description_html_uri));
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class MarketplaceProductSystemRequirements
    {
        public unsafe string ButtonTitle
        {
            get
            {
                string result = new string(Module1.ReadNativeChars(&ToNativeSystemRequirements()->button_title));
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class MarketplaceProductAgreements
    {
        public unsafe string ButtonTitle
        {
            get
            {
                string result = new string(Module1.ReadNativeChars(&ToNativeAgreements()->button_title));
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace ipm
{
    public unsafe partial struct MarketplaceProductPopup
    {
        internal global::NativeLayouts.types.NativeCharBuffer title;
        internal global::NativeLayouts.types.NativeCharBuffer description;
        internal global::NativeLayouts.types.NativeCharBuffer description_html_uri;
    }

    public unsafe partial struct MarketplaceProductSystemRequirements
    {
        internal global::NativeLayouts.types.NativeCharBuffer link;
        internal global::NativeLayouts.types.NativeCharBuffer button_title;
    }

    public unsafe partial struct MarketplaceProductAgreements
    {
        internal global::NativeLayouts.types.NativeCharBuffer link;
        internal global::NativeLayouts.types.NativeCharBuffer button_title;
    }
}
