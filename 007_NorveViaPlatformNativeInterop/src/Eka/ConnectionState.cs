/*
 * Numbers the four connection states 0 to 3 as a 32-bit unsigned value.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksde
	{
		namespace InterproductFacade
		{
			public enum ConnectionState: uint
			{
				Connecting = 0,
				Reconnecting = 1,
				Connected = 2,
				Disconnected = 3
			}

		}
	}
}
