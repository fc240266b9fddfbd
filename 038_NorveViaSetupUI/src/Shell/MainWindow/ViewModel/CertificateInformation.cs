/*
 * Immutable holder for a certificate's subject, validity dates, thumbprint and serial number; each
 * value is kept as the string passed to the constructor, with no parsing or validation.
 */
namespace NorveVia.Setup.UI.Shell.MainWindow.ViewModel
{
	public sealed class CertificateInformation
	{
		public CertificateInformation(string subject, string validFrom, string validUntil, string thumbprint, string serialNumber)
		{
			Subject = subject;
			ValidFrom = validFrom;
			ValidUntil = validUntil;
			Thumbprint = thumbprint;
			SerialNumber = serialNumber;
		}

		public string Subject { get; }
		public string ValidFrom { get; }
		public string ValidUntil { get; }
		public string Thumbprint { get; }
		public string SerialNumber { get; }
	}
}
