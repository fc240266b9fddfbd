/*
 * Wraps a native object pointer as IRequestCompleteCallback by passing it to BaseProxy. Both
 * interface members only throw the exception that NativeObjectCall.Absent() returns.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class RequestCompleteCallbackProxy : BaseProxy, IRequestCompleteCallback
  {
    /// <summary>
    /// Keeps nothing itself; the object and service locator pointers go straight to BaseProxy.
    /// </summary>
    internal unsafe RequestCompleteCallbackProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// Throws before any result exists, so a caller gets neither true nor false.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IRequestCompleteCallback.RequestResolved(int @result, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @response) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IRequestCompleteCallback.Pend(uint @duration) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
