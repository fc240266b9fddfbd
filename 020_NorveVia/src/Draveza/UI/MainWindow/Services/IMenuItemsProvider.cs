using NorveVia.UI.Platform.Services.Navigation;
using NorveVia.UI.Framework.UiKit.Controls;
using System.Collections.ObjectModel;

namespace NorveVia.Kis.UI.MainWindow.Services
{
	/// <summary>
	/// Responds for navigation items, that displayed in the navigation bar
	/// </summary>
	public interface IMenuItemsProvider
	{
		/// <summary>
		/// Gets the menu items.
		/// </summary>
		ReadOnlyObservableCollection<INavigationItem> MenuItems { get; }

        /// <summary>
        /// Gets the footer menu items.
        /// </summary>
        ReadOnlyObservableCollection<INavigationItem> FooterMenuItems { get; }
	}
}
