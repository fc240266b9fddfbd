using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    // The wrapper constructors of Page, as its sibling records declare them: the holder-only forms pass
    // Page's own struct id, the protected forms let derived pages (EndOfLicensePage) pass theirs.
    public unsafe partial class Page
    {
        internal Page(IStructHolder holder) : base(holder, 420085553u) {}

        internal Page(IStructHolder owner, void* pointer) : base(owner, pointer, 420085553u) {}

        protected Page(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected Page(IStructHolder holder, uint id) : base(holder, id) {}
    }
}
