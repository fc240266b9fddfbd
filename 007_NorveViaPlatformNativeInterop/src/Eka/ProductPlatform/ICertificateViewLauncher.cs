/*
 * Declares a native launcher that shows a certificate's properties. Unlike most interfaces here,
 * it does not extend IDisposable.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::ICertificateViewLauncher</c>
/// (prague/AVP/eka/core/include/evvivo/platform/nativeinterop/eka/product/platform/certificateviewlauncher.h).</para>
/// </remarks>
[Interface(Id = 2711791190)]
public interface ICertificateViewLauncher : IUnknownInterface
{
    /// <summary>
    /// certificateBody holds the raw certificate bytes as an IList, pid names a process, and the
    /// outcome is a ResultCode.
    /// </summary>
    ResultCode ShowCertificateProperties(string certificateTitle, IList<byte> certificateBody, long pid);
}
