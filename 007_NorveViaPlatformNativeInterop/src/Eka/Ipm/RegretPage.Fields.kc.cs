// The fields of RegretPage that its Equals and its callers read.
// The layout of ipm.RegretPage is inferred from the callers: the CustomizableItem base first, then the fields in the order
// its Equals touches them.
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public unsafe partial class RegretPage
    {
        public bool Enable
        {
            get
            {
                bool result = NativePointer()->enable != 0;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public string Url
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&NativePointer()->url));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public string ContentUri
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&NativePointer()->content_uri));
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace ipm
{
    public unsafe partial struct RegretPage
    {
        internal global::product_platform.ipm.CustomizableItem customizable_item;
        internal byte enable;
        internal global::NativeLayouts.types.NativeTextBuffer url;
        internal global::NativeLayouts.types.NativeTextBuffer content_uri;
    }
}
