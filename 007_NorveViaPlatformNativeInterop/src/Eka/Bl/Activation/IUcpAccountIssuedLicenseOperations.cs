/*
 * Starts hybrid activation, or its simulation, for a license obtained through
 * IUcpAccountIssueLicenseCallback, so neither method takes a license id. Each method returns a
 * ResultCode and fills two out values, an IActivationHandler and an ICancellable, and takes an
 * IActivationStateChangedCallback.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
	[Interface(Id = 0x26D449EF)]
	public interface IUcpAccountIssuedLicenseOperations : IUnknownInterface, IDisposable
	{
		ResultCode StartHybridActivation(NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable);

		ResultCode StartHybridActivationSimulation(NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable);
	}
}
