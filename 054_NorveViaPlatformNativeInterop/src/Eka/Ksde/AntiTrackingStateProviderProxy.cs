/*
 * Wraps a native object and its service locator as a managed IAntiTrackingStateProvider, and
 * BaseProxy receives both from the constructor.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
  /// <inheritdoc/>
  internal class AntiTrackingStateProviderProxy : BaseProxy, IAntiTrackingStateProvider
  {
    internal unsafe AntiTrackingStateProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// GetState is reachable only through the interface. It throws the
        /// NativeObjectCall.Absent() exception at once, so the ref state keeps the value the caller
        /// passed.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IAntiTrackingStateProvider.GetState(ref global::NorveVia.Platform.NativeInterop.Eka.Ksde.AntitrackingState @state) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
