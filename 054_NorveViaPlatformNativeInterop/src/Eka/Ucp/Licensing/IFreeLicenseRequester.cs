/*
 * Starts a free license request either with no input or with FreeLicenseRequestData. Both forms
 * return an IAsyncOperationController and take the same callback type.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	[Interface(Id = 0x137BC959)]
	public interface IFreeLicenseRequester : IUnknownInterface, IDisposable
	{
		IAsyncOperationController PerformRequest(IFreeLicenseRequestCallback callback);

		IAsyncOperationController PerformRequestWithParams(
			FreeLicenseRequestData @params,
			IFreeLicenseRequestCallback callback);
	}
}
