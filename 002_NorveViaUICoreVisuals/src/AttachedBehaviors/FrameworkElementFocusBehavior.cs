/*
 * Asks an element to be scrolled into view whenever its attached BringIntoView flag turns true.
 */
namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
	using System.Windows;

	public sealed class FrameworkElementFocusBehavior
	{
		public static readonly DependencyProperty BringIntoViewProperty = DependencyProperty.RegisterAttached(
			"BringIntoView",
			typeof(bool),
			typeof(FrameworkElementFocusBehavior),
			new PropertyMetadata(false, OnBringIntoViewChanged));

		public static bool GetBringIntoView(DependencyObject obj)
		{
			return (bool)obj.GetValue(BringIntoViewProperty);
		}

		public static void SetBringIntoView(DependencyObject obj, bool value)
		{
			obj.SetValue(BringIntoViewProperty, value);
		}

		private static void OnBringIntoViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Runs only on a change to true, so the flag must go back to false before it can fire
			// again. Targets that are not a FrameworkElement are ignored.
			if ((bool)e.NewValue)
			{
				(d as FrameworkElement)?.BringIntoView();
			}
		}
	}
}
