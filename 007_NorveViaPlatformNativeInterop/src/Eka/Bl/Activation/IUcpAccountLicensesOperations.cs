/*
 * Starts hybrid activation, or its simulation, for one license of the account, chosen by Guid. The
 * requester comes from IUcpAccountLicensesCallback.OnResult along with the license list.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
	[Interface(Id = 0x8ED368DA)]
	public interface IUcpAccountLicensesOperations : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Uses the same out pair as IUcpAccountIssuedLicenseOperations, with licenseId added in
		/// front.
		/// </summary>
		ResultCode StartHybridActivation(Guid licenseId, NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable);

		ResultCode StartHybridActivationSimulation(Guid licenseId, NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable);
	}
}
