using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>Не следует создавать экземпляры этой структуры, используйте вместо неё <see cref="IActionRequestResolverQueueCallback"/></summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
// ReSharper disable once InconsistentNaming
internal struct ActionRequestResolverQueueCallbackStub
{
#pragma warning disable CS0169, IDE0051
    /// <summary>
    /// Placeholder field giving 8-byte alignment; the 24-byte size comes from the layout attribute.
    /// </summary>
    private long alignment;
#pragma warning restore CS0169, IDE0051
    // The GCHandle of the managed callback object; offset 8 (after the native vtable) is inferred.
    internal long _Object;
}
