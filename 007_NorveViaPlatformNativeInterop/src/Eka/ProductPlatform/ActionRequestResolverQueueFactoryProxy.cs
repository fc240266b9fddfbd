/*
 * Presents a native object as IActionRequestResolverQueueFactory through BaseProxy. GetQueue
 * throws the exception from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class ActionRequestResolverQueueFactoryProxy : BaseProxy, IActionRequestResolverQueueFactory
  {
    /// <summary>
    /// Passes both pointers to BaseProxy.
    /// </summary>
    internal unsafe ActionRequestResolverQueueFactoryProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// No queue is returned, and the body neither keeps nor calls the callback.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueue global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueueFactory.GetQueue(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueueCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
