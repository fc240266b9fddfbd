// The fields of SupportChatLinkSettings that its Equals and its callers read.
// The layout of ipm.SupportChatLinkSettings is inferred from the callers: the CustomizableItem base first, then the fields in the order
// its Equals touches them.
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public unsafe partial class SupportChatLinkSettings
    {
        public string Title
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&NativePointer()->title));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public string Description
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&NativePointer()->description));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public string ChatUri
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&NativePointer()->chat_uri));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public bool DisableSupportChatLink
        {
            get
            {
                bool result = NativePointer()->disable_support_chat_link != 0;
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace ipm
{
    public unsafe partial struct SupportChatLinkSettings
    {
        internal global::product_platform.ipm.CustomizableItem customizable_item;
        internal global::NativeLayouts.types.NativeTextBuffer title;
        internal global::NativeLayouts.types.NativeTextBuffer description;
        internal global::NativeLayouts.types.NativeTextBuffer chat_uri;
        internal byte disable_support_chat_link;
    }
}
