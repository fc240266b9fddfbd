using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>Не следует создавать экземпляры этой структуры, используйте вместо неё <see cref="IAggregatedAgreementsEvents"/></summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
// ReSharper disable once InconsistentNaming
internal struct AggregatedAgreementsEventsStub
{
#pragma warning disable CS0169, IDE0051
    /// <summary>
    /// Alignment-only field; keep Size at 24 to mirror the native agreements events object.
    /// </summary>
    private long alignment;
#pragma warning restore CS0169, IDE0051
}
