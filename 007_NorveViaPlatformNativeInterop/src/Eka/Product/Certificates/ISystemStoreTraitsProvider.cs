// Auto-generated code is not under our control.
#pragma warning disable 1591


namespace NorveVia.Platform.NativeInterop.Eka.Product.Certificates
{
  /// <summary>
  /// The traits of the system certificate stores, from the native object exposed through IObject.
  /// </summary>
  public interface ISystemStoreTraitsProvider : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
  {
    bool GetTraitsForSystemStores(ref System.Collections.Generic.IList<SystemStoreTraits> stores);
  }
}
#pragma warning restore 1591
