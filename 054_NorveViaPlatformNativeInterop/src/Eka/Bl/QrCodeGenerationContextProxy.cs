using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  /// <inheritdoc/>
  internal class QrCodeGenerationContextProxy : BaseProxy, IQrCodeGenerationContext
  {
    /// <summary>
    /// Wraps a native object and its service locator; the base class holds both.
    /// </summary>
    internal unsafe QrCodeGenerationContextProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
  }
}
