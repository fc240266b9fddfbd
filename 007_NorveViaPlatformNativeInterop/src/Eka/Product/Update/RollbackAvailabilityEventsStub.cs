using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Update;

/// <summary>Не следует создавать экземпляры этой структуры, используйте вместо неё <see cref="IRollbackAvailabilityEvents"/></summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
// ReSharper disable once InconsistentNaming
internal struct RollbackAvailabilityEventsStub
{
#pragma warning disable CS0169, IDE0051
    /// <summary>
    /// The only field gives the struct 8-byte alignment, while Size pads it to 24 bytes; both must
    /// match the native object layout.
    /// </summary>
    private long alignment;
#pragma warning restore CS0169, IDE0051
}
