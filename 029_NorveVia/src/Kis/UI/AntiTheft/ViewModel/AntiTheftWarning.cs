/*
 * Lists the anti-theft warnings: lost internet, or location services disabled for each Windows
 * version.
 */
namespace NorveVia.Kis.UI.AntiTheft.ViewModel
{
	public enum AntiTheftWarning
	{
		InternetConnectionLost,
		LocationServicesDisabled,
		LocationServicesDisabledWin10,
		LocationServicesDisabledWin8,
		LocationServicesDisabledWin7
	}
}
