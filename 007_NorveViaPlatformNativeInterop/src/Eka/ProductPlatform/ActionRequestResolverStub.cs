using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>Не следует создавать экземпляры этой структуры, используйте вместо неё <see cref="IActionRequestResolver"/></summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
// ReSharper disable once InconsistentNaming
internal struct ActionRequestResolverStub
{
#pragma warning disable CS0169, IDE0051
    /// <summary>
    /// Alignment-only field; the 24-byte Size must stay in step with the native resolver object.
    /// </summary>
    private long alignment;
#pragma warning restore CS0169, IDE0051
}
