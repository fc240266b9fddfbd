using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>Не следует создавать экземпляры этой структуры, используйте вместо неё <see cref="IAdvancedDisinfectionEvents"/></summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
// ReSharper disable once InconsistentNaming
internal struct AdvancedDisinfectionEventsStub
{
#pragma warning disable CS0169, IDE0051
    /// <summary>
    /// Alignment-only field; the struct is sized to 24 bytes to mirror the native events object.
    /// </summary>
    private long alignment;
#pragma warning restore CS0169, IDE0051
}
