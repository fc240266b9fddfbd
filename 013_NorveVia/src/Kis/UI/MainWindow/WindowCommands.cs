/*
 * Routed commands for window chrome: Close reuses the standard application command, while Minimize
 * and Maximize are single shared instances.
 */
using System.Windows.Input;

namespace NorveVia.Kis.UI.MainWindow
{
	public static class WindowCommands
	{
		public static RoutedCommand Close => ApplicationCommands.Close;

		public static RoutedCommand Minimize { get; } = new RoutedCommand();

		public static RoutedCommand Maximize { get; } = new RoutedCommand();
	}
}
