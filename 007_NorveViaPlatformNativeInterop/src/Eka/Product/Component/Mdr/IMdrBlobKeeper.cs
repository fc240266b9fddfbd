// Auto-generated code is not under our control.
#pragma warning disable 1591

using System.Xml.Serialization;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr
{
  /// <summary>
  /// Marker for a native object exposed through IObject.
  /// </summary>
  public interface IMdrBlobKeeper : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
  {
    // Fills blobInfo with the active blob's state, as the Kes MDR provider calls it.
    global::NorveVia.Platform.NativeInterop.Eka.ResultCode GetActiveBlobInfo(ref BlobInfo blobInfo);
  }
}
#pragma warning restore 1591
