/*
 * Presents a native object as IProxyAuth through BaseProxy. Its one member throws the exception
 * from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class ProxyAuthProxy : BaseProxy, IProxyAuth
  {
    internal unsafe ProxyAuthProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// Callers receive the throw instead of a bool.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProxyAuth.ResetLastProxyRequestCanceledByUser() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
