/*
 * Declares an opaque 24-byte native class placeholder; Size pads it past its single 8-byte field.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    struct WeakSettingsScanStateEventsStub
    {
      long _padding;
    }
}
