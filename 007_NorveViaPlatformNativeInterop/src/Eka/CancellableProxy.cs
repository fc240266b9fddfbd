/*
 * Exposes a native object as ICancellable through BaseProxy. Cancel throws the exception from
 * NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class CancellableProxy : BaseProxy, ICancellable
  {
    internal unsafe CancellableProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// No ResultCode comes back, so code holding this ICancellable from another call gets the
        /// throw when it cancels.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ICancellable.Cancel() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
