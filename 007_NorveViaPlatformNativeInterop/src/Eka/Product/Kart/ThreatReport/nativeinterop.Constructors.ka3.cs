// The constructors that the derived threat events' callers use and nativeinterop.cs
// doesn't declare, written as the sibling wrappers declare theirs, with each type's own struct id.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport
{
    public partial class ThreatEvent
    {
        internal ThreatEvent(IStructHolder holder) : base(holder, 195572494U) { }
        internal unsafe ThreatEvent(IStructHolder owner, void* pointer) : base(owner, pointer, 195572494U) { }
        protected unsafe ThreatEvent(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected ThreatEvent(IStructHolder holder, uint id) : base(holder, id) { }
    }

    public partial class RemoteThreatEvent
    {
        internal RemoteThreatEvent(IStructHolder holder) : base(holder, 3778653298U) { }
        internal unsafe RemoteThreatEvent(IStructHolder owner, void* pointer) : base(owner, pointer, 3778653298U) { }
        protected unsafe RemoteThreatEvent(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected RemoteThreatEvent(IStructHolder holder, uint id) : base(holder, id) { }
    }
}
