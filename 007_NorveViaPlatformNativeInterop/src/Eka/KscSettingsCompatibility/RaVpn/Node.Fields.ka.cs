// The Address of a VPN node, which its Equals compares and the node view models read, written as its
// Title beside it. The native layout is inferred from those callers, not known: the title first, the
// address after it, one 8-byte slot each as the other layout structs of this folder give them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn
{
    public partial class Node
    {
        public unsafe string Address
        {
            get
            {
                var native = (global::ksc_settings_compatibility.RaVpn.Node*)GetNativeValue();
                var value = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)(&native->Address)));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

namespace ksc_settings_compatibility.RaVpn
{
    public unsafe partial struct Node
    {
        internal long Title;
        internal long Address;
    }
}
