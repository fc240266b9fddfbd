/*
 * Receives the outcome of a product catalog request: OnSuccess gets the ProductCatalog and OnError
 * gets an int result code, each returning a bool marshaled as one byte.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat
{
	[Interface(Id = 0xDB4276F3)]
	public interface ICatalogRequestCallback : IUnknownInterface
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnSuccess(ProductCatalog catalog);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnError(int resultCode);
	}
}
