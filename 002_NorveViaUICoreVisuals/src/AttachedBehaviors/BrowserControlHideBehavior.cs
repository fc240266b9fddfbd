/*
 * Hides the BrowserControl descendants of an element while its attached Hide flag is true, and
 * shows them again when the flag turns false. On hiding, each browser's current Visibility is
 * saved in the OriginalVisibility attached property on that browser, then set to Hidden. On
 * showing, the saved value is written back.
 */
namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
	using System.Windows;
	using Controls.Browser;
	using Extensions;

	public static class BrowserControlHideBehavior
	{
		public static readonly DependencyProperty HideProperty =
			DependencyProperty.RegisterAttached("Hide", typeof(bool), typeof(BrowserControlHideBehavior), new PropertyMetadata(false, OnHideChanged));

		public static bool GetHide(DependencyObject d)
		{
			return (bool)d.GetValue(HideProperty);
		}

		public static void SetHide(DependencyObject d, bool value)
		{
			d.SetValue(HideProperty, value);
		}

		/// <summary>
		/// Holds each browser's value from before it was hidden. A browser that was never hidden
		/// here restores to the default, Visible.
		/// </summary>
		public static readonly DependencyProperty OriginalVisibilityProperty =
			DependencyProperty.RegisterAttached("OriginalVisibility", typeof(Visibility), typeof(BrowserControlHideBehavior), new PropertyMetadata(Visibility.Visible));

		private static void OnHideChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (!(d is FrameworkElement element))
			{
				return;
			}

			bool hide = (bool)e.NewValue;

			// Only browsers that are in the visual tree when the flag changes are affected.
			foreach (var browser in element.FindVisualChildren<BrowserControl>(false))
			{
				if (hide)
				{
					// The callback runs only when Hide actually changes, so setting true a second
					// time cannot overwrite the saved value with Hidden.
					SetOriginalVisibility(browser, browser.Visibility);
					browser.Visibility = Visibility.Hidden;
				}
				else
				{
					browser.Visibility = GetOriginalVisibility(browser);
				}
			}
		}

		private static Visibility GetOriginalVisibility(DependencyObject d)
		{
			return (Visibility)d.GetValue(OriginalVisibilityProperty);
		}

		private static void SetOriginalVisibility(DependencyObject d, Visibility value)
		{
			d.SetValue(OriginalVisibilityProperty, value);
		}
	}
}
