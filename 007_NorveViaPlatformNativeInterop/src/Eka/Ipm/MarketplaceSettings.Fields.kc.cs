// The fields of MarketplaceSettings that its Equals and its callers read.
// The layout of ipm.MarketplaceSettings is inferred from the callers: the CustomizableItem base first, then the fields in the order
// its Equals touches them.
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public unsafe partial class MarketplaceSettings
    {
        public bool Enabled
        {
            get
            {
                bool result = NativePointer()->enabled != 0;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public string Title
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&NativePointer()->title));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public string Subtitle
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&NativePointer()->subtitle));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public LinkLocation TermsOfUseLinkLocation
        {
            get
            {
                LinkLocation result = (LinkLocation)NativePointer()->terms_of_use_link_location;
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace ipm
{
    public unsafe partial struct MarketplaceSettings
    {
        internal global::product_platform.ipm.CustomizableItem customizable_item;
        internal byte enabled;
        internal global::NativeLayouts.types.NativeTextBuffer title;
        internal global::NativeLayouts.types.NativeTextBuffer subtitle;
        internal uint terms_of_use_link_location;
    }
}
