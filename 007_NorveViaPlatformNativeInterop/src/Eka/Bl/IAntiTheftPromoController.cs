/*
 * Both calls return only a ResultCode; IsNeedAntiTheftPromo has no out value, so its answer is
 * carried in that code.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	[Interface(Id = 0x8D588F34)]
	public interface IAntiTheftPromoController : IUnknownInterface, IDisposable
	{
		ResultCode DisableAntiTheftPromo();

		ResultCode IsNeedAntiTheftPromo();
	}
}
