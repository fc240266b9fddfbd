/*
 * Exposes one call that tries to start reactivation and reports the outcome as a ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
	[Interface(Id = 166871858u)]
	public interface IReactivationController: IUnknownInterface, IDisposable
	{
		ResultCode TryStartReactivation();
	}
}
