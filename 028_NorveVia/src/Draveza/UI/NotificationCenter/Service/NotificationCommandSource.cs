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
		PromoPage,
		// Named by the category pages' advice statistics (Xdr for the MVP group); the next free values.
		Standard,
		Xdr
	}
}
