/*
 * Reports a window's original DPI to an element once, after the element loads. Turning IsEnabled
 * on for a FrameworkElement that implements IDpiChangeAware hooks its Loaded event. The handler
 * unhooks itself, finds the hosting Window and that window's WindowScreenMonitoringService, and
 * gives the service's WhenInitialized a callback. The callback converts OriginDpi to the shared
 * Dpi type and passes it to OnDpiChanged.
 */
namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
	using System.Windows;
	using Framework.Guards;
	using Framework.UiKit.Windows;
	using Helpers;
	using Shared.Services;

	public sealed class OriginalDpiBehavior
	{
		#region Public Properties

		public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached(
			"IsEnabled",
			typeof(bool),
			typeof(OriginalDpiBehavior),
			new PropertyMetadata(defaultValue: false, propertyChangedCallback: OnIsEnabledChanged));

		#endregion

		/// <summary>
		/// Property accessor
		/// </summary>
		public static bool GetIsEnabled(DependencyObject dependencyObject)
		{
			return (bool)dependencyObject.GetValue(IsEnabledProperty);
		}

		/// <summary>
		/// Property accessor
		/// </summary>
		public static void SetIsEnabled(DependencyObject dependencyObject, bool value)
		{
			dependencyObject.SetValue(IsEnabledProperty, value);
		}

		/// <summary>
		/// IsEnabled property changed event handler
		/// </summary>
		private static void OnIsEnabledChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
		{
			// Both type checks must pass, and any other object is ignored without error. This lets
			// OnLoaded rely on the sender being of both types.
			if (!(dependencyObject is IDpiChangeAware))
			{
				return;
			}

			if (!(dependencyObject is FrameworkElement frameworkElement))
			{
				return;
			}

			if ((bool)args.NewValue)
			{
				frameworkElement.Loaded += OnLoaded;
			}
			else
			{
				frameworkElement.Loaded -= OnLoaded;
			}
		}

		/// <summary>
		/// OnLoaded event handler
		/// </summary>
		private static void OnLoaded(object sender, RoutedEventArgs e)
		{
			var frameworkElement = (FrameworkElement) sender;
			// Unhooked before anything else, so the report happens at most once per enabling, even
			// if the element loads again or the lookups below fail.
			frameworkElement.Loaded -= OnLoaded;

			var window = Window.GetWindow(frameworkElement);
			if (window == null)
			{
				return;
			}

			var windowDpiMonitoringService = WindowScreenMonitoringService.GetInstance(window);

			if (windowDpiMonitoringService == null)
			{
				return;
			}

			var dpiChangeAware = Guard.EnsureIsInstanceOfType<IDpiChangeAware>(sender, null, nameof(sender));

			windowDpiMonitoringService.WhenInitialized(() =>
			{
				dpiChangeAware.OnDpiChanged(windowDpiMonitoringService.OriginDpi.ToSharedDpi());
			});
		}
	}
}
