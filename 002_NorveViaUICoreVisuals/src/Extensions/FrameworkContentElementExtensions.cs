/*
 * Delays an action until a FrameworkContentElement is loaded or initialized, and runs it at once
 * if that has already happened.
 */
namespace NorveVia.UI.Core.Visuals.Extensions
{
	using System;
	using System.Windows;

	public static class FrameworkContentElementExtensions
	{
		public static void WhenLoaded(this FrameworkContentElement frameworkElement, Action action)
		{
			if (frameworkElement.IsLoaded)
			{
				action();
			}
			else
			{
				// The local handler removes itself before running the action, so each call runs
				// its action at most once.
				void OnLoaded(object sender, RoutedEventArgs e)
				{
					((FrameworkContentElement) sender).Loaded -= OnLoaded;
					action();
				}

				frameworkElement.Loaded += OnLoaded;
			}
		}

		public static void WhenInitialized(this FrameworkContentElement frameworkElement, Action action)
		{
			if (frameworkElement.IsInitialized)
			{
				action();
			}
			else
			{
				void OnInitialized(object sender, EventArgs e)
				{
					((FrameworkContentElement) sender).Initialized -= OnInitialized;
					action();
				}

				frameworkElement.Initialized += OnInitialized;
			}
		}
	}
}
