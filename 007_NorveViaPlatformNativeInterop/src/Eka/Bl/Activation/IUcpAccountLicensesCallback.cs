/*
 * Receives the result of IUcpAccountRequests.GetLicenses: OnResult gets the license list together
 * with an IUcpAccountLicensesOperations requester whose methods select a license by Guid, and
 * OnFailure gets an int code.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
	[Interface(Id = 0xA4277FEC)]
	public interface IUcpAccountLicensesCallback : IUnknownInterface
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnResult(NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountLicensesOperations requester, IList<NorveVia.Platform.NativeInterop.Eka.Bl.RequestedLicenseInfo> licenses);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnFailure(int result);
	}
}
