/*
 * Wraps a native object as IActionRequestResolverQueue through BaseProxy. Both ResolveNextAction
 * and IsEmpty throw the exception from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class ActionRequestResolverQueueProxy : BaseProxy, IActionRequestResolverQueue
  {
    internal unsafe ActionRequestResolverQueueProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// The body never calls the resolver passed in.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueue.ResolveNextAction(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolver @resolver) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws instead of answering, so a loop that polls IsEmpty ends on the exception rather
        /// than on true.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueue.IsEmpty() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
