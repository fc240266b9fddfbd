namespace NorveVia.Kis.UI.Services.ViewNavigation
{
	/// <summary>
	/// Navigation options read by the view navigation services.
	/// </summary>
	public interface INavigationOptionsProvider
	{
		/// <summary>
		/// Whether sub windows are closed and the dashboard shown when protection switches to the
		/// limited state.
		/// </summary>
		bool CloseWindowsOnSwitchProtectionInLimitedState { get; }
	}
}
