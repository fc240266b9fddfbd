namespace NorveVia.Kis.UI.Bootstrapping
{
	/// <summary>
	/// Provides methods to notify about stages of main window creation.
	/// </summary>
	public interface IMainWindowCreationNotifier
	{
		/// <summary>
		/// Notifies about creation of a main window container.
		/// </summary>
		void NotifyMainWindowContainerCreated();

		/// <summary>
		/// Notifies about creation of a content view.
		/// </summary>
		void NotifyMainWindowViewCreated();

		/// <summary>
		/// Notifies about creation of a stub for a content view.
		/// </summary>
		void NotifyMainWindowStubCreated();
	}
}
