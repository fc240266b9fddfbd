using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ztna;

/// <summary>Не следует создавать экземпляры этой структуры, используйте вместо неё <see cref="IRaVpnTaskEvents"/></summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
// ReSharper disable once InconsistentNaming
internal struct RaVpnTaskEventsStub
{
#pragma warning disable CS0169, IDE0051
    /// <summary>
    /// Keeps 8-byte alignment while Size fixes the struct at 24 bytes to match the native object.
    /// </summary>
    private long alignment;
#pragma warning restore CS0169, IDE0051
}
