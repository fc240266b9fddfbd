using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>Не следует создавать экземпляры этой структуры, используйте вместо неё <see cref="ICertificateViewLauncher"/></summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
// ReSharper disable once InconsistentNaming
internal struct CertificateViewLauncherStub
{
#pragma warning disable CS0169, IDE0051
    /// <summary>
    /// Alignment-only field; keep the 24-byte Size matched to the native launcher object.
    /// </summary>
    private long alignment;
#pragma warning restore CS0169, IDE0051
}
