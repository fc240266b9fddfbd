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
		Xdr,
		// Named by the advice feed factories, the dashboard's advice tile and the commands a promo
		// page runs (statistics format the name, so no second names); the next free values.
		AdviceFeed,
		Dashboard,
		Promoter,
		TaskAction
	}
}
