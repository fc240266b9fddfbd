/*
 * Receives the outcome of IUcpAccountRequests.GetDaldarioAvailability: OnResult carries a
 * DaldarioAvailabilityResult from the Ucp.Licensing namespace, and OnFailure carries an int result
 * code.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
	[Interface(Id = 0x29968F0B)]
	public interface IUcpAccountDaldarioAvailabilityCallback : IUnknownInterface
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnResult(NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DaldarioAvailabilityResult result);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnFailure(int result);
	}
}
