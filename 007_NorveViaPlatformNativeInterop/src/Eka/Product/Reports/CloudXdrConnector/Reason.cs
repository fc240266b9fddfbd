/*
 * Failure reasons: Unspecified is 0 and ClientCertificateDecryptFailed is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Reports.CloudXdrConnector
{
	public enum Reason
	{
		Unspecified,

		ClientCertificateDecryptFailed
	}
}
