namespace NorveVia.Draveza.UI.Services.ViewNavigation
{
	public interface IPauseProtectionViewLauncher
	{
		void ShowPauseProtection();
    }
}
