namespace NorveVia.Kis.UI.NotificationCenter.Service
{
	/// <summary>
	/// Identifies where a notification command was triggered. Values are implicit from 0.
	/// </summary>
	public enum NotificationCommandSource
	{
		AdviceCenter,
		NCIgnored,
		MainPage,
		PromoPage
	}
}
