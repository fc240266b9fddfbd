/*
 * Failure reasons from 0 to 3, with CertChained at 2.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Reports.KumaAgent
{
	public enum Reason
	{
		Unspecified,

		ClientCertificateDecryptFailed,

		CertChained,

		CertNotFound
	}
}
