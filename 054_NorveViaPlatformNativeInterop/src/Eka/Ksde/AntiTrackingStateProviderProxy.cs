using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
  /// <inheritdoc/>
  internal class AntiTrackingStateProviderProxy : BaseProxy, IAntiTrackingStateProvider
  {
    /// <summary>
    /// Wraps a native object and its service locator; the base class holds both.
    /// </summary>
    internal unsafe AntiTrackingStateProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
  }
}
