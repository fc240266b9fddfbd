using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using ProductCatalog = NorveVia.Platform.NativeInterop.Eka.Garratra.AcquisitionOffer.V2.ProductCat.ProductCatalog;

// Moved unchanged out of Ksde.Common.Pending.cs (left out); the catalog they pass is the
// Garratra spelling's product catalog (Structs.cs).
namespace NorveVia.Platform.NativeInterop.Eka.Ksde.AcquisitionOffer.V2.ProductCat {

[Interface(Id = 599071875)]
public interface ICatalogRequestCallback : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnSuccess(ProductCatalog catalog);

	/// <summary>
	/// Receives the raw native result code as an int, not a ResultCode.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnError(int resultCode);
};

[Interface(Id = 755169379)]
public interface IProductCatalogProvider : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	/// <summary>
	/// The returned handle cancels the pending catalog request.
	/// </summary>
	ICancellable RequestProductCatalog(ICatalogRequestCallback callback);
};

}
