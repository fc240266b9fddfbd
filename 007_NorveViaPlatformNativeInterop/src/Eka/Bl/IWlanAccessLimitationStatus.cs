using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	/// <summary>
	/// Returns the reason directly, with no ResultCode.
	/// </summary>
	[Interface(Id = 0xF20176C0)]
	public interface IWlanAccessLimitationStatus : IUnknownInterface, IDisposable
	{
		NorveVia.Platform.NativeInterop.Eka.Bl.WlanAccessLimitationReason GetFunctionalityLimitationReason();
	}
}
