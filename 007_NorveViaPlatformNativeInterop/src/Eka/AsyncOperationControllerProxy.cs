/*
 * Exposes a native object as IAsyncOperationController through BaseProxy. Wait, TimedWait and
 * Cancel, when called through the interface, each throw the exception from
 * NativeObjectCall.Absent() instead of returning.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class AsyncOperationControllerProxy : BaseProxy, IAsyncOperationController
  {
    /// <summary>
    /// Only forwards both pointers to BaseProxy.
    /// </summary>
    internal unsafe AsyncOperationControllerProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController.Wait() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The method body never reads the timeout, so the call throws for any value, zero
        /// included.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController.TimedWait(uint @timeout) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController.Cancel() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
