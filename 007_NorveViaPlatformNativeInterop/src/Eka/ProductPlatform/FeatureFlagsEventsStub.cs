using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>Не следует создавать экземпляры этой структуры, используйте вместо неё <see cref="IFeatureFlagsEvents"/></summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
// ReSharper disable once InconsistentNaming
internal struct FeatureFlagsEventsStub
{
#pragma warning disable CS0169, IDE0051
    /// <summary>
    /// Alignment-only field; the 24-byte Size mirrors the native feature flags events object.
    /// </summary>
    private long alignment;
#pragma warning restore CS0169, IDE0051
}
