/*
 * Wraps a native object and its service locator as a managed IQrCodeGenerationContext, handing
 * both to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  /// <inheritdoc/>
  internal class QrCodeGenerationContextProxy : BaseProxy, IQrCodeGenerationContext
  {
    /// <summary>
    /// The constructor is unsafe because it takes raw pointers. AcquireQrCode, the only interface
    /// member, is explicit and throws the NativeObjectCall.Absent() exception, so it never uses the
    /// callback and never sets controller.
    /// </summary>
    internal unsafe QrCodeGenerationContextProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }

    // Native calls: the product's object model is not here (as the neighbouring proxies).
    global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IQrCodeGenerationContext.AcquireQrCode(global::NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode.IRegistrationQrCodeRequestCallback callback, out global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController controller) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
