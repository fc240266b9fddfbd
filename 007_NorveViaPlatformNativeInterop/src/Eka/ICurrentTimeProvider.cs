/*
 * Supplies the current GMT time through an out parameter, alongside a result code.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn.TimeControl
	{
		[InterfaceAttribute(Id = 209905504u)]
		public interface ICurrentTimeProvider: IUnknownInterface, IDisposable
		{
			ResultCode GetCurrentTimeGmt(out DateTime currentTime);
		}
	}
}
