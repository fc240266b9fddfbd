/*
 * Opens the pause protection view through one parameterless call.
 */
namespace NorveVia.Kis.UI.Services.ViewNavigation
{
	public interface IPauseProtectionViewLauncher
	{
		void ShowPauseProtection();
    }
}
