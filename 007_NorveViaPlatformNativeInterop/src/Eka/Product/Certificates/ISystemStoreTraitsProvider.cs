// Auto-generated code is not under our control.
#pragma warning disable 1591


namespace NorveVia.Platform.NativeInterop.Eka.Product.Certificates
{
  /// <summary>
  /// Marker for a native object exposed through IObject.
  /// </summary>
  public interface ISystemStoreTraitsProvider : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
  {
  }
}
#pragma warning restore 1591
