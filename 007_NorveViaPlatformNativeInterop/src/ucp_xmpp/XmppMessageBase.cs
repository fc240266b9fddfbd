/*
 * Reserves an opaque 112-byte native block, aligned to 8 bytes and flagged for possible overflow.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ucp_xmpp
{
    [StructLayout(LayoutKind.Sequential, Size = 112)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct XmppMessageBase
    {
        private long storage;
    }
}
