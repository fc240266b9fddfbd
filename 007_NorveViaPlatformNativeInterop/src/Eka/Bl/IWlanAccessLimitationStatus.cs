using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	/// <summary>
	/// Returns the reason directly, with no ResultCode.
	/// </summary>
	// The other part (054's generation) carries the interface id and the out form.
	public partial interface IWlanAccessLimitationStatus : IUnknownInterface, IDisposable
	{
		NorveVia.Platform.NativeInterop.Eka.Bl.WlanAccessLimitationReason GetFunctionalityLimitationReason();
	}
}
