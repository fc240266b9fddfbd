using System;
using NorveVia.Platform.NativeInterop.Details;
using VpnProviderFreeModeRevocationInfo = NorveVia.Platform.NativeInterop.Eka.Garratra.VpnProviderFreeModeRevocationInfo;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {

// Moved from Ksde.Common.Pending.cs, which stays out; the revocation info stands under the Garratra spelling.
[Interface(Id = 1987253929)]
public interface IVpnProviderFreeModeRevocationDetector : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	/// <summary>
	/// The info out value should be read only when the result code signals success.
	/// </summary>
	ResultCode IsDetected(out VpnProviderFreeModeRevocationInfo info);
}

}
