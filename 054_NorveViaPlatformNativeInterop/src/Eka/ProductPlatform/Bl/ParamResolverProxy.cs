/*
 * Forwards a native object pointer and its service locator to BaseProxy as an IParamResolver, and
 * the class body holds only this constructor.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
  /// <inheritdoc/>
  internal class ParamResolverProxy : BaseProxy, IParamResolver
  {
    internal unsafe ParamResolverProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
  }
}
