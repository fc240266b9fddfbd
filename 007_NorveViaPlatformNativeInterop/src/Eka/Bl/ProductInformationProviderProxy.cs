using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class ProductInformationProviderProxy : BaseProxy, IProductInformationProvider
  {
    /// <summary>
    /// Passes the native object and service locator straight to BaseProxy; this proxy adds no
    /// members.
    /// </summary>
    internal unsafe ProductInformationProviderProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductInformationProvider.GetProductType(ref string @productType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductInformationProvider.GetProductName(ref string @productName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductInformationProvider.GetProductVersion(ref string @version) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductInformationProvider.IsUnifiedApplication() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
