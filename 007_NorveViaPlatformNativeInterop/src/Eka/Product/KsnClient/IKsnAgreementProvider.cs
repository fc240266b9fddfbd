/*
 * Interop contract that fills a caller-supplied Ksn value with the current agreement and returns a
 * one-byte bool for the outcome.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.KsnClient
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::NorveVia.Platform.NativeInterop.Eka.Product.Ksn;
	using global::System.Runtime.InteropServices;

	[Interface(Id = 2936410124)]
	public interface IKsnAgreementProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetCurrentKsnAgreement(ref global::NorveVia.Platform.NativeInterop.Eka.Product.Ksn.Ksn agrement);
	}
}
