/*
 * Reserves an opaque 16-byte native block, aligned to 4 bytes by its int field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ui_settings
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct UiSettings
    {
        private int storage;
    }
}
