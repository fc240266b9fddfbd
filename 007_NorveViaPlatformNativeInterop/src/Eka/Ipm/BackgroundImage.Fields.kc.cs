// The margins of BackgroundImage that its Equals reads.
// The layout of ipm.BackgroundImage is inferred from the callers: the content uri first (its own file reads it at offset 0), then the fields in the order
// its Equals touches them.
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public unsafe partial class BackgroundImage
    {
        public uint LeftMargin
        {
            get
            {
                uint result = NativePointer()->left_margin;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public uint RightMargin
        {
            get
            {
                uint result = NativePointer()->right_margin;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public uint TopMargin
        {
            get
            {
                uint result = NativePointer()->top_margin;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public uint BottomMargin
        {
            get
            {
                uint result = NativePointer()->bottom_margin;
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace ipm
{
    public unsafe partial struct BackgroundImage
    {
        internal global::NativeLayouts.types.NativeCharBuffer content_uri;
        internal uint left_margin;
        internal uint right_margin;
        internal uint top_margin;
        internal uint bottom_margin;
    }
}
