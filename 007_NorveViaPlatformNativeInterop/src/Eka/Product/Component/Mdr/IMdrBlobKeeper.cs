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
  }
}
#pragma warning restore 1591
