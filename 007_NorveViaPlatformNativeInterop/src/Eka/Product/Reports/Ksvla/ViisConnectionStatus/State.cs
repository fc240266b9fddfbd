/*
 * Matches ViisConnectionStatus for values 0 to 4. Connected and the later members have no
 * counterpart here.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Reports.Ksvla.ViisConnectionStatus
{
	public enum State
	{
		Unknown,

		UnavailableFirstTimeWarning,

		UnavailableWarning,

		UnavailableCritical,

		ConnectionRestoring
	}
}
