/*
 * Starts a product catalog request whose outcome goes to the passed ICatalogRequestCallback; the
 * returned ICancellable handle belongs to that one request.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat
{
	[Interface(Id = 0xD5F59213)]
	public interface IProductCatalogProvider : IUnknownInterface, IDisposable
	{
		ICancellable RequestProductCatalog(NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.ICatalogRequestCallback callback);
	}
}
