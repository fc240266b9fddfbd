/*
 * Reads the current and the previous tier id as uint out values, each call returning its own
 * ResultCode.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	[Interface(Id = 0x9A999AA7)]
	public interface ITierProvider : IUnknownInterface, IDisposable
	{
		ResultCode GetCurrentTier(out uint tierId);

		ResultCode GetPreviousTier(out uint previousTierId);
	}
}
