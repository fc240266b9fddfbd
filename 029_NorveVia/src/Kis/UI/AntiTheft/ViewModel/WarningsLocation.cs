/*
 * Says whether warnings show on the feature tile or in settings.
 */
namespace NorveVia.Kis.UI.AntiTheft.ViewModel
{
	public enum WarningsLocation
	{
		FeatureTile,
		Settings
	}
}
