using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	/// <summary>
	/// Implemented on the UI side (the anti-theft location providers); written from those
	/// implementations. Id: CRC-32 of the dotted native name.
	/// </summary>
	[Interface(Id = 221445055u)]
	public interface IGeoLocationProvider : IUnknownInterface
	{
		ResultCode GetLocation(out GeoLocation location);
	}
}
