/*
 * Same four values as KumaAgent.Reason, from Unspecified 0 to CertNotFound 3.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Reports.SiemTelemetry
{
	public enum Reason
	{
		Unspecified,

		ClientCertificateDecryptFailed,

		CertChained,

		CertNotFound
	}
}
