// The constructors that these HIPS wrappers' callers use (a holder, or an owner and a pointer into its record)
// and their files don't declare, written as the sibling wrappers declare theirs, with each type's own struct id.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public partial class HipsSettings
    {
        internal HipsSettings(IStructHolder holder) : base(holder, 3912096438u) { }
        internal unsafe HipsSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3912096438u) { }
        protected unsafe HipsSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected HipsSettings(IStructHolder holder, uint id) : base(holder, id) { }
    }

    public partial class FirewallSettings
    {
        internal FirewallSettings(IStructHolder holder) : base(holder, 4219581393u) { }
        internal unsafe FirewallSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 4219581393u) { }
        protected unsafe FirewallSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected FirewallSettings(IStructHolder holder, uint id) : base(holder, id) { }
    }

    public partial class Application
    {
        internal Application(IStructHolder holder) : base(holder, 1458949221u) { }
        internal unsafe Application(IStructHolder owner, void* pointer) : base(owner, pointer, 1458949221u) { }
        protected unsafe Application(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected Application(IStructHolder holder, uint id) : base(holder, id) { }
    }

    public partial class ApplicationGroup
    {
        internal ApplicationGroup(IStructHolder holder) : base(holder, 2661714347u) { }
        internal unsafe ApplicationGroup(IStructHolder owner, void* pointer) : base(owner, pointer, 2661714347u) { }
        protected unsafe ApplicationGroup(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected ApplicationGroup(IStructHolder holder, uint id) : base(holder, id) { }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    public partial class IpAddressWithMask
    {
        internal IpAddressWithMask(IStructHolder holder) : base(holder, 1143071574u) { }
        internal unsafe IpAddressWithMask(IStructHolder owner, void* pointer) : base(owner, pointer, 1143071574u) { }
        protected unsafe IpAddressWithMask(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected IpAddressWithMask(IStructHolder holder, uint id) : base(holder, id) { }
    }
}
