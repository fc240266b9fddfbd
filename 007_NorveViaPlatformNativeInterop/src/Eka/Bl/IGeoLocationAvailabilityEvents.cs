/*
 * OnChanged carries no data; the current state is available from
 * IGeoLocationAvailabilityProvider.IsGeoLocationAvailable.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	[Interface(Id = 0x43A1EA38)]
	public interface IGeoLocationAvailabilityEvents : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnChanged();
	}
}
