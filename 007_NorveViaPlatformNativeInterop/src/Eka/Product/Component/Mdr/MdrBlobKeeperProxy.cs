using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class MdrBlobKeeperProxy : BaseProxy, IMdrBlobKeeper
  {
    /// <summary>
    /// Passes the native object and service locator straight to BaseProxy; no extra state.
    /// </summary>
    internal unsafe MdrBlobKeeperProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }

    // No native method stands behind it here.
    global::NorveVia.Platform.NativeInterop.Eka.ResultCode IMdrBlobKeeper.GetActiveBlobInfo(ref BlobInfo blobInfo) => throw NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
