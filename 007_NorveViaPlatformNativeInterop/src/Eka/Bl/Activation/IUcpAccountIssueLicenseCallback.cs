/*
 * Receives the outcome of IssueTrialLicense or IssueFreeLicense: OnResult hands over an
 * IUcpAccountIssuedLicenseOperations object for starting activation on that license, and OnFailure
 * gets an int code.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
	[Interface(Id = 0xEDC564A1)]
	public interface IUcpAccountIssueLicenseCallback : IUnknownInterface
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnResult(NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountIssuedLicenseOperations requester);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnFailure(int result);
	}
}
