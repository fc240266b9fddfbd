namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    // The application action's own fields, which its Equals compares. The layout is inferred from
    // the callers, in the order Equals reads them: they follow the inherited CustomizableItem part
    // (content id and flag, 16 bytes), the 32-bit action type, then three text fields of 8 bytes
    // like the inherited content id. The real offsets are not known.
    public partial class ApplicationAction
    {
        public unsafe uint Type
        {
            get
            {
                uint result = *(uint*)((byte*)GetNativeValue() + 16);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string Name => ReadText(24);

        public unsafe string Target => ReadText(32);

        public unsafe string ParentContentId => ReadText(40);

        private unsafe string ReadText(int offset)
        {
            string text = new string(Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + offset)));
            System.GC.KeepAlive(this);
            return text;
        }
    }
}
