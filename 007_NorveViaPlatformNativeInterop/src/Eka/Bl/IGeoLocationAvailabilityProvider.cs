/*
 * IsGeoLocationAvailable has no out value, so the returned ResultCode itself is the answer.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	[Interface(Id = 0x3A1DB7FF)]
	public interface IGeoLocationAvailabilityProvider : IUnknownInterface, IDisposable
	{
		ResultCode IsGeoLocationAvailable();
	}
}
