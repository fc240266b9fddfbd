/*
 * Wraps a native object pointer and its service locator as a managed IAgreementsPath, passing both
 * to BaseProxy and adding no members.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  /// <inheritdoc/>
  internal class AgreementsPathProxy : BaseProxy, IAgreementsPath
  {
    internal unsafe AgreementsPathProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
  }
}
