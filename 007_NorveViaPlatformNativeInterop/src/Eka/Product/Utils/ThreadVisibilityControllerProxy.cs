/*
 * Wraps a native object as IThreadVisibilityController through BaseProxy. Its one setter throws
 * the exception from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Utils
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class ThreadVisibilityControllerProxy : BaseProxy, IThreadVisibilityController
  {
    internal unsafe ThreadVisibilityControllerProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// The body never reads pid or visible, so the call throws for any process id, zero or
        /// negative included.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Utils.IThreadVisibilityController.SetThreadVisibilityForced(long @pid, bool @visible) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
