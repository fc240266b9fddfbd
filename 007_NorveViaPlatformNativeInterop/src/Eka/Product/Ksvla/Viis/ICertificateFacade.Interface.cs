/*
 * Interop certificate contract. It fetches a host's chain, validates the chain for a ProductType
 * and service address, decodes one certificate into fields, and marks or clears trusted
 * certificates.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis;
	using global::System.Collections.Generic;
	using global::System.Runtime.InteropServices;

	[Interface(Id = 423916554)]
	public interface ICertificateFacade : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		ResultCode GetCertificateChain(string hostAddress, ushort hostPort, out IList<Certificate> certificateChain);

		ResultCode Validate(ProductType type, string serviceAddress, IList<Certificate> certificateChain, out IList<CertificateValidationResults> validationResults);

		ResultCode Decode(Certificate certificateData, out IList<CertificateField> fields);

		/// <summary>
		/// The certificate to trust is passed as raw bytes, along with a list of
		/// CertificateValidationResults, the same type that Validate returns.
		/// </summary>
		ResultCode MarkCertificateTrusted(ProductType type, IList<byte> certificate, IList<CertificateValidationResults> validationResults);

		[return: MarshalAs(UnmanagedType.U1)]
		bool RemoveAllTrustedCertificates(ProductType type);
	}
}
